/*
 * Holds trade-type name constants and maps a ChannelType value to its payment-method string.
 */
namespace GalreVio.InnerData
{
    public class CommonData
    {
        public const string TRADETYPE_SALE = "SALE";//条码被扫/刷卡（余额/会员卡）消费交易
        public const string TRADETYPE_QUERY = "QUERY";//余额查询
        public const string TRADETYPE_SALEQUERY = "SALEQUERY";
        public const string TRADETYPE_REFUND = "REFUND";
        public const string TRADETYPE_REFUNDQUERY = "REFUNDQUERY";
        public const string TRADETYPE_CANCEL = "CANCEL";

        /// <summary>
        /// 获取支付方式SKFS
        /// </summary>
        /// <param name="channelType"></param>
        /// <returns></returns>
        public static string GetChannelType(ChannelType channelType)
        {
            // For example, CT_WX gives "WECHAT". Any value not matched below falls through to the
            // empty string, so callers must handle "".
            switch (channelType)
            {
                case ChannelType.CT_BANK: return "BANK";
                case ChannelType.CT_WX: return "WECHAT";
                case ChannelType.CT_ZFB: return "ALIPAY";
                case ChannelType.CT_OTHERS: return "OTHER";
            }
            return "";
        }
    }
}
