/*
 * Rounds a form's corners by building a rounded-rectangle region one pixel larger than the form
 * and assigning it as the window's region.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    public static class RenderHelper
    {
        /// <summary>
        /// 设置窗体圆角
        /// </summary>
        /// <param name="form"></param>
        /// <param name="rgnRadius"></param>
        public static void SetFormRoundRectRgn(Form form, int rgnRadius)
        {
            int hRgn = 0;
            hRgn = Win32.CreateRoundRectRgn(0, 0, form.Width + 1, form.Height + 1, rgnRadius, rgnRadius);
            if (!Convert.ToBoolean(Win32.SetWindowRgn(form.Handle, hRgn, true)))
            {
                // The region is deleted here only when the assignment fails; once it is assigned,
                // the window keeps it.
                Win32.DeleteObject(hRgn);
            }
        }
    }
}
