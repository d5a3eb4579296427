/*
 * Checks that WebUtils.CreateLinkString joins a sorted dictionary as key=value pairs with & in key
 * order, and gives an empty string for an empty dictionary. Also checks that
 * CommonData.GetChannelType names the WeChat and Alipay channels.
 */
using System.Collections.Generic;
using GalreVio.InnerData;
using GalreVio.Utils;
using Xunit;

namespace GalreVio.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void CreateLinkStringJoinsSortedPairs()
        {
            Assert.Equal("a=1&b=2", WebUtils.CreateLinkString(new SortedDictionary<string, string> { { "b", "2" }, { "a", "1" } }));
            Assert.Equal("", WebUtils.CreateLinkString(new SortedDictionary<string, string>()));
        }

        [Fact]
        public void GetChannelTypeNamesTheChannel()
        {
            Assert.Equal("WECHAT", CommonData.GetChannelType(ChannelType.CT_WX));
            Assert.Equal("ALIPAY", CommonData.GetChannelType(ChannelType.CT_ZFB));
        }
    }
}
