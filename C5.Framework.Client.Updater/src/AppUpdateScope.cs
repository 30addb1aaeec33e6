/*
 * Carries one update run's state between the presenter's steps. Each step sets Error and
 * ErrorMessage instead of throwing, and the caller checks Error before going on.
 */
using System.Collections.Generic;

namespace C5.Framework.Client.Updater
{
    /// <summary>
    /// 一次更新的范围：本地版本、服务端版本、需要执行的版本及错误状态
    /// </summary>
    public class AppUpdateScope
    {
        public bool Error { get; set; }

        public string ErrorMessage { get; set; }

        public UpdateInfo LocalVersion { get; set; }

        public UpdateInfo OnlineVersion { get; set; }

        /// <summary>
        /// 需要下载的文件及版本描述
        /// </summary>
        public UpdateInfo ExcuteVersion { get; set; }

        /// <summary>
        /// 无需更新的文件
        /// </summary>
        public List<DownloadFileInfo> NoNeedUpdateFile { get; set; }

        /// <summary>
        /// When true, the copy step takes the downloaded server config; when false, it writes a new
        /// config from the downloaded and unchanged files.
        /// </summary>
        public bool DownlaodSuccess { get; set; }
    }
}
