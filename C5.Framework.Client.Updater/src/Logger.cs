/*
 * Appends time-stamped lines to UpdateLog.txt in the application root and can delete that file;
 * both methods swallow every exception, so logging never interrupts the update.
 */
using System.IO;

namespace C5.Framework.Client.Updater
{
    /// <summary>
    /// 简单日志类
    /// </summary>
    public class Logger
    {
        public static void WriteLog(string message)
        {
            try
            {
                using (StreamWriter sw = File.AppendText(Path.Combine(FileHelper.ApplicationRootPath, "UpdateLog.txt")))
                {
                    // The format ends with a colon, so the message follows directly after the
                    // seconds.
                    sw.WriteLine(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:") + message);
                }
            }
            catch
            {
            }
        }


        public static void DeleteLog()
        {
            try
            {
                File.Delete(Path.Combine(FileHelper.ApplicationRootPath, "UpdateLog.txt"));
            }
            catch
            {
            }
        }
    }
}
