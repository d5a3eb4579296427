using CommonService.PubData;
using GalreVio.Proc;
using Xunit;

namespace GalreVio.Tests
{
    /// <summary>
    /// PosProc.General 对请求的检查（不经储值卡服务）
    /// </summary>
    public class RequestCheckTests
    {
        private static MsgInfo Refused(object req)
        {
            object resObj;
            MsgInfo msgInfo;
            Assert.False(PosProc.General(req, out resObj, out msgInfo));
            Assert.Null(resObj);
            return msgInfo;
        }

        [Fact]
        public void EmptyTradeTypeIsRefused()
        {
            MsgInfo msgInfo = Refused(new { tradeType = "", cardNo = "8801000000000001" });
            Assert.Equal(2001, msgInfo.Code);
            Assert.Equal("交易类型错误", msgInfo.Msg);
        }

        [Fact]
        public void CancelIsNotSupportedByGeneral()
        {
            MsgInfo msgInfo = Refused(new { tradeType = "CANCEL", cardNo = "8801000000000001", password = "123456", tradeAuditNo = "1" });
            Assert.Equal(2001, msgInfo.Code);
            Assert.Equal("不支持此交易类型", msgInfo.Msg);
        }

        [Fact]
        public void SaleWithoutPasswordIsRefused()
        {
            MsgInfo msgInfo = Refused(new { tradeType = "SALE", cardNo = "8801000000000001", totalFee = "1.00" });
            Assert.Equal(2001, msgInfo.Code);
            Assert.Equal("密码不能为空", msgInfo.Msg);
        }

        [Fact]
        public void RefundWithoutTradeAuditNoIsRefused()
        {
            MsgInfo msgInfo = Refused(new { tradeType = "REFUND", cardNo = "8801000000000001", password = "123456", totalFee = "1.00" });
            Assert.Equal(2001, msgInfo.Code);
            Assert.Equal("交易单号错误", msgInfo.Msg);
        }

        [Fact]
        public void UndefinedInterfaceIsRefused()
        {
            MsgInfo msgInfo = Refused(new { interfaceId = "999", tradeType = "QUERY", cardNo = "8801000000000001" });
            Assert.Equal(2002, msgInfo.Code);
            Assert.Equal("此接口参数未定义", msgInfo.Msg);
        }
    }
}
