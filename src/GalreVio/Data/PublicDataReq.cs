/*
 * Base request carrying the merchant and terminal numbers that TradePayReq, TradeQueryReq and
 * TicketInfo inherit.
 */
using System.ServiceModel;
namespace GalreVio.Data
{
    public class PublicDataReq
    {
        /// <summary>
        /// 长银联联网传入商户号
        /// </summary>
        public string OSSMerchantNo { get; set; }
        /// <summary>
        /// 长银联联网传入终端号
        /// </summary>
        public string OSSTerminalNo { get; set; }
    }
}
