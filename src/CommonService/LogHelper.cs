/*
 * Appends lines to one file per day in a log folder under the application's base directory. Each
 * line has a millisecond timestamp and a level tag. Info and InfoInterface differ only in the tag,
 * and InfoInterface also adds a title prefix.
 */
using System;
using System.IO;

namespace CommonService
{
    /// <summary>
    /// 日志帮助类：按天写入运行目录下的 log 文件夹
    /// </summary>
    public class LogHelper
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 记录普通日志
        /// </summary>
        /// <param name="msg"></param>
        public static void Info(string msg)
        {
            Write("INFO", msg);
        }

        /// <summary>
        /// 记录接口交互日志
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="content">报文内容</param>
        public static void InfoInterface(string title, string content)
        {
            Write("INTERFACE", title + "：" + content);
        }

        private static void Write(string level, string text)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + text + Environment.NewLine;
            // The lock stops concurrent calls in this process from interleaving their lines, and
            // the folder is created again if it is missing before each append.
            lock (locker)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"), line);
            }
        }
    }
}
