/*
 * Turns a database cell value into a string, and both null and DBNull become an empty string, so
 * callers need no null check.
 */
using System;

namespace CommonService.Utils.Db
{
    /// <summary>
    /// 数据库取值帮助类
    /// </summary>
    public class DbUtils
    {
        /// <summary>
        /// 取字符串，空值返回空串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            return value.ToString();
        }
    }
}
