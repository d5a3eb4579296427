using System.ServiceModel;
namespace GalreVio.Data
{
    public class PublicDataRes
    {
        /// <summary>
        /// 交易是否成功
        /// </summary>
        public bool isSuccess { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string errorMessage { get; set; }
    }
}
