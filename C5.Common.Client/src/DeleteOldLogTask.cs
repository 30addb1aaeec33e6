/*
 * A startup task that runs LocalLogManager's DeleteOldLog and then DeleteLargeLog, reporting
 * progress through OnMessage. Any exception goes to CommonUI.HandleUIException, followed by a
 * failure message.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Common.Client
{
    public class DeleteOldLogTask : InitTaskBase
    {
         public override void Do()
         {
             OnMessage("正在删除本地过期日志");

             try
             {
                 var logManager = new LocalLogManager();

                 logManager.DeleteOldLog();

                 logManager.DeleteLargeLog();
                 OnMessage("删除本地过期日志完成");
             }
             catch (Exception ex)
             {
                 CommonUI.HandleUIException(ex);
                 OnMessage("删除本地过期日志失败");
             }

         } 

     }
}
