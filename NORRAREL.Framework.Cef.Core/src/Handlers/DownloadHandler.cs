/*
 * The download handler of the browser forms: it hands a download's start and each change of its
 * state to the form, which shows and hides its progress and offers to open the finished file.
 */
using System;
using CefSharp;

namespace NORRAREL.Framework.Cef.Core.Handlers
{
    /// <summary>
    /// 浏览器下载处理
    /// </summary>
    public class DownloadHandler : IDownloadHandler
    {
        /// <summary>
        /// 下载开始前
        /// </summary>
        public event Action<IDownloadHandler, DownloadItem> OnBeforeDownloadFired;

        /// <summary>
        /// 下载状态变化（进行中、完成、取消）
        /// </summary>
        public event Action<IDownloadHandler, DownloadItem> OnDownloadUpdatedFired;
    }
}
