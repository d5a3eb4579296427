namespace GalreVio.Data
{
    public class CZKRequest
    {
        /// <summary>
        /// 请求报文
        /// </summary>
        public string RequestJson { get; set; }

        /// <summary>
        /// 签名数据
        /// </summary>
        public string SignData { get; set; }
    }
}
