namespace GalreVio.Data
{
    public class TradeQueryReq : PublicDataReq
    {
        /// <summary>
        /// 卡片卡号
        /// </summary>
        public string CardNo { get; set; }
        /// <summary>
        /// 0=卡号 1=二维码 2=串码（扫码、刷卡两种方式）
        /// </summary>
        public int InputType { get; set; }
        /// <summary>
        /// 请求时间
        /// </summary>
        public string RequestDateTime { get; set; }
    }
}
