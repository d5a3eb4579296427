/*
 * Entry point for POS card trades. General turns any request object into a P_Innner_Request by a
 * JSON round trip, fills in a default interface id, and dispatches on TradeType to Func_SALE or
 * Func_QUERY. Both handlers run the same three steps: MakeRequest builds the outbound TradePayReq
 * or TradeQueryReq, PosBussiness performs the trade, and MakeResponse wraps the result in an
 * R_Innner_Resp. MakeRequest writes a generated OutTradeNo back into the shared request object,
 * and that value later reaches the stored payment record. Successful pay responses are saved
 * through PosDBProc.SavePaymentDetail.
 */
using System;
using CommonService;
using CommonService.PubData;
using CommonService.Utils.Common;
using GalreVio.Bussiness;
using GalreVio.Data;
using GalreVio.DBProc;
using GalreVio.InnerData;

namespace GalreVio.Proc
{
    public class PosProc
    {
        /// <summary>
        /// 通用交易入口（提供内部外调用）
        /// </summary>
        /// <param name="reqObj"></param>
        /// <param name="resObj"></param>
        /// <param name="msgInfo"></param>
        /// <returns></returns>
        public static bool General(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            P_Innner_Request innerReqObj = null;
            try
            {
                // Serialising and then deserialising lets callers pass any object whose property
                // names line up with P_Innner_Request. A conversion failure is reported as E2001.
                innerReqObj = JsonHelper.FromJson<P_Innner_Request>(JsonHelper.ToJson(reqObj));
            }
            catch (Exception)
            {
                msgInfo = ErrorMsg.E2001("入参转化失败");
                return false;
            }

            if (string.IsNullOrEmpty(innerReqObj.InterfaceId))
            {
                // With no InterfaceId given, the request is routed to the TELBENIA interface type.
                innerReqObj.InterfaceId = ((int)InterfaceType.CT_TELBENIA).ToString();
            }

            string reqName = innerReqObj.TradeType;
            if (string.IsNullOrEmpty(reqName))
            {
                msgInfo = ErrorMsg.E2001("交易类型错误");
                return false;
            }
            // Only sale and refund reach Func_SALE. TRADETYPE_CANCEL gets the unsupported-type
            // message here, even though MakeRequest and MakeResponse have branches for it.
            if (reqName.Equals(CommonData.TRADETYPE_SALE)
                || reqName.Equals(CommonData.TRADETYPE_REFUND)
                )
            {
                return Func_SALE(innerReqObj, out resObj, out msgInfo);
            }
            else if (reqName.Equals(CommonData.TRADETYPE_QUERY)
                || reqName.Equals(CommonData.TRADETYPE_REFUNDQUERY)
                || reqName.Equals(CommonData.TRADETYPE_SALEQUERY)
                )
            {
                return Func_QUERY(innerReqObj, out resObj, out msgInfo);
            }

            msgInfo = ErrorMsg.E2001("不支持此交易类型");
            return false;
        }

        /// <summary>
        /// 扫码支付交易处理
        /// </summary>
        /// <param name="innerReqObj"></param>
        /// <param name="resObj"></param>
        /// <param name="msgInfo"></param>
        /// <returns></returns>
        public static bool Func_SALE(P_Innner_Request innerReqObj, out object resObj, out MsgInfo msgInfo)
        {
            //初始化输出参数
            bool isSuccess = false;
            resObj = null;
            msgInfo = null;

            //交易对象初始化
            TradePayReq tradePayReq;


            object tradeReq;
            //请求转换（获取交易响应对象）
            if (!MakeRequest(innerReqObj, out tradeReq, out msgInfo))
            {
                return isSuccess;
            }

            // This cast holds because General sends only sale and refund here, and for those types
            // MakeRequest builds a TradePayReq.
            tradePayReq = (TradePayReq)tradeReq;


            //业务处理（含数据库交互、交易请求发送）
            TradePayRes tradePayRes;
            // The returned bool tells whether the business call ran. Whether the remote trade
            // itself succeeded is read later from tradePayRes.isSuccess inside MakeResponse.
            isSuccess = PosBussiness.TradePay(innerReqObj, tradePayReq, out tradePayRes, out msgInfo);

            if (isSuccess)
            {
                R_Innner_Resp _Innner_Resp;
                //响应转换
                MakeResponse(innerReqObj, tradePayRes, out _Innner_Resp, out msgInfo);
                resObj = _Innner_Resp;
            }

            // A true result can still carry a Fail status in resObj, when the remote side reports
            // isSuccess = false.
            return isSuccess;
        }

        /// <summary>
        /// 交易查询交易处理
        /// </summary>
        /// <param name="innerReqObj"></param>
        /// <param name="resObj"></param>
        /// <param name="msgInfo"></param>
        /// <returns></returns>
        public static bool Func_QUERY(P_Innner_Request innerReqObj, out object resObj, out MsgInfo msgInfo)
        {
            //初始化输出参数
            bool isSuccess = false;
            resObj = null;
            msgInfo = null;

            //交易对象初始化
            TradeQueryReq tradeQueryReq;


            object tradeReq;
            //请求转换（获取交易响应对象）
            if (!MakeRequest(innerReqObj, out tradeReq, out msgInfo))
            {
                return isSuccess;
            }

            // This cast is valid only for the three query types that General routes here.
            tradeQueryReq = (TradeQueryReq)tradeReq;

            //业务处理（含数据库交互、交易请求发送）
            TradeQueryRes tradeQueryRes;
            isSuccess = PosBussiness.TradeQuery(innerReqObj, tradeQueryReq, out tradeQueryRes, out msgInfo);

            if (isSuccess)
            {
                R_Innner_Resp _Innner_Resp;
                //响应转换
                MakeResponse(innerReqObj, tradeQueryRes, out _Innner_Resp, out msgInfo);
                resObj = _Innner_Resp;
            }

            return isSuccess;
        }

        private static bool MakeRequest(P_Innner_Request reqObj, out object tradeReq, out MsgInfo msgInfo)
        {

            // The timestamp takes local time minus the Unix epoch, so the seconds include the
            // local time-zone offset.
            TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);

            tradeReq = null;
            msgInfo = null;
            //非下单交易类型
            if (string.IsNullOrEmpty(reqObj.TradeAuditNo))
            {
                // Refund and cancel must name the original transaction number. A sale may leave
                // TradeAuditNo empty.
                if (reqObj.TradeType.Equals(CommonData.TRADETYPE_REFUND)
                    || reqObj.TradeType.Equals(CommonData.TRADETYPE_CANCEL))
                {
                    msgInfo = ErrorMsg.E2001("交易单号错误");
                    return false;
                }
            }

            if (string.IsNullOrEmpty(reqObj.OutTradeNo))
            {
                //POS机号+时间戳（秒）
                reqObj.OutTradeNo = reqObj.Sktno + Convert.ToInt64(ts.TotalSeconds).ToString();
            }

            if (reqObj.TradeType.Equals(CommonData.TRADETYPE_SALE)
                || reqObj.TradeType.Equals(CommonData.TRADETYPE_REFUND)
                || reqObj.TradeType.Equals(CommonData.TRADETYPE_CANCEL))
            {
                // Sale, refund and cancel are all rejected without a card password. Query requests
                // do not need one.
                if (string.IsNullOrEmpty(reqObj.Password))
                {
                    msgInfo = ErrorMsg.E2001("密码不能为空");
                    return false;
                }

                // Amount and TotalAmount both come from TotalFee. A non-numeric TotalFee makes
                // Convert.ToDecimal throw.
                tradeReq = new TradePayReq();
                ((TradePayReq)tradeReq).OrderID = reqObj.OutTradeNo;
                ((TradePayReq)tradeReq).requestDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ((TradePayReq)tradeReq).CardNo = reqObj.CardNo;
                ((TradePayReq)tradeReq).Password = reqObj.Password;
                ((TradePayReq)tradeReq).OrderDate = DateTime.Now.ToString("yyyy-MM-dd");
                ((TradePayReq)tradeReq).Amount = Convert.ToDecimal(reqObj.TotalFee);
                ((TradePayReq)tradeReq).TotalAmount = Convert.ToDecimal(reqObj.TotalFee);
                ((TradePayReq)tradeReq).InputType = 1;
                // InputType defaults to 1. A supplied value goes through int.Parse, so a
                // non-numeric string throws instead of returning false.
                if (!string.IsNullOrEmpty(reqObj.InputType))
                {
                    ((TradePayReq)tradeReq).InputType = int.Parse(reqObj.InputType);
                }
                
                ((TradePayReq)tradeReq).PayType = 1;
                ((TradePayReq)tradeReq).TradeCode = 11;//消费交易
                // TradeCode starts at 11 for a sale, then becomes 13 for a refund or 12 for a
                // cancel.
                if(reqObj.TradeType.Equals(CommonData.TRADETYPE_REFUND))
                {
                    ((TradePayReq)tradeReq).TradeCode = 13;
                }
                else if(reqObj.TradeType.Equals(CommonData.TRADETYPE_CANCEL))
                {
                    ((TradePayReq)tradeReq).TradeCode = 12;
                }
                ((TradePayReq)tradeReq).TradeAuditNo = reqObj.TradeAuditNo;


            }
            else if (reqObj.TradeType.Equals(CommonData.TRADETYPE_QUERY)
                || reqObj.TradeType.Equals(CommonData.TRADETYPE_REFUNDQUERY)
                || reqObj.TradeType.Equals(CommonData.TRADETYPE_SALEQUERY))
            {
                // Queries carry only the card number, the input type and a request time. No order
                // or amount is sent.
                tradeReq = new TradeQueryReq();
                ((TradeQueryReq)tradeReq).CardNo = reqObj.CardNo;
                ((TradeQueryReq)tradeReq).InputType = 1;
                if (!string.IsNullOrEmpty(reqObj.InputType))
                {
                    ((TradeQueryReq)tradeReq).InputType = int.Parse(reqObj.InputType);
                }

                ((TradeQueryReq)tradeReq).RequestDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }

            // When TradeType matches neither list, the method still returns true but leaves
            // tradeReq null.
            return true;
        }

        private static bool MakeResponse(P_Innner_Request _Innner_Request, object tradeResObj, out R_Innner_Resp _Innner_Resp, out MsgInfo msgInfo)
        {
            msgInfo = null;
            _Innner_Resp = new R_Innner_Resp();

            if (_Innner_Request.TradeType.Equals(CommonData.TRADETYPE_SALE)
                || _Innner_Request.TradeType.Equals(CommonData.TRADETYPE_REFUND)
                || _Innner_Request.TradeType.Equals(CommonData.TRADETYPE_CANCEL))
            {
                TradePayRes _TradePayRes = (TradePayRes)tradeResObj;
                //修改响应码含义
                if (!_TradePayRes.isSuccess)//0209 后台业务返回的失败是1，现修改为0
                {
                    _Innner_Resp.Status = ((int)StatusCode.Fail).ToString();
                    _Innner_Resp.ReturnCode = "-1";
                    _Innner_Resp.ReturnMsg = _TradePayRes.errorMessage;
                }
                else
                {
                    _Innner_Resp.ReturnCode = "0";
                    _Innner_Resp.ReturnMsg = "成功";
                    _Innner_Resp.Status = ((int)StatusCode.Success).ToString();
                    // Data has to be set before the save below, because SavePaymentDetail casts
                    // res.Data to TradePayRes to read the amounts.
                    _Innner_Resp.Data = _TradePayRes;

                    // An exception while storing is only logged. The success response is still
                    // returned, and a save that returns false leaves no error on the response.
                    try
                    {
                        //数据转存pos_o2o_payment，便于原路退
                        PosDBProc.SavePaymentDetail(_Innner_Request, _Innner_Resp, out msgInfo);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Info("写表失败：" + ex.Message);
                    }
                }
            }
            else if (_Innner_Request.TradeType.Equals(CommonData.TRADETYPE_QUERY)
                || _Innner_Request.TradeType.Equals(CommonData.TRADETYPE_REFUNDQUERY)
                || _Innner_Request.TradeType.Equals(CommonData.TRADETYPE_SALEQUERY))
            {
                // Query responses are never stored, so only pay-type trades leave a payment
                // record.
                TradeQueryRes _TradeQueryRes = (TradeQueryRes)tradeResObj;
                //修改响应码含义
                if (!_TradeQueryRes.isSuccess)//0209 后台业务返回的失败是1，现修改为0
                {
                    _Innner_Resp.Status = ((int)StatusCode.Fail).ToString();
                    _Innner_Resp.ReturnCode = "-1";
                    _Innner_Resp.ReturnMsg = _TradeQueryRes.errorMessage;
                }
                else
                {
                    _Innner_Resp.ReturnCode = "0";
                    _Innner_Resp.ReturnMsg = "成功";
                    _Innner_Resp.Status = ((int)StatusCode.Success).ToString();
                    _Innner_Resp.Data = _TradeQueryRes;
                }
            }

            // The method always returns true, whatever happened in either branch.
            return true;
        }
    }
}
