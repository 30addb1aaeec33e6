/*
 * Starts the updater through a ShellLoader whose callback checks that the configuration can be
 * read, installs handlers for UI-thread and app-domain exceptions, and then runs
 * DownloadConfirmForm. Setup failures are logged and shown in a message box. The two handlers
 * report any later exception with its message and stack trace.
 */
using System;
using System.Windows.Forms;
using C5.Framework.Client.Updater.AppLoading;
using System.Reflection;
using System.Threading;

namespace C5.Framework.Client.Updater
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                var shellLoader = new ShellLoader(new ShellStartInfo
                {
                    MainAppExePath = Assembly.GetExecutingAssembly().Location,
                    MainStartSign = "Garterex.Auto.Start",
                    Timeout = 2000
                });
                shellLoader.Start(args =>
                {
                    try
                    {
                        // Reading Config.AppName acts as a probe. If the configuration cannot be
                        // loaded, the exception is logged with its stack trace and the form is
                        // never started.
                        string appName = Config.AppName;
                    }
                    catch(Exception exp)
                    {
                        Logger.WriteLog(exp.Message);
                        Logger.WriteLog(exp.StackTrace);
                        MessageBox.Show("请确认Updater文件夹最下面是否存在 Client.Config.xml文件!");
                        return;
                    }
                    Application.ThreadException += new ThreadExceptionEventHandler(UIThreadException);
                    // These calls must come before Application.Run creates the form, because
                    // SetUnhandledExceptionMode throws once a window has been created on the
                    // thread.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new DownloadConfirmForm());
                }, null);
            }
            catch (Exception e)
            {
                Logger.WriteLog("在初始化过程中发生异常:" + e.Message);
                MessageBox.Show(e.Message);
            }
        }

        private static void UIThreadException(object sender, ThreadExceptionEventArgs t)
        {
            try
            {
                MessageBox.Show("在界面发生异常！错误为"+
                    t.Exception.Message + Environment.NewLine + t.Exception.StackTrace);
            }
            catch
            {

                MessageBox.Show("发生界面错误。");
            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // The cast throws when the thrown object is not an Exception, and the catch below
                // then shows the generic message.
                Exception ex = (Exception)e.ExceptionObject;
                MessageBox.Show("在应用程序发生错误！错误为" +
                    ex.Message + Environment.NewLine + ex.StackTrace);
            }
            catch
            {
                MessageBox.Show("应用程序发生错误");
            }
        }

    }
}
