/*
 * Startup task that removes old files from the Logs folder under the application's base directory.
 * The constructor fixes the path, and Do deletes top-level files created before midnight seven
 * days ago, skipping any file it cannot delete.
 */
using System;
using System.IO;
using System.Linq;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 删除日志文件
    /// </summary>
    [TaskSort(3, typeof(DeleteLogsTask), TaskDesc = "清除本地日志")]
    public class DeleteLogsTask : InitTaskBase
    {
        private string logsPath = string.Empty;

        public DeleteLogsTask(FrmMainBase frmMainBase)
        {
            this.FrmMainBase = frmMainBase;

            logsPath = "Logs";
            var basePath = AppDomain.CurrentDomain.BaseDirectory;
            logsPath = Path.Combine(basePath, logsPath);
        }

        public override void Do()
        {
            // A missing folder ends the task silently, with no progress message.
            if (!Directory.Exists(logsPath))
            {
                return;
            }

            OnMessage("删除本地日志");

            DirectoryInfo dirInfo = new DirectoryInfo(logsPath);

            // The cutoff is midnight seven days back, so a file created at 23:59 eight days ago is
            // deleted while one created at 00:01 seven days ago is kept; subfolders are not
            // searched.
            var deleteList = dirInfo.GetFiles().Where(f => f.CreationTime < DateTime.Today.AddDays(-7)).ToList();
            deleteList.ForEach(f =>
            {
                // Each delete is wrapped separately, so a locked file is left in place and the
                // rest are still removed.
                try
                {
                    f.Delete();
                }
                catch { }
            });
        }


    }
}
