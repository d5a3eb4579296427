/*
 * Runs MariaDB statements through MySqlConnector, opening a new connection from DefaultConnection
 * for every call and disposing it afterwards. Statements use :NAME markers, which are rewritten to
 * @NAME, and each public property of the param object becomes the parameter with that name.
 * SelectAll buffers every row into a DataTable, and Execute returns the affected row count.
 */
using System;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace CommonService.Utils.Db
{
    /// <summary>
    /// 数据库帮助类（MariaDB），连接串取宿主配置 connectionStrings 中的 DefaultConnection
    /// </summary>
    public class DbHelper
    {
        /// <summary>
        /// 查询，返回全部结果
        /// </summary>
        /// <param name="sql">SQL语句，参数标记为 :NAME</param>
        /// <param name="param">参数对象，每个公共属性对应同名参数</param>
        /// <returns></returns>
        public static DataTable SelectAll(string sql, object param)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = CreateCommand(conn, sql, param))
            using (MySqlDataReader reader = cmd.ExecuteReader())
            {
                DataTable dt = new DataTable();
                dt.Load(reader);
                return dt;
            }
        }

        /// <summary>
        /// 执行增删改语句
        /// </summary>
        /// <param name="sql">SQL语句，参数标记为 :NAME</param>
        /// <param name="param">参数对象，每个公共属性对应同名参数</param>
        /// <returns>影响行数</returns>
        public static int Execute(string sql, object param)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = CreateCommand(conn, sql, param))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        private static MySqlConnection Open()
        {
            // If DefaultConnection is missing, the indexer returns null and this line throws
            // NullReferenceException.
            MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString);
            conn.Open();
            return conn;
        }

        private static MySqlCommand CreateCommand(MySqlConnection conn, string sql, object param)
        {
            // Every colon followed by word characters is rewritten, even inside quoted text, so
            // "values (:GUID)" becomes "values (@GUID)".
            MySqlCommand cmd = new MySqlCommand(Regex.Replace(sql, @":(\w+)", "@$1"), conn);
            if (param != null)
            {
                foreach (var property in param.GetType().GetProperties())
                {
                    // Null values go as DBNull.Value, and properties with no matching marker are
                    // still added.
                    cmd.Parameters.AddWithValue("@" + property.Name, property.GetValue(param, null) ?? DBNull.Value);
                }
            }
            return cmd;
        }
    }
}
