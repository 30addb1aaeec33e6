/*
 * Follows the same pattern as Config, but for app.ini. The static constructor writes app.ini from
 * an embedded resource when it is missing, then reads the single NetType value from its [setting]
 * section.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace C5.Framework.Client.Updater
{
    public static class ConfigLocal
    {
        public static string inipath;
        public static string NetType;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);


        static ConfigLocal()
        {
            // Fixed from FileHelper.ApplicationRootPath at the moment ConfigLocal is first used.
            inipath = Path.Combine(FileHelper.ApplicationRootPath, "app.ini");
            try
            {
                // An existing app.ini is left as it is.
                if (!File.Exists(inipath))
                {
                    using (Stream inputStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SharpZipLib.app.ini"))
                    {
                        //使用FileStream将数据流写入文件
                        using (FileStream fileStream = new FileStream(inipath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //定义一个1K的缓冲流
                            Byte[] buffer = new Byte[1024];
                            int length;

                            while ((length = inputStream.Read(buffer, 0, 1024)) > 0)
                            {
                                fileStream.Write(buffer, 0, length);
                            }

                            //关闭释放
                            fileStream.Close();
                            inputStream.Close();
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("更新程序配置文件错误:请联系全网性能");
                // Returning here skips the read below, so NetType stays null.
                return;
            }

            // Empty string when the key or the file is missing.
            NetType = IniReadValue("setting", "NetType");
        }


        /// <summary>
        /// Writes through the Win32 profile API; NetType keeps the value loaded at startup.
        /// </summary>
        public static void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, inipath);
        }

        public static string IniReadValue(string Section, string Key)
        {
            return FileHelper.IniReadValue(inipath, Section, Key);
        }
    }
}
