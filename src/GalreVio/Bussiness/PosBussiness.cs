/*
 * Sends stored-value card payment and card-query requests to a remote SOAP POS service and turns
 * the replies into typed results. For each call, the per-request interface parameters are loaded
 * through PosDBProc and the configured merchant and terminal numbers are stamped onto the request.
 * The request is then serialized to JSON and wrapped in a CZKRequest with an RSA-SHA1 signature
 * made by GetSign. The reply is parsed in two levels: first the CZKResponse envelope, then its
 * ResultJson. TradePay also DES-encrypts the card password with the configured key before anything
 * is serialized.
 */
using CommonService;
using CommonService.PubData;
using CommonService.Utils;
using CommonService.Utils.Common;
using GalreVio.Data;
using GalreVio.DBProc;
using GalreVio.InnerData;
using GalreVio.TELBENIA;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace GalreVio.Bussiness
{
    public class PosBussiness
    {
        /// <summary>
        /// 储值卡交易
        /// </summary>
        /// <param name="req"></param>
        /// <param name="res"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool TradePay(P_Innner_Request reqObj, TradePayReq req, out TradePayRes res, out MsgInfo msg)
        {
            // Every failure path sets msg and returns false; success returns true with res filled
            // and msg left null.
            msg = null;
            string message = string.Empty;
            res = null;
            InterfaceParam param;
            //获取数据库参数配置
            if (!PosDBProc.GetInterfaceParam(reqObj, out param, out message))
            {
                msg = ErrorMsg.E2002(message);
                return false;
            }
            // These overwrite whatever the caller put in the two fields, and they must be set
            // before serialization because the JSON built below is what gets signed and sent.
            req.OSSMerchantNo = param.Val2;
            req.OSSTerminalNo = param.Val3;
            // The password is encrypted only when it is non-empty; null or empty passes through
            // unchanged. Encrypting first means the signature covers the ciphertext.
            if (!string.IsNullOrEmpty(req.Password))
            {
                //加密储值卡密码
                req.Password = DesEncrypt(req.Password, param.Appkey);
            }

            // RequestJson and the signed text come from two separate ToJson calls on the same
            // object, so the signature matches RequestJson only while both calls give identical
            // output.
            CZKRequest _req = new CZKRequest()
            {
                RequestJson = JsonHelper.ToJson(req, true)
            };
            string SignStr;
            try
            {
                //数据签名
                _req.SignData = GetSign(param.Appsecret, JsonHelper.ToJson(req, true));

            }
            catch (Exception ec)
            {
                // GetSign rethrows, so a missing key file, bad key XML or a signing error all end
                // here as an E2002 message.
                msg = ErrorMsg.E2002("签名发生异常！" + ec.Message);
                return false;
            }
            SignStr = JsonHelper.ToJson(_req);
            // One id ties together the two interface records: the one written before the call
            // (status -1, empty response) and the one after it (status 1, with the response).
            string guid = Guid.NewGuid().ToString("N");
            // Records go to the interface store only when Val4 is "1"; the LogHelper lines are
            // written every time.
            if (param.Val4 == "1")
                CommonUtils.SaveIntetfaceInfo(reqObj.StoreId, reqObj.OrderNo, reqObj.InterfaceId, "消费接口"
                    , param.Url + " 数据：" + SignStr, "", "", "", -1, guid);

            LogHelper.InfoInterface("储值卡交易请求", SignStr);
            // A new client is built on every call from the endpoint configuration name and the URL
            // taken from the parameters.
            ZBPosServiceClient zbClient = new ZBPosServiceClient("BasicHttpBinding_IZBPosService", param.Url);
            // Exceptions from the remote call are not caught here and reach the caller.
            string resStr = zbClient.ConsumeCard(SignStr);
            LogHelper.InfoInterface("储值卡交易响应", resStr);
            if (!string.IsNullOrEmpty(resStr))
            {
                // The second record is written only when a non-empty reply came back, so an empty
                // reply leaves just the -1 record.
                if (param.Val4 == "1")
                    CommonUtils.SaveIntetfaceInfo(reqObj.StoreId, reqObj.OrderNo, reqObj.InterfaceId, "消费接口"
                        , param.Url + " 数据：" + SignStr, resStr, "", "", 1, guid);
                // If either the outer envelope or the inner ResultJson fails to parse, the call
                // fails and the raw reply is put into the message.
                CZKResponse czkRes = JsonHelper.FromJson<CZKResponse>(resStr, true);
                if (czkRes == null)
                {
                    msg = ErrorMsg.E2002("返回结果解析失败:" + resStr);
                    return false;
                }
                res = JsonHelper.FromJson<TradePayRes>(czkRes.ResultJson, true);
                if (res == null)
                {
                    msg = ErrorMsg.E2002("返回结果解析失败:" + resStr);
                    return false;
                }
            }
            else
            {
                // resStr is null or empty here, so nothing follows the prefix in the message.
                msg = ErrorMsg.E2002("调用失败:" + resStr);
                return false;
            }
            // True only means a reply was received and parsed; no field of the result is checked
            // for business success.
            return true;
        }
        /// <summary>
        /// 储值卡查询
        /// </summary>
        /// <param name="req"></param>
        /// <param name="res"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool TradeQuery(P_Innner_Request reqObj, TradeQueryReq req, out TradeQueryRes res, out MsgInfo msg)
        {
            // Same flow as TradePay, but with no password step, the GetCardInfo operation and
            // query-specific log labels.
            msg = null;
            string message = string.Empty;
            res = null;
            InterfaceParam param = null;
            if (!PosDBProc.GetInterfaceParam(reqObj, out param, out message))
            {
                msg = ErrorMsg.E2002(message);
                return false;
            }
            req.OSSMerchantNo = param.Val2;
            req.OSSTerminalNo = param.Val3;
            CZKRequest _req = new CZKRequest()
            {
                RequestJson = JsonHelper.ToJson(req, true)
            };
            string SignStr;
            try
            {
                _req.SignData = GetSign(param.Appsecret, JsonHelper.ToJson(req, true));

            }
            catch (Exception ec)
            {
                msg = ErrorMsg.E2002("签名发生异常！" + ec.Message);
                return false;
            }
            SignStr = JsonHelper.ToJson(_req);
            string guid = Guid.NewGuid().ToString("N");
            if (param.Val4 == "1")
                CommonUtils.SaveIntetfaceInfo(reqObj.StoreId, reqObj.OrderNo, reqObj.InterfaceId, "查询卡信息接口"
                    , param.Url + " 数据：" + SignStr, "", "", "", -1, guid);
            LogHelper.InfoInterface("储值卡查询请求", SignStr);
            ZBPosServiceClient zbClient = new ZBPosServiceClient("BasicHttpBinding_IZBPosService", param.Url);
            string resStr = zbClient.GetCardInfo(SignStr);
            LogHelper.InfoInterface("储值卡查询响应", resStr);
            if (!string.IsNullOrEmpty(resStr))
            {
                if (param.Val4 == "1")
                    CommonUtils.SaveIntetfaceInfo(reqObj.StoreId, reqObj.OrderNo, reqObj.InterfaceId, "查询卡信息接口"
                        , param.Url + " 数据：" + SignStr, resStr, "", "", 1, guid);
                CZKResponse czkRes = JsonHelper.FromJson<CZKResponse>(resStr, true);
                if (czkRes == null)
                {
                    msg = ErrorMsg.E2002("返回结果解析失败:" + resStr);
                    return false;
                }
                // Decodes the inner ResultJson into TradeQueryRes; a null result is treated as a
                // parse failure.
                res = JsonHelper.FromJson<TradeQueryRes>(czkRes.ResultJson, true);
                if (res == null)
                {
                    msg = ErrorMsg.E2002("返回结果解析失败:" + resStr);
                    return false;
                }
            }
            else
            {
                msg = ErrorMsg.E2002("调用失败:" + resStr);
                return false;
            }
            return true;
        }

        #region 辅助方法

        /// <summary>  
        /// 生成签名  
        /// </summary>  
        /// <param name="secret">秘钥XML文件路径</param>  
        /// <param name="data"></param>  
        /// <returns></returns>  
        static string GetSign(string secret, string data)
        {
            // The secret parameter is a file path; the RSA key XML is read from disk on every
            // call. SignData with the SHA1 OID gives a PKCS#1 v1.5 signature over the UTF-8 bytes
            // of data, returned as Base64.
            String strSign = "";
            try
            {
                string xmlPrivateKey = File.ReadAllText(secret); //密钥xml
                RSACryptoServiceProvider rsaPrivate = new RSACryptoServiceProvider();
                rsaPrivate.FromXmlString(xmlPrivateKey);

                byte[] content = System.Text.Encoding.UTF8.GetBytes(data);
                strSign = Convert.ToBase64String(rsaPrivate.SignData(content, CryptoConfig.MapNameToOID("SHA1")));
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace for the catch in the caller.
                throw;
            }
            return strSign;
        }
        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="pToEncrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        static string DesEncrypt(string pToEncrypt, string sKey)
        {
            // Key and IV are both the ASCII bytes of sKey. DES needs 8 bytes for each, so sKey
            // must be 8 ASCII characters or the setters throw. Defaults are CBC mode with PKCS7
            // padding. Example: "12345" (5 bytes) pads to one 8-byte block, which is 12 Base64
            // characters; "12345678" pads to 16 bytes, which is 24 characters.
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] inputByteArray = Encoding.UTF8.GetBytes(pToEncrypt);
                des.Key = Encoding.ASCII.GetBytes(sKey);
                des.IV = Encoding.ASCII.GetBytes(sKey);
                MemoryStream ms = new MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    // FlushFinalBlock writes the padded last block; without it the output would be
                    // missing that block.
                    cs.FlushFinalBlock();
                    cs.Close();
                }
                // MemoryStream.ToArray still works after the stream has been closed by the
                // CryptoStream.
                string str = Convert.ToBase64String(ms.ToArray());
                ms.Close();
                return str;
            }
        }
        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="pToDecrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        static string DesDecrypt(string pToDecrypt, string sKey)
        {
            // This is the inverse of DesEncrypt with the same key and IV rule. Input that is not
            // Base64 throws here, and a wrong key or damaged data throws on the padding check in
            // FlushFinalBlock.
            byte[] inputByteArray = Convert.FromBase64String(pToDecrypt);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Key = Encoding.ASCII.GetBytes(sKey);
                des.IV = Encoding.ASCII.GetBytes(sKey);
                MemoryStream ms = new MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    cs.FlushFinalBlock();
                    cs.Close();
                }
                string str = Encoding.UTF8.GetString(ms.ToArray());
                ms.Close();
                return str;
            }
        }
        /// <summary>
        /// 将对象属性及其值按照属性名ASCII码排序放入字典
        ///</summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        static SortedDictionary<string, string> GetPropertyValue<T>(T obj)
        {
            // A null object gives null rather than an empty dictionary.
            if (obj == null)
            {
                return null;
            }
            // Keys are ordered by the default string comparer of SortedDictionary. Properties come
            // from the runtime type, so a derived object contributes its own public properties.
            SortedDictionary<string, string> dic = new SortedDictionary<string, string>();
            //获取obj类型
            Type type = obj.GetType();
            //获取该类型的公共属性
            PropertyInfo[] propertArry = type.GetProperties();
            foreach (var property in propertArry)
            {
                // Null property values become empty strings; all others go through ToString.
                dic.Add(property.Name, (property.GetValue(obj, null) ?? "").ToString());
            }
            return dic;

        }
        #endregion
    }
}
