namespace CommonService.PubData
{
    /// <summary>
    /// 响应状态
    /// </summary>
    public enum StatusCode
    {
        /// <summary>
        /// 失败
        /// </summary>
        Fail = 0,
        /// <summary>
        /// 成功
        /// </summary>
        Success = 1
    }

    /// <summary>
    /// 接口类型（POS_INTERFACE.ID）
    /// </summary>
    public enum InterfaceType
    {
        /// <summary>
        /// TELBENIA储值卡
        /// </summary>
        CT_TELBENIA = 1
    }

    /// <summary>
    /// 收款方式类型
    /// </summary>
    public enum SkfsType
    {
        /// <summary>
        /// 微信
        /// </summary>
        CT_WECHAT = 11
    }
}
