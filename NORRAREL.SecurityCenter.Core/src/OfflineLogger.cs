/*
 * Appends timestamped messages to offlineLog.txt in the application base directory, serialized by
 * a static lock. Each entry is a blank line, the time with milliseconds, then the message. When
 * the file grows past 3 MB (3,145,728 bytes), it is emptied before the next entry. Errors while
 * writing go to the console and are not rethrown.
 */
using System;
using System.IO;
using System.Threading;

namespace NORRAREL.SecurityCenter.Core
{
    public class OfflineLogger
    {
        public static void WriteLog(string message)
        {
            bool result = false;
            try
            {
                // A caller that cannot get the lock within 100 ms drops its message instead of
                // waiting longer.
                result = Monitor.TryEnter(_objSync, 100);
                if (!result)
                {
                    return;
                }
                string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "offlineLog.txt");
                if (File.Exists(filePath) && new FileInfo(filePath).Length > _maxFileLength)
                {
                    File.WriteAllText(filePath, "");
                }
                File.AppendAllText(filePath, Environment.NewLine);
                File.AppendAllText(filePath, DateTime.Now.ToString(OfflineConst.DateFormatMiliSeconds));
                File.AppendAllText(filePath, Environment.NewLine);
                File.AppendAllText(filePath, message);
                File.AppendAllText(filePath, Environment.NewLine);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            finally
            {
                if (result)
                {
                    Monitor.Exit(_objSync);
                }
            }
        }
        private static readonly long _maxFileLength = 1024 * 1024 * 3;
        private static readonly object _objSync = new object();
    }
}
