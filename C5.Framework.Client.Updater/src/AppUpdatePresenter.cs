/*
 * Drives a client update: it downloads the server's update config into TempPath, reads the local
 * one from AppPath, and compares them by file MD5 and description key. It then downloads the
 * changed files through a Downloader and finally kills the running program and copies TempPath
 * over AppPath. Each step records failure in a shared AppUpdateScope instead of throwing; the UI
 * path shows a retry dialog, while the public IsNeedUpdate turns the flag into an exception.
 * Download must run before Copy, because Copy uses the AppUpdateScope property and the downloader
 * that Download fills in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Configuration;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Net;

namespace C5.Framework.Client.Updater
{
    public class AppUpdatePresenter
    {
        /// <summary>
        /// Created anew by each OnDownload call and kept afterwards, so the failure handler can
        /// read FailFiles and CreateUpdateXml can read TotalSuccessFiles. It is null until
        /// OnDownload has run.
        /// </summary>
        private Downloader downloader;
 
        /// <summary>
        /// 消息框事件
        /// </summary>
        public event Action<string> UpdateMessageEvents;

        /// <summary>
        /// 下载完成事件
        /// </summary>
        public event Action<bool> DownloadCompletedEvent;

        /// <summary>
        /// 获取版本号
        /// </summary>
        public event Action<int, List<VersionDescriptionInfo>, List<DownloadFileInfo>> GetVersionComplete;

        /// <summary>
        /// Relays each per-file result from the downloader: a success flag and the file path.
        /// </summary>
        public event Action<bool, string> DownloadChangeEvent;
        /// <summary>
        /// Raised with the number of failed files just before the downloader starts another pass
        /// over them.
        /// </summary>
        public event Action<int> ReDownload;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUpdateMessage(string message)
        {
            // With no subscriber the message is silently dropped.
            if (this.UpdateMessageEvents != null)
            {
                this.UpdateMessageEvents(message);
            }
        }
       /// <summary>
        /// 更新信息
        /// </summary>
        public AppUpdateScope AppUpdateScope { get; set; }
        
        /// <summary>
        /// Reads the update config from AppPath. When the file is absent, it uses an empty file
        /// list and an empty description list. In that case the highest local key is 0, so every
        /// online description with a positive key is treated as new.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetLocalVersion(AppUpdateScope appUpdateScope)
        {
            UpdateInfo localVersion = null;
            if (File.Exists(Path.Combine(Config.AppPath, Config.UpdateConfigFileName)))
            {
                try
                {
                    localVersion = VersionHelper.Deserialize<UpdateInfo>(Path.Combine(Config.AppPath, Config.UpdateConfigFileName));
                }
                catch (Exception ex)
                {
                    string error = "服务端配置文件解析错误，请检测服务端配置文件！" + ex.Message;
                    Logger.WriteLog(error + ex.StackTrace);
                    // The message names the server file even though this parse is of the local
                    // copy; LocalVersion is then set to null below.
                    appUpdateScope.Error = true; 
                    appUpdateScope.ErrorMessage = error;
                }
            }
            else
            {
                localVersion = new UpdateInfo()
                {
                    Files = new List<DownloadFileInfo>(),
                    Descriptions = new List<VersionDescriptionInfo>()
                };
            }
            appUpdateScope.LocalVersion = localVersion;
        }

        /// <summary>
        /// Downloads the server config into TempPath and parses it there. A download failure
        /// returns early and leaves OnlineVersion unset, while a parse failure still assigns null.
        /// In both cases Error is set, so CompareVersion is never reached with a missing online
        /// version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetOnlineVersion(AppUpdateScope appUpdateScope)
        {
            try
            {
                Logger.WriteLog("临时路径：" + Config.TempPath);
                DownloadHelper.DownloadHttpFile(Config.UpdateConfigFileName, Config.DownloadUrl, Config.TempPath,  Config.DownloadTimout);
            }
            catch (Exception ex)
            {
                string error = "下载服务端配置文件时出现异常！原因：" + ex.Message;
                Logger.WriteLog(error + ex.StackTrace);

                // A timeout is recognised only when the exception message equals the enum name
                // "Timeout". The raw message is then replaced by a retry hint carrying a code
                // built from the current time.
                if (ex.Message == WebExceptionStatus.Timeout.ToString())
                {
                    error = "连接服务器出现超时错误，请再次重试！" + " ErrorCode:" + DateTime.Now.ToString("yyyyMMddHHss");
                }
                appUpdateScope.Error = true;
                appUpdateScope.ErrorMessage = error;
                return;
            }

            UpdateInfo onlineVersion = null;
            try
            {
                onlineVersion = VersionHelper.Deserialize<UpdateInfo>(Path.Combine(Config.TempPath, Config.UpdateConfigFileName));
            }
            catch (Exception ex)
            {
                string error = "服务端配置文件解析错误，请检测服务端配置文件！" + ex.Message;
                Logger.WriteLog(error + ex.StackTrace);
                appUpdateScope.Error = true;
                appUpdateScope.ErrorMessage = error;
            }
            appUpdateScope.OnlineVersion = onlineVersion;
          
        }

        /// <summary>
        /// Builds ExcuteVersion: an online file is put in it when it is missing on disk or its MD5
        /// differs from the listed Hashcode; otherwise it goes into NoNeedUpdateFile. Descriptions
        /// are kept only when their key is above the highest local key. Any exception, including a
        /// null list or a path outside the folders, becomes Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CompareVersion(AppUpdateScope appUpdateScope)
        {
            try
            {
                appUpdateScope.ExcuteVersion = new UpdateInfo();
                appUpdateScope.NoNeedUpdateFile = new List<DownloadFileInfo>();
                IDictionary<string, DownloadFileInfo> targetDictionary = new Dictionary<string, DownloadFileInfo>();
                foreach (var file in appUpdateScope.LocalVersion.Files)
                {
                    // Dictionary.Add throws on a duplicate Path in the local list, which ends the
                    // whole compare with Error set.
                    targetDictionary.Add(file.Path, file);
                }


                var needUpdateFiles = new List<DownloadFileInfo>();
                foreach (var file in appUpdateScope.OnlineVersion.Files)
                {
                    // Every server path must resolve inside both AppPath and TempPath; a path such
                    // as ..\x.dll escapes both and aborts the compare before any later file is
                    // examined.
                    if (!IsInsideFolder(Config.AppPath, file.Path) || !IsInsideFolder(Config.TempPath, file.Path))
                    {
                        throw new Exception("文件路径超出升级目录：" + file.Path);
                    }
                    FileInfo fileInfo = FileHelper.GetFileInfo(file.Path);
                    if (!fileInfo.Exists)
                    {
                        needUpdateFiles.Add(file);
                        continue;
                    }
                    string md5Str = FileHelper.MD5GenerateHash(fileInfo.FullName);

                    // This is ordinal string equality, so any difference in case or text format
                    // between the computed hash and Hashcode also marks the file for download.
                    if (md5Str != file.Hashcode)
                    {
                        needUpdateFiles.Add(file);
                        continue;
                    }

                    appUpdateScope.NoNeedUpdateFile.Add(file);
                }

                appUpdateScope.ExcuteVersion.Files = needUpdateFiles;

                // This finds the highest local description key, or 0 when there is none. For
                // example, local keys 3 and 5 give 5, and online keys 4, 6 and 7 then yield only 6
                // and 7.
                int key = 0;
                foreach (var ver in appUpdateScope.LocalVersion.Descriptions)
                {
                    if (ver.Key > key)
                    {
                        key = ver.Key;
                    }
                }

                var needDescriptions = new List<VersionDescriptionInfo>();
                foreach (var ver in appUpdateScope.OnlineVersion.Descriptions)
                {
                    if (ver.Key > key)
                    {
                        needDescriptions.Add(ver);
                    }
                }

                appUpdateScope.ExcuteVersion.Descriptions = needDescriptions;
            }
            catch (Exception ex)
            {
                string error = "比较文件信息时出现错误异常：" + ex.Message;
                Logger.WriteLog(error + ex.StackTrace);
                appUpdateScope.Error = true;
                appUpdateScope.ErrorMessage = error;
            }
            
        }

        /// <summary>
        /// Resolves the combined path and requires it to start with the root plus a trailing
        /// separator, so C:\app2\x is not taken to be inside C:\app. The comparison ignores case.
        /// An empty base means the current directory, and an absolute relativePath replaces the
        /// root in Path.Combine, so it passes only if it lies under the root.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string relativePath)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(root, relativePath));
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Retry clears Error and reruns the whole OnGetVersion, which builds a fresh scope. Each
        /// retry nests one more call on the stack. Any other answer exits through ProcessHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReTry(AppUpdateScope appUpdateScope)
        {
            FrmError dialog = new FrmError();
            dialog.ErrorMsg = appUpdateScope.ErrorMessage;
            if (dialog.ShowDialog() == DialogResult.Retry)
            {
                Logger.WriteLog("重试操作：");
                appUpdateScope.Error = false;
                OnGetVersion();
            }
            else
            {
                Logger.WriteLog("退出应用程序！");
                ProcessHelper.StartProcessAndExit();
            }
        }

        /// <summary>
        /// Runs the same online, local and compare sequence as OnGetVersion, but without UI. It
        /// uses a local scope, so the AppUpdateScope property is left unchanged. Each failed step
        /// throws its message instead of offering a retry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsNeedUpdate()
        {
            if (!File.Exists(Path.Combine(FileHelper.ApplicationRootPath, "Config.xml")))
            {
                throw new FileNotFoundException("请拷贝更新所需文件!");
            }

            try
            {
                // The property is read only to surface a configuration error. The original
                // exception is dropped and replaced by ConfigurationErrorsException.
                string applicationDirectory = Config.AppPath;
            }
            catch
            {
                throw new ConfigurationErrorsException("请配置 AppPath 节点信息!");
            }
          

            AppUpdateScope appUpdateScope = new AppUpdateScope();
            GetOnlineVersion(appUpdateScope);

            if (appUpdateScope.Error)
            {
                throw new Exception( appUpdateScope.ErrorMessage);
            }

            GetLocalVersion(appUpdateScope);
            if (appUpdateScope.Error)
            {
                throw new Exception(appUpdateScope.ErrorMessage);
            }

            CompareVersion(appUpdateScope);
            if (appUpdateScope.Error)
            {
                throw new Exception(appUpdateScope.ErrorMessage);
            }
            Logger.WriteLog("比较版本信息完成，确定是否要进行更新操作！");
            return IsNeedUpdate(appUpdateScope);
        }
       
        /// <summary>
        /// The UI path: a missing Config.xml or an AppPath error shows a message box and exits.
        /// Otherwise it fills this.AppUpdateScope, then either raises GetVersionComplete with the
        /// file count, new descriptions and files, or exits when nothing needs updating.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGetVersion()
        {
            Logger.DeleteLog();
                if (!File.Exists(Path.Combine(FileHelper.ApplicationRootPath, "Config.xml")))
                {
                    if (MessageBox.Show("请拷贝更新所需文件!", "确认", MessageBoxButtons.OK, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        Logger.WriteLog("请拷贝更新程序所需文件Config.xml!");
                        ProcessHelper.StartProcessAndExit();
                        return;
                    }
                }
                else
                {
                    try
                    {
                        string applicationDirectory = Config.AppPath;
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteLog("请配置升级位置路径 AppPath 节点信息:" + ex.Message);
                        if (MessageBox.Show("请配置升级位置路径 AppPath 节点信息:" + ex.Message, "确认", MessageBoxButtons.OK, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            Logger.WriteLog("请配置升级位置路径 AppPath 节点信息!");
                            ProcessHelper.StartProcessAndExit();
                            return;
                        }
                    }
                }

                OnUpdateMessage("正在与服务器连接，检测是否有最新版本信息！");
                Logger.WriteLog("与服务器建立连接!");

                // Each run, retries included, replaces the previous scope, so OnDownload and
                // OnCopy later see the latest result.
                this.AppUpdateScope = new AppUpdateScope();
                GetOnlineVersion(this.AppUpdateScope);
                if (this.AppUpdateScope.Error)
                {
                    ReTry(this.AppUpdateScope);
                    return;
                }
                Logger.WriteLog("获取服务器配置信息完成！");

                Logger.WriteLog("获取本地版本信息!");
                GetLocalVersion(this.AppUpdateScope);
                if (this.AppUpdateScope.Error)
                {
                    ReTry(this.AppUpdateScope);
                    return;
                }
                Logger.WriteLog("获取本地版本信息完成！");

                Logger.WriteLog("比较升级信息!");
                CompareVersion(this.AppUpdateScope);
                if (this.AppUpdateScope.Error)
                {
                    ReTry(this.AppUpdateScope);
                    return;
                }
                Logger.WriteLog("比较版本信息完成，确定是否要进行更新操作！");
                // Only a non-empty file list triggers an update; new descriptions alone lead to
                // the exit branch.
                if (IsNeedUpdate(this.AppUpdateScope))
                {
                    if (GetVersionComplete != null)
                        GetVersionComplete(this.AppUpdateScope.ExcuteVersion.Files.Count, this.AppUpdateScope.ExcuteVersion.Descriptions, this.AppUpdateScope.ExcuteVersion.Files);
                }
                else
                {
                    Logger.WriteLog("不需要更新！");
                    ProcessHelper.StartProcessAndExit();
                }
        }

        /// <summary>
        /// Runs on the thread started by Download. It gives the files to download and the scope to
        /// a new Downloader, subscribes to its two events and starts it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDownload()
        {
            Logger.WriteLog("下载进程开始！");
            downloader = new Downloader()
            {
                DownloadFiles = this.AppUpdateScope.ExcuteVersion.Files,
                AppUpdateScope = this.AppUpdateScope
            };
            downloader.DownloadCompleteEventHandler += new Action<bool,AppUpdateScope>(downloader_DownloadCompleteEventHandler);
            downloader.MessageEventHandler += new Action<bool, string>(downloader_MessageEventHandler);

            downloader.CreateDownloadThreadAndStart();
        }

        /// <summary>
        /// On success it raises DownloadCompletedEvent(true). On failure it lists FailFiles and
        /// offers Retry, which reuses the same downloader with only those files, so this handler
        /// runs again after that pass. Any other answer raises DownloadCompletedEvent(false).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void downloader_DownloadCompleteEventHandler(bool success, AppUpdateScope appUpdateScope)
        {
            if (success)
            {
                if (this.DownloadCompletedEvent != null)
                {
                    this.DownloadCompletedEvent(success);
                }
            }
            else
            {
                FrmError dialog = new FrmError();
                  System.Text.StringBuilder sb = new System.Text.StringBuilder();
                  sb.AppendLine("有以下文件未能成功下载:");
                  foreach (var file in  downloader.FailFiles)
                  {
                      sb.AppendLine(file.Path); 
                  }
                dialog.ErrorMsg = sb.ToString();
                if (dialog.ShowDialog() ==DialogResult.Retry)
                {
                     if (ReDownload != null)
                     {
                         ReDownload(downloader.FailFiles.Count);
                     }
                     // Narrows the next pass to the files that failed.
                     downloader.DownloadFiles = downloader.FailFiles;
                     downloader.CreateDownloadThreadAndStart();
                }
                else
                {
                    DownloadCompletedEvent(success);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Copy()
        {

            // A new thread is foreground by default, so it keeps the process alive until the copy
            // ends. Its dialogs run on this thread, not on the caller's.
            Thread thread = new Thread(OnCopy);
            thread.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Download()
        {
            // A StationId of "Updater" exits at once without checking versions.
            if (Config.StationId == "Updater")
            {
                ProcessHelper.StartProcessAndExit();
                return;
            }
            // Runs synchronously on the caller's thread, so it may show dialogs or exit before the
            // download thread below is started.
            OnGetVersion();
            Thread thread = new Thread(OnDownload);
            thread.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetVersion()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCopy()
        {
            CopyDeleteEdit(this.AppUpdateScope); 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void downloader_MessageEventHandler(bool success, string filePath)
        {
            if (this.DownloadChangeEvent != null)
                DownloadChangeEvent(success, filePath);
        }

        /// <summary>
        /// True only when at least one file is due for download.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsNeedUpdate(AppUpdateScope appUpdateScope)
        {
            if (appUpdateScope.ExcuteVersion != null && appUpdateScope.ExcuteVersion.Files != null && appUpdateScope.ExcuteVersion.Files.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Kills the program, makes sure the files to replace are free, copies TempPath over
        /// AppPath, then exits through ProcessHelper. A failure in either step goes to ReTryCopy,
        /// which restarts from the kill step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyDeleteEdit(AppUpdateScope appUpdateScope)
        {
            Logger.WriteLog("开始复制文件！");
          
            KillProcess(appUpdateScope);
            if (appUpdateScope.Error)
            {
                ReTryCopy(appUpdateScope);
                return;
            }

            Logger.WriteLog("关闭进程完成！");
          
            Logger.WriteLog("开始拷贝临时目录下的文件到运行目录下！");
            Copy(appUpdateScope);
            if (appUpdateScope.Error)
            {
                ReTryCopy(appUpdateScope);
                return;
            }
          
            Logger.WriteLog("拷贝完成！");
          

            Logger.WriteLog("关闭升级程序！");
            if (appUpdateScope.DownlaodSuccess)
            {
                ProcessHelper.StartProcessAndExit();
            }
            else
            {
                ProcessHelper.StartProcessAndExit();
            }
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReTryCopy(AppUpdateScope appUpdateScope)
        {
            FrmError dialog = new FrmError();
            dialog.ErrorMsg = appUpdateScope.ErrorMessage;
            if (dialog.ShowDialog() == DialogResult.Retry)
            {
                Logger.WriteLog("重试操作：");
                appUpdateScope.Error = false;

                // Retry reruns everything from KillProcess, nesting one more call on the stack
                // each time.
                CopyDeleteEdit(appUpdateScope);
            }
            else
            {
                Logger.WriteLog("退出应用程序！");
                ProcessHelper.StartProcessAndExit();
            }
        }

        /// <summary>
        /// After killing Config.ProcessName, it checks only the files due for update for locks. The
        /// first locked file sets Error and stops the loop, so the message names just that one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KillProcess(AppUpdateScope appUpdateScope)
        {
            try
            {
                ProcessHelper.KillProcess(Config.ProcessName);
                foreach (var file in appUpdateScope.ExcuteVersion.Files)
                {
                    if (FileHelper.FileOccupy(Path.Combine(Config.AppPath, file.Path)))
                    {
                        string message = "文件被占用，请检查该程序是否有进程运行！" + file.Path ;
                        Logger.WriteLog(message);
                        appUpdateScope.Error = true;
                        appUpdateScope.ErrorMessage = message;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "关闭进程时出现异常：" + ex.Message;
                Logger.WriteLog(message + ex.StackTrace);
                appUpdateScope.Error = true;
                appUpdateScope.ErrorMessage = message;
            }
        }
       
        /// <summary>
        /// First copies all of TempPath over AppPath with overwrite, and a failure there returns
        /// before the config step. After that, the config in AppPath is either replaced by the
        /// downloaded server copy or rebuilt by CreateUpdateXml.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Copy(AppUpdateScope appUpdateScope)
        {

            try
            {
                FileHelper.DeepCopy(Config.TempPath, Config.AppPath, true);
            }
            catch (Exception ex)
            {
                string error = "复制文件时出现异常：" + ex.Message;
                Logger.WriteLog(error + ex.StackTrace);
                appUpdateScope.Error = true;
                appUpdateScope.ErrorMessage = error;
                return;
            }

            try
            {
               
                if (appUpdateScope.DownlaodSuccess)
                {
                    FileHelper.Copy(Path.Combine(Config.TempPath, Config.UpdateConfigFileName), Path.Combine(Config.AppPath, Config.UpdateConfigFileName), true);
                }
                else
                {
                    CreateUpdateXml();
                }
            }
            catch (Exception ex)
            {
                string error = "拷贝配置文件时出错" + ex.Message;
                Logger.WriteLog(error + ex.StackTrace);
                appUpdateScope.Error = true;
                appUpdateScope.ErrorMessage = error;
            }
        }

        /// <summary>
        /// Writes a local config that lists the successfully downloaded files first, then the
        /// unchanged ones. Entries are deduplicated by Path, so when both lists hold a path the
        /// downloaded entry wins. Files that failed to download are left out of the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateUpdateXml()
        {
            System.Collections.Hashtable addedPaths = new System.Collections.Hashtable();
            UpdateInfo updateInfo = new UpdateInfo();
            updateInfo.Files = new List<DownloadFileInfo>();
            updateInfo.Version = "0.0.0";
            foreach (var file in downloader.TotalSuccessFiles)
            {
                if (!addedPaths.ContainsKey(file.Path))
                {
                    updateInfo.Files.Add(file);
                    addedPaths.Add(file.Path,file.Path);
                }
            }

            foreach (var file in this.AppUpdateScope.NoNeedUpdateFile)
            {
                if (!addedPaths.ContainsKey(file.Path))
                {
                    updateInfo.Files.Add(file);
                    addedPaths.Add(file.Path, file.Path);
                }
            }

            VersionHelper.Serialiaze<UpdateInfo>(Path.Combine(Config.AppPath, Config.UpdateConfigFileName), updateInfo);
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of input with MD5 and returns the 16-byte digest as 24 Base64
        /// characters (with padding), not as hex. A null input throws from GetBytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncryptMd5Utf8(string input)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider mD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
            byte[] hashResult = mD5.ComputeHash(inputBytes);
            return Convert.ToBase64String(hashResult);
        }
    }
}
