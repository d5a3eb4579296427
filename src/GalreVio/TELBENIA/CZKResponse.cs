namespace GalreVio.Data
{
    public class CZKResponse
    {
        /// <summary>
        /// 统一返回格式
        /// </summary>
        public string ResultJson { get; set; }
        /// <summary>
        /// 签名数据
        /// </summary>
        public string SignData { get; set; }
    }
}
