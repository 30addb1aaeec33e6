/*
 * Writes an updater executable, held as a resource embedded in this assembly, into the UpdateData
 * folder under the application's base directory. It then starts that file as a separate process.
 * The public method always writes the file first and then launches it, and it does not wait for
 * the updater to exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ServiceModel.Channels;

namespace C5.Framework.Client.Updater
{
    /// <summary>
    /// 更新加载器。
    /// </summary>
    public class UpdateLoader
    {
        private readonly string _mainAppExePath;

        public UpdateLoader()
        {
            // Keeps the base directory as an absolute path, which usually ends in a separator.
            _mainAppExePath = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// 释放更新程序的文件
        /// </summary>
        public void ReleaseAndRunUpdater()
        {
            string updateExePath = ReleaseUpdateExe();
            // With UseShellExecute set to false, the file is started directly as an executable
            // rather than through the shell.
            var updater = new Process
            {
                StartInfo =
                {
                    FileName = updateExePath,
                    UseShellExecute = false
                }
            };
            updater.Start();
        }

        /// <summary>
        /// 释放更新程序
        /// </summary>
        private string ReleaseUpdateExe()
        {
            Assembly updateLoaderAssembly = Assembly.GetExecutingAssembly();
            // GetDirectoryName on a path ending in a separator drops only that separator, so
            // C:\App\ becomes C:\App and the target is C:\App\UpdateData\Update.exe. The
            // UpdateData folder must already exist, or FileStream throws.
            string releaseUpdaterPath = Path.Combine(Path.GetDirectoryName(_mainAppExePath), "UpdateData\\Update.exe");
            using (Stream updaterStream = updateLoaderAssembly.GetManifestResourceStream("C5.Framework.Client.Updater.Resource.Update.exe"))
            {
                // FileMode.Create overwrites any earlier copy, and the resource is copied in
                // 1024-byte chunks until Read returns 0.
                using (var updaterFileSream = new FileStream(releaseUpdaterPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    var buffer = new byte[1024];
                    int count;
                    while ((count = updaterStream.Read(buffer, 0, 1024)) > 0)
                    {
                        updaterFileSream.Write(buffer, 0, count);
                    }
                    updaterFileSream.Close();
                    updaterStream.Close();
                }
            }
            return releaseUpdaterPath;
        }
    }
}
