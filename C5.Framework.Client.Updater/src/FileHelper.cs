/*
 * Static file utilities shared by the updater: the application root path, copying and deleting
 * files and folder trees, an open-for-write check, a new temp folder per call, a managed INI
 * reader and an MD5 file hash. Config, ConfigLocal, Logger and ProcessHelper build their paths
 * from ApplicationRootPath. DeepCopy reads Config, so calling it loads Config if it is not loaded
 * yet.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;

namespace C5.Framework.Client.Updater
{
    public class FileHelper
    {
        //method definition
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        //constant variable
        public const int OF_READWRITE = 2;
        /// <summary>
        /// Opening without denying sharing means the check itself does not lock out other
        /// processes.
        /// </summary>
        public const int OF_SHARE_DENY_NONE = 0x40;
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        /// <summary>
        /// Defaults to the AppDomain base directory; classes that read it in static constructors
        /// keep the value they saw first, even if the setter changes it later.
        /// </summary>
        private static string applicationRootPath = AppDomain.CurrentDomain.BaseDirectory;


        public static string ApplicationRootPath
        {
            get { return applicationRootPath; }
            set { applicationRootPath = value; }
        }


        /// <summary>
        /// determine whether the file is occupied .
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>true if the file cannot be opened for read/write, otherwise false</returns>
        public static bool FileOccupy(string filePath)
        {
            // Any failure to open, such as a missing file or lack of permission, returns
            // HFILE_ERROR and so reports the file as occupied.
            IntPtr vHandle = _lopen(filePath, OF_READWRITE | OF_SHARE_DENY_NONE);
            if (vHandle == HFILE_ERROR)
            {
                return true;
            }
            // The handle is closed at once so the check does not itself hold the file.
            CloseHandle(vHandle);
            return false;
        }

        /// <summary>
        /// 复制目录下所有文件
        /// </summary>
        /// <param name="sourceDirectory"></param>
        /// <param name="destinationDirectory"></param>
        /// <param name="overwrite"></param>
        public static void DeepCopy(string sourceDirectory, string destinationDirectory, bool overwrite)
        {
            if (!Directory.Exists(destinationDirectory))
            {
                Directory.CreateDirectory(destinationDirectory);
            }

            foreach (string sourceFile in Directory.GetFiles(sourceDirectory))
            {
                // Skips only the update config file inside Config.TempPath; full paths are
                // compared ignoring case, so relative or differently cased names still match.
                if (!Path.GetFullPath(sourceFile).Equals(Path.GetFullPath(Path.Combine(Config.TempPath, Config.UpdateConfigFileName)), StringComparison.OrdinalIgnoreCase))
                {
                    File.Copy(sourceFile, Path.Combine(destinationDirectory, Path.GetFileName(sourceFile)), overwrite);
                }
            }

            foreach (string sourceSubDirectory in Directory.GetDirectories(sourceDirectory))
            {
                // Recurses with the same overwrite flag, recreating each subfolder under the
                // destination.
                DeepCopy(sourceSubDirectory, Path.Combine(destinationDirectory, Path.GetFileName(sourceSubDirectory)), overwrite);
            }
        }

        public static void Copy(string sourceFile, string destinationFile, bool overwrite)
        {
            File.Copy(sourceFile, destinationFile, overwrite);
        }

        public static void DeleteFile(string filePath)
        {
            File.Delete(filePath);
        }


        public static string GetTempDirectoryPath()
        {
            // Each call gets a new GUID, so it returns a new folder every time; nothing here
            // deletes it.
            string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            return tempPath;
        }


        public static FileInfo GetFileInfo(string fileName)
        {
            return new FileInfo(Path.Combine(applicationRootPath, fileName));
        }


        /// <summary>
        /// 读取ini配置值（kernel32 GetPrivateProfileString 的托管实现：节与键不区分大小写，未找到返回""）
        /// </summary>
        public static string IniReadValue(string filePath, string section, string key)
        {
            string current = null;
            // A missing file is treated as having no lines, so the result is "".
            foreach (string raw in File.Exists(filePath) ? File.ReadAllLines(filePath) : new string[0])
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                // A header line sets the current section; key lines before any header have a null
                // section and never match. With "[Setting]" followed by " DownloadThread = 4 ",
                // section "setting" and key "downloadthread" give "4", and the first matching line
                // wins.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                }
                else if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                         && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // Takes everything after the first '=', so "a=b=c" gives "b=c" for key a.
                    return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }

        public static string MD5GenerateHash(string fileName)
        {
            try
            {
                using (FileStream file = File.OpenRead(fileName))
                {
                    MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                    byte[] retVal = md5.ComputeHash(file);
                    file.Close();

                    // The 16-byte hash becomes 32 uppercase hex digits; any failure yields "".
                    return BitConverter.ToString(retVal).Replace("-", "");
                }
            }
            catch (Exception e)
            {
                Logger.WriteLog("MD5GenerateHash：" + e.StackTrace);
                return "";
            }
        }
    }
}
