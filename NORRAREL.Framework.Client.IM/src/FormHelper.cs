/*
 * Flashes a window's taskbar button through the user32 FlashWindow call. It acts only when flash
 * is true and the form lacks focus.
 */
using System;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.IM
{
    public static class FormHelper
    {
        /// <summary>
        /// 提醒聊天窗口有新消息：窗口不在前台时在任务栏闪烁（Windows），否则不做什么
        /// </summary>
        public static void FlashChatWindow(Form form, bool flash)
        {
            if (!flash || form.ContainsFocus)
            {
                return;
            }
            try
            {
                // Reading Handle creates the window handle if it does not exist yet. With invert
                // set to true, the window flashes once per call.
                FlashWindow(form.Handle, true);
            }
            catch (Exception)
            {
                // 非 Windows 平台没有 user32
            }
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool FlashWindow(IntPtr hwnd, bool invert);
    }
}
