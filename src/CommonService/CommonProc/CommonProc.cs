/*
 * Stores one POS-to-O2O payment as a row in POS_O2O_PAYMENT so a later refund can go back the same
 * way. Order, terminal and buyer fields come from the request, while amounts and transaction and
 * trade numbers come from the response. A database failure comes back as false with an E2002
 * message instead of an exception.
 */
using System;
using CommonService.PubData;
using CommonService.Utils.Db;

namespace CommonService.CommonProc
{
    /// <summary>
    /// 公共业务处理
    /// </summary>
    public class CommonProc
    {
        /// <summary>
        /// 支付明细转存POS_O2O_PAYMENT，便于原路退
        /// </summary>
        /// <param name="req">pos转o2o的支付请求对象</param>
        /// <param name="res">pos转o2o的支付响应对象</param>
        /// <param name="msgInfo"></param>
        /// <returns></returns>
        public static bool SavePayment_o2o(P_PosO2OPay req, R_PosO2OPay res, ref MsgInfo msgInfo)
        {
            try
            {
                // DbHelper turns each property of this anonymous object into the parameter with
                // the same name, so every property name must match a :NAME marker. A null value is
                // sent as a database null.
                DbHelper.Execute("insert into POS_O2O_PAYMENT (GUID,ORDERNO,PAYCODE,PAYTYPE,POSID,RECEIPTNO,APPTYPE,BUYERCODE,"
                    + "ACTTOTALFEE,TRANSACTIONID,COUPONFEE,COUPONFEE_SHOP,OUTTRADENO,OUTREFUNDNO) values (:GUID,:ORDERNO,:PAYCODE,"
                    + ":PAYTYPE,:POSID,:RECEIPTNO,:APPTYPE,:BUYERCODE,:ACTTOTALFEE,:TRANSACTIONID,:COUPONFEE,:COUPONFEE_SHOP,:OUTTRADENO,:OUTREFUNDNO)",
                    new
                    {
                        GUID = req.Guid,
                        ORDERNO = req.Orderno,
                        PAYCODE = req.PayCode,
                        PAYTYPE = req.PayType,
                        POSID = req.PosId,
                        RECEIPTNO = req.ReceiptNo,
                        APPTYPE = req.AppType,
                        BUYERCODE = req.BuyerCode,
                        ACTTOTALFEE = res.actTotalFee,
                        TRANSACTIONID = res.transactionId,
                        COUPONFEE = res.couponFee,
                        COUPONFEE_SHOP = res.couponFee_Shop,
                        OUTTRADENO = res.outTradeNo,
                        OUTREFUNDNO = res.outRefundNo
                    });
                return true;
            }
            catch (Exception ex)
            {
                // msgInfo is only written on failure; on success the caller's value stays as it
                // was.
                msgInfo = ErrorMsg.E2002("保存支付明细失败:" + ex.Message);
                return false;
            }
        }
    }
}
