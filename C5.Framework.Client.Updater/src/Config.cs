/*
 * Loads the updater's settings once, in a static constructor, into public static fields that the
 * rest of the updater reads. If update.ini is missing from the application root, it is first
 * written out from an embedded resource. Two login-related values then come from the main client's
 * .exe.config through BaseSettings, and the rest from the [setting] section of update.ini through
 * FileHelper.IniReadValue. Paths are built from FileHelper.ApplicationRootPath as it stands when
 * Config is first touched, so any change to that path has to happen earlier.
 */
using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using NORRAREL.Framework.Client.BaseConfig;

namespace C5.Framework.Client.Updater
{
    public static class Config
    {
        /// <summary>
        /// Full path of update.ini; IniReadValue and IniWriteValue both act on this file.
        /// </summary>
        public static string inipath;
        /// <summary>
        /// Filled from the client's .exe.config rather than update.ini and sent with each download
        /// request; stays null if reading that config fails.
        /// </summary>
        public static string NeedLoadUserCode;
        public static string NeedLoadStationId;
        public static string StationId;
        public static string DownloadUrl;
        public static string UnicomDownloadUrl;

        public static string AppPath;


        /// <summary>
        /// Parsed with int.Parse, so an empty or non-numeric value throws inside the static
        /// constructor, and every use of Config then fails with TypeInitializationException.
        /// </summary>
        public static int DownloadTimout;
        public static int DownloadThread;
        public static string UpdateConfigFileName;
        /// <summary>
        /// A fresh GUID-named folder under the system temp path, created each time Config loads.
        /// </summary>
        public static string TempPath;

        public static string ProcessName;
        public static string AppName;
        public static bool SilentSetup;

        /// <summary>
        /// 是否显示升级描述
        /// </summary>
        public static bool ShowDescription;
        /// <summary>
        /// 是否压缩传输
        /// </summary>
        public static bool Compress;
        /// <summary>
        /// 下载认证的盐值（与更新服务端一致）
        /// </summary>
        public static string AuthSalt;


        /// <summary>
        /// Called by IniWriteValue; reads go through FileHelper.IniReadValue instead.
        /// </summary>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);


        static Config()
        {
            inipath= Path.Combine(FileHelper.ApplicationRootPath, "update.ini");
            try
            {
                // The file is written only when absent, so an existing update.ini keeps its edits.
                if (!File.Exists(inipath))
                {
                    // If no embedded resource has this exact manifest name, the stream is null and
                    // the resulting exception lands in the catch below.
                    using (Stream inputStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SharpZipLib.update.ini"))
                    {
                        //使用FileStream将数据流写入文件
                        using (FileStream fileStream = new FileStream(inipath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            //定义一个1K的缓冲流
                            Byte[] buffer =new Byte[1024];
                            int length ;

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
                // Returning here skips every assignment below, so all remaining fields keep their
                // defaults (null, 0, false).
                return;
            }

            //读取快递员可操作登录的站点
            try
            {
                // A failure here is only logged; the two NeedLoad values stay null and the other
                // settings still load.
                string configFilePath = Path.Combine(FileHelper.ApplicationRootPath, "NORRAREL.Framework.Client.CoreManager.exe.config");
                var setting=BaseSettings.Instance(configFilePath);
                NeedLoadStationId = setting.GetString("NeedLoadStationId");

                //读取快递员可操作登录的code
                NeedLoadUserCode = setting.GetString("NeedLoadUserCode");
            }
            catch (Exception ex)
            {
                Logger.WriteLog("读取配置文件发生错误：" + ex.Message);
            }

            // A missing key yields an empty string, not null.
            StationId = IniReadValue("setting", "StationId");
            DownloadUrl = IniReadValue("setting", "DownloadUrl");
            UnicomDownloadUrl = IniReadValue("setting", "UnicomDownloadUrl");
            AppPath = FileHelper.ApplicationRootPath;
            DownloadTimout = int.Parse(IniReadValue("setting", "DownloadTimout"));
            DownloadThread = int.Parse(IniReadValue("setting", "DownloadThread"));
            UpdateConfigFileName = IniReadValue("setting", "UpdateConfigFileName");
            TempPath = FileHelper.GetTempDirectoryPath();

            ProcessName = IniReadValue("setting", "ProcessName");
            AppName = IniReadValue("setting", "AppName");
            // bool.Parse accepts "True" or "False" in any letter case; anything else, including an
            // empty value, throws as the int fields do.
            SilentSetup = bool.Parse(IniReadValue("setting", "SilentSetup"));
            ShowDescription = bool.Parse(IniReadValue("setting", "ShowDescription"));
            Compress = bool.Parse(IniReadValue("setting", "Compress"));
            AuthSalt = IniReadValue("setting", "AuthSalt");
        }
        /// <summary>
        /// Writes to update.ini only; fields already loaded are not refreshed.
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
