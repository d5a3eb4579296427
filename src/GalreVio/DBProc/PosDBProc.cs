/*
 * Reads interface settings from the POS_INTERFACE table and records completed payments through
 * CommonProc.SavePayment_o2o. GetInterfaceParam builds a parameterised query whose filters depend
 * on which request fields are present, then maps the first matching row into an InterfaceParam.
 * Both SavePaymentDetail overloads fill a P_PosO2OPay request and an R_PosO2OPay result and pass
 * them to SavePayment_o2o. The first overload takes its amounts from the TradePayRes held in
 * R_Innner_Resp.Data. The second saves an empty result object.
 */
using System;
using System.Linq;
using System.Text;
using CommonService;
using CommonService.Utils;
using CommonService.Utils.Db;
using CommonService.CommonProc;
using System.Data;
using CommonService.Utils.Common;
using CommonService.PubData;
using GalreVio.Data;
using GalreVio.InnerData;

namespace GalreVio.DBProc
{
    public class PosDBProc
    {
        public static bool GetInterfaceParam(P_Innner_Request reqObj, out InterfaceParam res, out string msg)
        {
            msg = string.Empty;
            res = null;
            // The parsed number only fills res.Id. The query binds the original InterfaceId
            // string.
            int id = int.Parse(reqObj.InterfaceId);

            StringBuilder sb = new StringBuilder();

            try
            {
                sb.Append("select ID,NAME,APPKEY,APPSECRET,URL,VAL1,VAL2,VAL3,VAL4 from POS_INTERFACE WHERE ID=:ID ");
                if (!string.IsNullOrEmpty(reqObj.Sktno))
                {
                    // VAL1 holds a terminal number here. A row stored with VAL1 = -1 matches
                    // whatever Sktno is sent.
                    sb.Append(" AND (VAL1=:SKTNO OR VAL1=-1)");
                }
                if (!string.IsNullOrEmpty(reqObj.StoreId))
                {
                    // FDBH1 is fixed at -1 below, so a row stored with FDBH = -1 matches any
                    // StoreId.
                    sb.Append(" AND (FDBH=:FDBH OR FDBH=:FDBH1) ");
                }

                object obj = new
                {
                    ID = reqObj.InterfaceId,
                    SKTNO = reqObj.Sktno,
                    FDBH = reqObj.StoreId,
                    FDBH1 = -1

                };
                DataTable dt = DbHelper.SelectAll(sb.ToString(), obj);
                // If several rows match, for example one for terminal "05" and one with VAL1 = -1,
                // only row 0 is read. The query has no ORDER BY to decide which row comes first.
                if (dt != null && dt.Rows.Count > 0)
                {
                    res = new InterfaceParam();
                    res.Id = id;
                    res.Name = DbUtils.GetString(dt.Rows[0]["NAME"]);
                    res.Url = DbUtils.GetString(dt.Rows[0]["URL"]);
                    res.Appkey = DbUtils.GetString(dt.Rows[0]["APPKEY"]);
                    res.Appsecret = DbUtils.GetString(dt.Rows[0]["APPSECRET"]);
                    res.Val1 = DbUtils.GetString(dt.Rows[0]["VAL1"]);
                    res.Val2 = DbUtils.GetString(dt.Rows[0]["VAL2"]);
                    res.Val3 = DbUtils.GetString(dt.Rows[0]["VAL3"]);
                    res.Val4 = DbUtils.GetString(dt.Rows[0]["VAL4"]);

                }
                else
                {
                    msg = "此接口参数未定义";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                msg = "查询接口参数异常:" + ex.Message;
                LogHelper.Info(msg + ":" + ex.Message);
                return false;
            }
        }

        public static bool SavePaymentDetail(P_Innner_Request req, R_Innner_Resp res, out MsgInfo msgInfo)
        {
            msgInfo = null;
            // An empty SkfsType is written back into the caller's request as the WeChat payment
            // type before it is copied into PayType.
            if (string.IsNullOrEmpty(req.SkfsType))
            {
                req.SkfsType = ((int)SkfsType.CT_WECHAT).ToString();
            }
            //生成pos转o2o的支付请求对象
            P_PosO2OPay pos_req = new P_PosO2OPay();
            pos_req.Orderno = req.OrderNo;
            pos_req.PayCode = req.Skfs;
            pos_req.PayType = req.SkfsType;
            pos_req.PosId = req.Sktno;
            pos_req.ReceiptNo = req.Jlbh;
            pos_req.AppType = req.TradeType;
            pos_req.BuyerCode = req.CardNo;
            //生成pos转o2o的支付响应对象
            pos_req.Guid = Guid.NewGuid().ToString("N");
            // R_Innner_Resp.Data must already hold a TradePayRes. MakeResponse in PosProc assigns
            // it before calling here.
            TradePayRes tradePayRes = (TradePayRes)res.Data;
            // Amounts are converted to integer cents by multiplying by 100 and casting, which
            // truncates. A PayAmount of 12.345 becomes 1234.5, then 1234. couponFee is always 0,
            // and both transactionId and outRefundNo carry TradeAuditNo.
            R_PosO2OPay pos_res = new R_PosO2OPay
            {
                actTotalFee = (int)(tradePayRes.Ticket.PayAmount * 100),
                transactionId = tradePayRes.Ticket.TradeAuditNo,
                couponFee = 0,
                couponFee_Shop = (int)(tradePayRes.Ticket.DiscountAmount*100),
                outTradeNo=req.OutTradeNo,
                outRefundNo=tradePayRes.Ticket.TradeAuditNo
                
            };
            bool isSucc = CommonProc.SavePayment_o2o(pos_req, pos_res, ref msgInfo);
            if (!isSucc)
            {
                LogHelper.Info("SavePayment_o2o失败：" + req.OrderNo + ":" + msgInfo);
                // After the failure is logged, msgInfo is cleared, so callers learn of the failure
                // only through the returned bool.
                msgInfo = null;
            }

            return isSucc;
        }

        /// <summary>
        /// Unlike the first overload, PayType is left empty, BuyerCode takes channelType, and the
        /// result object keeps its default values.
        /// </summary>
        public static bool SavePaymentDetail(string tradeType, string channelType, string payCode, string sktno, string jlbh, string orderNo, R_Innner_Resp res, out MsgInfo msgInfo)
        {
            msgInfo = null;
            P_PosO2OPay pos_req = new P_PosO2OPay();
            pos_req.Orderno = orderNo;
            pos_req.PayCode = payCode;
            pos_req.PayType = "";
            pos_req.PosId = sktno;
            pos_req.ReceiptNo = jlbh.ToString();
            pos_req.AppType = tradeType;
            pos_req.BuyerCode = channelType;
            pos_req.Guid = Guid.NewGuid().ToString("N");
            R_PosO2OPay pos_res = new R_PosO2OPay();
            bool isSucc = CommonProc.SavePayment_o2o(pos_req, pos_res, ref msgInfo);
            if (!isSucc)
            {
                LogHelper.Info("SavePayment_o2o失败：" + orderNo + ":" + msgInfo);
                msgInfo = null;
            }

            return isSucc;
        }
    }
}
