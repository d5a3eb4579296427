/*
 * Drive PosProc.General with anonymous request objects against the card service under stubs and a
 * database reached through DbHelper, then check the reply, the card balance and the
 * POS_O2O_PAYMENT and POS_INTERFACE_LOG rows. Parallel runs are off because every test shares the
 * balance of card 8801000000000001 and the same tables. Each test makes a fresh Guid order number
 * so that only its own rows are found, and balance checks compare with a balance read at the start
 * rather than with a fixed figure.
 */
using System;
using System.Data;
using System.Linq;
using CommonService.PubData;
using CommonService.Utils.Db;
using GalreVio.Data;
using GalreVio.DBProc;
using GalreVio.InnerData;
using GalreVio.Proc;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalreVio.Tests
{
    /// <summary>
    /// 各交易经 PosProc 到储值卡服务替身（先运行 stubs/start.sh）
    /// </summary>
    public class CardJobTests
    {
        private const string CardNo = "8801000000000001";

        /// <summary>
        /// Fails the test unless PosProc.General returns true. A refusal from the card service
        /// still comes back true, with Status "0", as RefusalIsAnsweredAndNotRecorded shows.
        /// </summary>
        private static R_Innner_Resp General(object req)
        {
            object resObj;
            MsgInfo msgInfo;
            Assert.True(PosProc.General(req, out resObj, out msgInfo));
            return (R_Innner_Resp)resObj;
        }

        private static decimal Balance()
        {
            return ((TradeQueryRes)General(new { tradeType = "QUERY", cardNo = CardNo }).Data).Accounts[0].Balance;
        }

        private static TicketInfo Sale(string orderNo, string totalFee)
        {
            // Always uses card 8801000000000001 with password 123456. totalFee is in yuan, so
            // "0.25" is stored as 25 fen in ACTTOTALFEE.
            R_Innner_Resp resp = General(new { tradeType = "SALE", cardNo = CardNo, password = "123456", totalFee, sktno = "001", jlbh = "1", orderNo, storeId = "S01" });
            Assert.Equal("1", resp.Status);
            return ((TradePayRes)resp.Data).Ticket;
        }

        private static DataTable Payment(string orderNo)
        {
            return DbHelper.SelectAll("select * from POS_O2O_PAYMENT where ORDERNO=:ORDERNO", new { ORDERNO = orderNo });
        }

        [Fact]
        public void SaleTakesTheAmountOffAndIsRecorded()
        {
            decimal before = Balance();
            string orderNo = Guid.NewGuid().ToString("N");
            TicketInfo ticket = Sale(orderNo, "0.25");
            Assert.Equal(before - 0.25m, ticket.Balance);

            DataRow payment = Assert.Single(Payment(orderNo).Rows.Cast<DataRow>());
            Assert.Equal(25, Convert.ToInt32(payment["ACTTOTALFEE"]));
            Assert.Equal(ticket.TradeAuditNo, payment["TRANSACTIONID"]);

            // Exactly one log row, with STATUS 1, is written for the order, and its RESPONSE holds
            // the raw answer carrying the audit number.
            DataRow log = Assert.Single(DbHelper.SelectAll("select RESPONSE,STATUS from POS_INTERFACE_LOG where ORDERNO=:ORDERNO",
                new { ORDERNO = orderNo }).Rows.Cast<DataRow>());
            Assert.Equal(1, Convert.ToInt32(log["STATUS"]));
            Assert.Contains(ticket.TradeAuditNo, (string)log["RESPONSE"]);
        }

        [Fact]
        public void RefundGivesTheSaleBack()
        {
            decimal before = Balance();
            TicketInfo sale = Sale(Guid.NewGuid().ToString("N"), "3");
            // The refund names the sale's TradeAuditNo. The service gives back the amount it
            // recorded for that trade and then drops the trade, so refunding the same number twice
            // would be refused.
            R_Innner_Resp resp = General(new { tradeType = "REFUND", cardNo = CardNo, password = "123456", totalFee = "3", tradeAuditNo = sale.TradeAuditNo });
            Assert.Equal("1", resp.Status);
            Assert.Equal(before, ((TradePayRes)resp.Data).Ticket.Balance);
        }

        [Fact]
        public void QueryAnswersTheBalance()
        {
            // Card 8801000000000002 is only ever refused in these tests, so its balance stays at
            // 50 while the service runs.
            R_Innner_Resp resp = General(new { tradeType = "QUERY", cardNo = "8801000000000002" });
            Assert.Equal("1", resp.Status);
            TradeQueryRes res = (TradeQueryRes)resp.Data;
            Assert.Equal("8801000000000002", res.CardNo);
            Assert.Equal(50m, Assert.Single(res.Accounts).Balance);
        }

        [Fact]
        public void CancelVoidsASale()
        {
            decimal before = Balance();
            TicketInfo sale = Sale(Guid.NewGuid().ToString("N"), "2");
            // General refuses CANCEL, so the request is built directly and passed to Func_SALE.
            // The service answers with trade code 12 and returns the sale amount to the card.
            P_Innner_Request req = new P_Innner_Request
            {
                InterfaceId = ((int)InterfaceType.CT_TELBENIA).ToString(),
                TradeType = CommonData.TRADETYPE_CANCEL,
                CardNo = CardNo,
                Password = "123456",
                TotalFee = "2",
                TradeAuditNo = sale.TradeAuditNo
            };
            object resObj;
            MsgInfo msgInfo;
            Assert.True(PosProc.Func_SALE(req, out resObj, out msgInfo));
            TicketInfo ticket = ((TradePayRes)((R_Innner_Resp)resObj).Data).Ticket;
            Assert.Equal("12", ticket.TradeCode);
            Assert.Equal(before, ticket.Balance);
        }

        [Fact]
        public void RefusalIsAnsweredAndNotRecorded()
        {
            string orderNo = Guid.NewGuid().ToString("N");
            // 1000 exceeds the balance of 50. The service checks the password first, so getting
            // 余额不足 also shows that 654321 is accepted for this card.
            R_Innner_Resp resp = General(new { tradeType = "SALE", cardNo = "8801000000000002", password = "654321", totalFee = "1000", orderNo });
            // A refusal gives Status "0", ReturnCode "-1" and the service's own message, and no
            // payment row is saved.
            Assert.Equal("0", resp.Status);
            Assert.Equal("-1", resp.ReturnCode);
            Assert.Equal("余额不足", resp.ReturnMsg);
            Assert.Empty(Payment(orderNo).Rows);
        }

        [Fact]
        public void SaleWithoutItsKeyFileIsNotSent()
        {
            // Copies interface 1 as interface 2 but points APPSECRET at a file that does not
            // exist. Signing the request must then fail before any call is logged.
            DbHelper.Execute("replace into POS_INTERFACE (ID,NAME,APPKEY,APPSECRET,URL,VAL1,VAL4,FDBH) select 2,NAME,APPKEY,'/nonexistent/key.xml',URL,VAL1,VAL4,FDBH from POS_INTERFACE where ID=1", null);
            string orderNo = Guid.NewGuid().ToString("N");
            object resObj;
            MsgInfo msgInfo;
            Assert.False(PosProc.General(new { interfaceId = "2", tradeType = "SALE", cardNo = CardNo, password = "123456", totalFee = "1", orderNo }, out resObj, out msgInfo));
            Assert.StartsWith("签名发生异常！", msgInfo.Msg);
            Assert.Empty(DbHelper.SelectAll("select GUID from POS_INTERFACE_LOG where ORDERNO=:ORDERNO", new { ORDERNO = orderNo }).Rows);
        }

        [Fact]
        public void SavePaymentDetailByFieldsWritesItsRow()
        {
            string orderNo = Guid.NewGuid().ToString("N");
            MsgInfo msgInfo;
            // The positional arguments end up in APPTYPE, BUYERCODE and RECEIPTNO, as checked
            // below. An empty response is enough for the row to be written.
            Assert.True(PosDBProc.SavePaymentDetail("SALE", "WECHAT", "05", "001", "1002", orderNo, new R_Innner_Resp(), out msgInfo));
            DataRow payment = Assert.Single(Payment(orderNo).Rows.Cast<DataRow>());
            Assert.Equal("WECHAT", payment["BUYERCODE"]);
            Assert.Equal("SALE", payment["APPTYPE"]);
            Assert.Equal("1002", payment["RECEIPTNO"]);
        }
    }
}
