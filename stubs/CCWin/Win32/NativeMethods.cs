// Stand-in for CCWin: the user32 helpers of CCWin.Win32. AnimateWindow shows (or, with AW_HIDE, hides) the
// window at once, in managed code, as there is no user32 here to animate it.
using System;
using System.Windows.Forms;

namespace CCWin.Win32
{
    public static class NativeMethods
    {
        private const int AW_HIDE = 0x10000;

        public static bool AnimateWindow(IntPtr hwnd, int time, int flags)
        {
            Control control = Control.FromHandle(hwnd);
            if (control == null)
            {
                return false;
            }
            control.Visible = (flags & AW_HIDE) == 0;
            return true;
        }
    }
}
