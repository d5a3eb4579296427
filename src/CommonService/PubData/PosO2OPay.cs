namespace CommonService.PubData
{
    /// <summary>
    /// pos转o2o的支付请求对象
    /// </summary>
    public class P_PosO2OPay
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string Orderno { get; set; }
        /// <summary>
        /// 收款方式
        /// </summary>
        public string PayCode { get; set; }
        /// <summary>
        /// 收款方式类型
        /// </summary>
        public string PayType { get; set; }
        /// <summary>
        /// POS机号
        /// </summary>
        public string PosId { get; set; }
        /// <summary>
        /// 交易号
        /// </summary>
        public string ReceiptNo { get; set; }
        /// <summary>
        /// 交易类型
        /// </summary>
        public string AppType { get; set; }
        /// <summary>
        /// 付款方（卡号）
        /// </summary>
        public string BuyerCode { get; set; }
        /// <summary>
        /// 记录标识
        /// </summary>
        public string Guid { get; set; }
    }

    /// <summary>
    /// pos转o2o的支付响应对象
    /// </summary>
    public class R_PosO2OPay
    {
        /// <summary>
        /// 实付金额：单位为分
        /// </summary>
        public int actTotalFee { get; set; }
        /// <summary>
        /// 支付平台的交易号
        /// </summary>
        public string transactionId { get; set; }
        /// <summary>
        /// 优惠金额：单位为分
        /// </summary>
        public int couponFee { get; set; }
        /// <summary>
        /// 商户优惠金额：单位为分
        /// </summary>
        public int couponFee_Shop { get; set; }
        /// <summary>
        /// 外部订单号
        /// </summary>
        public string outTradeNo { get; set; }
        /// <summary>
        /// 外部退款单号
        /// </summary>
        public string outRefundNo { get; set; }
    }
}
