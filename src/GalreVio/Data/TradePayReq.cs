namespace GalreVio.Data
{
    public class TradePayReq :PublicDataReq
    {
        /// <summary>
        /// 商户订单号
        /// </summary>
        public string OrderID { get; set; }
        /// <summary>
        /// 交易流水号
        /// </summary>
        public string TradeAuditNo { get; set; }
        /// <summary>
        /// 卡片卡号
        /// </summary>
        public string CardNo { get; set; }
        /// <summary>
        /// 卡片密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 订单日期
        /// </summary>
        public string OrderDate { get; set; }
        /// <summary>
        /// 交易金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 客户端传入订单总金额
        /// </summary>
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// 0=卡号 1=二维码 2=串码（扫码、刷卡两种方式）
        /// </summary>
        public int InputType { get; set; }
        /// <summary>
        /// 0=结算（外卡外调用，直接结算） 1=预结算 2=结算（如果已预结算，则需要传输金额）
        /// </summary>
        public int PayType { get; set; }
        /// <summary>
        /// 11=消费交易 12=消费撤销  13=退货交易
        /// </summary>
        public int TradeCode { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public string OrderStatus { get; set; }

        public string requestDateTime { get; set; }
    }
}
