/*
 * Ends processes by name and hands control back to the main application. StartProcessAndExit
 * starts Config.AppName from the application root, then terminates the updater whether or not that
 * file exists.
 */
using System;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace C5.Framework.Client.Updater
{
    public class ProcessHelper
    {
        public static void KillProcess(string processName)
        {
            Process[] processes = Process.GetProcesses();
            foreach (Process p in processes)              //循环遍历进程组
            {
                // Compared case-sensitively against names without the .exe extension, so
                // processName must match exactly.
                if (p.ProcessName == processName)         //判断进程名称
                {
                    p.Kill();                             //关闭进程
                    // Pauses one second for each process killed.
                    Thread.Sleep(1000);                   //线程睡眠1秒
                }
            }
        }


        public static void ProcessExit()
        {
            Environment.Exit(0);
        }


        public static void StartProcessAndExit()
        {
            //启动程序
            if (File.Exists(Path.Combine(FileHelper.ApplicationRootPath, Config.AppName)))
            {
                // The named auto-reset event is created before the start, so a signal from another
                // process on "CLIENT" can be seen; WaitOne returns on that signal or after one
                // second.
                EventWaitHandle temp = new EventWaitHandle(false, EventResetMode.AutoReset, "CLIENT");
                Process.Start(new ProcessStartInfo { FileName = Path.Combine(FileHelper.ApplicationRootPath, Config.AppName), WorkingDirectory = FileHelper.ApplicationRootPath });
                temp.WaitOne(1000);
                Thread.Sleep(1000);
                // Both branches end the updater with exit code 0.
                Environment.Exit(0);
            }
            else
            {
               MessageBox.Show("下载文件出现异常，请重启后更新：" + Config.AppName);
               Environment.Exit(0);
            }
        }
    }
}
