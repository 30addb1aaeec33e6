/*
 * Downloads base data in one pass through a BasicDataManager and relays each of its
 * DownloadChanged messages through the task's OnMessage. Do hands any exception from the download
 * to Logger.Write and swallows it, so the task returns normally even when the download fails.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 从服务器下载基础资料任务
    /// </summary>
    public class DownloadBasicTask : InitTaskBase
    {
        private readonly BasicDataManager basicDataManage;
        public DownloadBasicTask()
        {
            basicDataManage = new BasicDataManager();
            // The handler is attached once, in the constructor, so every Do call reuses the same
            // manager and subscription.
            basicDataManage.DownloadChanged+=new BasicDataManager.DownloadChangeEventHandler(basicDataManage_DownloadChanged);
        }

        void basicDataManage_DownloadChanged(string message)
        {
            this.OnMessage(message);
        }

        /// <summary>
        /// 执行任务
        /// </summary>
        public override void Do()
        {
            this.OnMessage("正从服务器下载基础资料文件...");
            try
            {
                basicDataManage.DownloadAllByOneVersionRequestNoInThread();
            }
            catch (Exception ex)
            {
                Logger.Write("执行下载基础资料失败，已忽略" + ex);
            }
        }

       
    }
}
