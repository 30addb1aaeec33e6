/*
 * Runs a main executable inside a new application domain with shadow copying, so the program's
 * files on disk can be replaced while it runs. The arguments are the exe path, the domain name, a
 * join timeout in milliseconds, and the data-slot name under which hosted code can fetch the
 * ManualResetEvent through AppDomain.GetData.
 */
using System;
using System.IO;
using System.Threading;

namespace NORRAREL.Framework.Client.Updater
{
    /// <summary>
    /// 应用程序外壳：在新的应用程序域中运行主程序（卷影复制，主程序文件可被更新替换），
    /// 以等待信号通知主程序已在域中启动，并等待其运行结束。
    /// 参数（见 ShellLoader）：主程序路径 启动标识 超时毫秒 等待信号名称
    /// </summary>
    static class AppLauncher
    {
        [STAThread]
        static void Main(string[] args)
        {
            string mainAppExePath = args[0];
            var signal = new ManualResetEvent(false);
            var setup = new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(mainAppExePath),
                ShadowCopyFiles = "true"
            };
            AppDomain domain = AppDomain.CreateDomain(args[1], null, setup);
            domain.SetData(args[3], signal);

            var thread = new Thread(() => domain.ExecuteAssembly(mainAppExePath)) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            // Blocks until code in the new domain sets the event, then waits at most args[2] ms
            // for the background thread before Main returns.
            signal.WaitOne();
            thread.Join(int.Parse(args[2]));
        }
    }
}
