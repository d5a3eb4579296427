/*
 * Records one interface exchange in POS_INTERFACE_LOG and never throws to its caller; database
 * errors only go to the text log. A first call with status -1 and a later call with status 1 under
 * the same guid keep the request and response in one row.
 */
using System;
using CommonService.Utils.Db;

namespace CommonService.Utils
{
    /// <summary>
    /// 公共工具
    /// </summary>
    public class CommonUtils
    {
        /// <summary>
        /// 记录接口交互信息（POS_INTERFACE_LOG）：同一次交互的请求（status -1）与响应（status 1）共用一个guid，写在同一行
        /// </summary>
        /// <param name="storeId">门店号</param>
        /// <param name="orderNo">订单号</param>
        /// <param name="interfaceId">接口ID</param>
        /// <param name="interfaceName">接口名称</param>
        /// <param name="request">请求报文</param>
        /// <param name="response">响应报文</param>
        /// <param name="ext1">扩展信息1</param>
        /// <param name="ext2">扩展信息2</param>
        /// <param name="status">状态：-1 已请求，1 已响应</param>
        /// <param name="guid">交互标识</param>
        public static void SaveIntetfaceInfo(string storeId, string orderNo, string interfaceId, string interfaceName, string request,
            string response, string ext1, string ext2, int status, string guid)
        {
            try
            {
                // When the insert hits an existing key, such as the same guid, only RESPONSE and
                // STATUS are replaced, and the request, order and extension fields keep their
                // first values. :RESPONSE and :STATUS appear twice but map to the same single
                // parameter.
                DbHelper.Execute("insert into POS_INTERFACE_LOG (GUID,STOREID,ORDERNO,INTERFACEID,INTERFACENAME,REQUEST,RESPONSE,EXT1,EXT2,STATUS)"
                    + " values (:GUID,:STOREID,:ORDERNO,:INTERFACEID,:INTERFACENAME,:REQUEST,:RESPONSE,:EXT1,:EXT2,:STATUS)"
                    + " on duplicate key update RESPONSE=:RESPONSE,STATUS=:STATUS",
                    new
                    {
                        GUID = guid,
                        STOREID = storeId,
                        ORDERNO = orderNo,
                        INTERFACEID = interfaceId,
                        INTERFACENAME = interfaceName,
                        REQUEST = request,
                        RESPONSE = response,
                        EXT1 = ext1,
                        EXT2 = ext2,
                        STATUS = status
                    });
            }
            catch (Exception ex)
            {
                // The error is only logged, so a failure here doesn't stop the business call that
                // asked for the record.
                LogHelper.Info("记录接口信息失败：" + ex.Message);
            }
        }
    }
}
