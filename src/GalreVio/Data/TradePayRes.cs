namespace GalreVio.Data
{
    public class TradePayRes:PublicDataRes
    {
        /// <summary>
        /// 统一返回格式
        /// </summary>
        public string SimpleData { get; set; }
        public string responseDateTime { get; set; }
        /// <summary>
        /// 票据信息
        /// </summary>
        public TicketInfo Ticket { get; set; }
    }

    public class TicketInfo : PublicDataReq
    {
        /// <summary>
        /// 商户名称
        /// </summary>
        public string MerchantName { get; set; }
        /// <summary>
        /// 卡片卡号
        /// </summary>
        public string CardNo { get; set; }
        public string ValidityEndDate { get; set; }
        /// <summary>
        /// 交易类型
        /// </summary>
        public string TradeCode { get; set; }
        /// <summary>
        /// MIS平台交易号
        /// </summary>
        public string MisTradeNo { get; set; }
        /// <summary>
        /// 联机交易流水号
        /// </summary>
        public string TradeAuditNo { get; set; }
        /// <summary>
        /// 订单日期
        /// </summary>
        public string OrderDate { get; set; }
        /// <summary>
        /// 交易金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal PayAmount { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal DiscountAmount { get; set; }
        /// <summary>
        /// 卡片金额
        /// </summary>
        public decimal Balance { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
