/*
 * Reads this assembly's file version, shortens a dotted version by its last part, and starts a
 * program with arguments.
 */
using System.Diagnostics;
using System.Reflection;

namespace NORRAREL.Framework.Client.IM
{
    public static class AssemblyUtil
    {
        /// <summary>
        /// 本程序的文件版本
        /// </summary>
        public static string GetFileVersion()
        {
            return FileVersionInfo.GetVersionInfo(typeof(AssemblyUtil).Assembly.Location).FileVersion ?? "";
        }

        /// <summary>
        /// 版本号去掉最后一段（1.2.3.4 为 1.2.3）
        /// </summary>
        public static string GetMiddleNumber(string version)
        {
            int last = version.LastIndexOf('.');
            // Trims only when there are at least two dots: "1.2" and "5" come back unchanged, and
            // "1.2.3" becomes "1.2".
            return version.IndexOf('.') < last ? version.Substring(0, last) : version;
        }
    }

    public static class AppUtil
    {
        public static void RunExe(string fileName, string arguments)
        {
            Process.Start(fileName, arguments);
        }
    }
}
