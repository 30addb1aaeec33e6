/*
 * Logs an exception to the local log under the policy name, then acts by policy: Throw rethrows it
 * with its original stack trace, the five user-facing policies show a warning box, and every other
 * policy only logs.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 统一异常处理：记录日志；界面策略在有窗体打开时提示用户；Throw 策略重新抛出
    /// </summary>
    public static class ExceptionHelper
    {
        public static void HandleException(Exception ex)
        {
            // None only logs, so this overload never shows a box or rethrows.
            HandleException(ex, PolicyEmnu.None);
        }

        public static void HandleException(Exception ex, string message)
        {
            // The log keeps both message and exception under the UIPolicy category, but the user
            // sees only the custom message, not the exception text.
            Logger.Write(message + ex, PolicyEmnu.UIPolicy.ToString());
            Show(message);
        }

        public static void HandleException(Exception ex, PolicyEmnu policy)
        {
            Logger.Write(ex, policy.ToString());
            switch (policy)
            {
                case PolicyEmnu.Throw:
                    // ExceptionDispatchInfo keeps the original stack trace; the break after it is
                    // never reached.
                    ExceptionDispatchInfo.Capture(ex).Throw();
                    break;
                case PolicyEmnu.UIPolicy:
                case PolicyEmnu.PresentationPolicy:
                case PolicyEmnu.UIBLL:
                case PolicyEmnu.MidAndUI:
                case PolicyEmnu.WarningLevel:
                    Show(ex.Message);
                    break;
            }
        }

        private static void Show(string message)
        {
            // 只在界面已打开时提示，后台任务与无界面运行只记日志
            if (Application.OpenForms.Count > 0)
            {
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
