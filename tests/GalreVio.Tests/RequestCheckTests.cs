/*
 * Feeds PosProc.General faulty requests and checks that it returns false, with a null result and
 * the expected code and message, before any card service call. Newtonsoft's parser accepts the
 * single quotes. Code 2001 marks a bad request and 2002 an unknown interface.
 */
using CommonService.PubData;
using GalreVio.Proc;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GalreVio.Tests
{
    /// <summary>
    /// PosProc.General 对请求的检查（不经储值卡服务）
    /// </summary>
    public class RequestCheckTests
    {
        /// <summary>
        /// interfaceId 999 has no POS_INTERFACE row.
        /// </summary>
        [Theory]
        [InlineData("{'tradeType':'','cardNo':'8801000000000001'}", 2001, "交易类型错误")]
        [InlineData("{'tradeType':'CANCEL','cardNo':'8801000000000001','password':'123456','tradeAuditNo':'1'}", 2001, "不支持此交易类型")]
        [InlineData("{'tradeType':'SALE','cardNo':'8801000000000001','totalFee':'1.00'}", 2001, "密码不能为空")]
        [InlineData("{'tradeType':'REFUND','cardNo':'8801000000000001','password':'123456','totalFee':'1.00'}", 2001, "交易单号错误")]
        [InlineData("{'interfaceId':'999','tradeType':'QUERY','cardNo':'8801000000000001'}", 2002, "此接口参数未定义")]
        public void GeneralRefusesTheRequest(string request, int code, string msg)
        {
            object resObj;
            MsgInfo msgInfo;
            Assert.False(PosProc.General(JObject.Parse(request), out resObj, out msgInfo));
            Assert.Null(resObj);
            Assert.Equal(code, msgInfo.Code);
            Assert.Equal(msg, msgInfo.Msg);
        }
    }
}
