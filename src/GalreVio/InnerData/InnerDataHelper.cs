namespace GalreVio.InnerData
{
    /// <summary>
    /// Numbering starts at 1, so default(ChannelType) matches no named member; each member carries
    /// its text code in a Description attribute.
    /// </summary>
    public enum ChannelType
    {
        /// <summary>
        /// 微信
        /// </summary>
        [System.ComponentModel.Description("WECHAT")]
        CT_WX = 1,
        /// <summary>
        /// 支付宝
        /// </summary>
        [System.ComponentModel.Description("ALIPAY")]
        CT_ZFB = 2,
        /// <summary>
        /// 银联二维
        /// </summary>
        [System.ComponentModel.Description("YLEWM")]
        CT_YLEWM = 3,
        /// <summary>
        /// 银行卡
        /// </summary>
        [System.ComponentModel.Description("BANK")]
        CT_BANK = 4,
        /// <summary>
        /// 其他支付类型
        /// </summary>
        [System.ComponentModel.Description("OTHER")]
        CT_OTHERS = 5
    }

    /// <summary>
    /// Members start at zero, so an unset or default TradeStatus reads as TS_FAILED rather than
    /// TS_UNKNOWN.
    /// </summary>
    public enum TradeStatus
    {
        /// <summary>
        /// 交易失败
        /// </summary>
        TS_FAILED = 0,
        /// <summary>
        /// 交易成功
        /// </summary>
        TS_SUCCESS = 1,
        /// <summary>
        /// 需查询接口方确定交易结果
        /// </summary>
        TS_NEEDQUERY = 2,
        /// <summary>
        /// 未知状态
        /// </summary>
        TS_UNKNOWN = 3
    }

}
