/*
 * Appends timestamped lines to one log file per day under the Logs folder beside the application.
 * A lock serializes writes within the process, and any failure, including an unwritable folder, is
 * dropped without notice.
 */
using System;
using System.IO;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 本地日志：写到程序目录下 Logs 文件夹，每天一个文件（DeleteLogsTask 清除七天前的文件）
    /// </summary>
    public static class Logger
    {
        private static readonly object SyncRoot = new object();

        public static string LogPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs"); }
        }

        public static void Write(object message)
        {
            Write(message, null);
        }

        public static void Write(object message, string category)
        {
            try
            {
                // A line reads like "yyyy-MM-dd HH:mm:ss.fff [category] message"; a null or empty
                // category leaves out the bracket part.
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " "
                    + (string.IsNullOrEmpty(category) ? string.Empty : "[" + category + "] ") + message;
                lock (SyncRoot)
                {
                    Directory.CreateDirectory(LogPath);
                    File.AppendAllText(Path.Combine(LogPath, DateTime.Today.ToString("yyyyMMdd") + ".log"),
                        line + Environment.NewLine);
                }
            }
            catch
            {
                // 写日志失败不影响程序运行
            }
        }
    }
}
