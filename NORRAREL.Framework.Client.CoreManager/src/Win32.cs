/*
 * The Windows calls that the main window and its pop-ups make (foreground window, restore,
 * rounded window region). On Windows they go to user32/gdi32; elsewhere (Mono) the same answers
 * come from WinForms itself: the foreground window is the active form of this program, restoring
 * and activating act on that form, and a window region is the rounded rectangle set as the form's
 * Region.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 窗口常量
    /// </summary>
    public static class NativeConstants
    {
        /// <summary>
        /// The Win32 restore command; ShowWindow compares against it when running off Windows.
        /// </summary>
        public const int SW_RESTORE = 9;
    }

    /// <summary>
    /// Windows API
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// Decided once when the type loads; any platform other than Win32NT takes the WinForms
        /// branches below.
        /// </summary>
        private static readonly bool isWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr NativeGetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "IsIconic")]
        private static extern bool NativeIsIconic(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool NativeShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        private static extern void NativeKeybdEvent(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        [DllImport("gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern int NativeCreateRoundRectRgn(int x1, int y1, int x2, int y2, int cx, int cy);

        [DllImport("user32.dll", EntryPoint = "SetWindowRgn")]
        private static extern int NativeSetWindowRgn(IntPtr hWnd, int hRgn, bool bRedraw);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool NativeDeleteObject(int hObject);

        /// <summary>
        /// Regions made by CreateRoundRectRgn off Windows, until SetWindowRgn takes them.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<int, Rectangle[]> roundRects = new System.Collections.Generic.Dictionary<int, Rectangle[]>();
        /// <summary>
        /// Region ids are pre-incremented, so the first is 1 and 0 is never handed out; ids are not
        /// reused.
        /// </summary>
        private static int nextRegion;

        public static IntPtr GetForegroundWindow()
        {
            // Off Windows, the handle is read only when it already exists, because reading Handle
            // would otherwise create it.
            if (isWindows) return NativeGetForegroundWindow();
            Form active = Form.ActiveForm;
            return active != null && active.IsHandleCreated ? active.Handle : IntPtr.Zero;
        }

        public static bool IsIconic(IntPtr hWnd)
        {
            if (isWindows) return NativeIsIconic(hWnd);
            // FromHandle finds only controls of this program; any other handle, or a control that
            // is not a Form, gives false.
            Form form = Control.FromHandle(hWnd) as Form;
            return form != null && form.WindowState == FormWindowState.Minimized;
        }

        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            if (isWindows) return NativeShowWindow(hWnd, nCmdShow);
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null) return false;
            // Only the restore command changes the window state; any other command just shows the
            // form, and true is returned whenever a form was found.
            if (nCmdShow == NativeConstants.SW_RESTORE)
            {
                form.WindowState = FormWindowState.Normal;
            }
            form.Show();
            return true;
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            if (isWindows) return NativeSetForegroundWindow(hWnd);
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null) return false;
            form.Activate();
            return true;
        }

        public static void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo)
        {
            // Off Windows nothing happens: no keystroke is produced.
            if (isWindows) NativeKeybdEvent(bVk, bScan, dwFlags, dwExtraInfo);
        }

        public static int CreateRoundRectRgn(int x1, int y1, int x2, int y2, int cx, int cy)
        {
            if (isWindows) return NativeCreateRoundRectRgn(x1, y1, x2, y2, cx, cy);
            // The lock keeps ids unique across threads; bounds are stored with LTRB semantics and
            // the corner size in the second rectangle, e.g. (0,0,300,200,10,10) stores
            // [(0,0,300,200),(0,0,10,10)] under id 1.
            lock (roundRects)
            {
                int id = ++nextRegion;
                roundRects[id] = new[] { Rectangle.FromLTRB(x1, y1, x2, y2), new Rectangle(0, 0, cx, cy) };
                return id;
            }
        }

        public static int SetWindowRgn(IntPtr hWnd, int hRgn, bool bRedraw)
        {
            if (isWindows) return NativeSetWindowRgn(hWnd, hRgn, bRedraw);
            Rectangle[] rect;
            lock (roundRects)
            {
                // An unknown id gives 0; a known entry stays in the dictionary until DeleteObject
                // removes it.
                if (!roundRects.TryGetValue(hRgn, out rect)) return 0;
            }
            Control control = Control.FromHandle(hWnd);
            if (control == null) return 0;
            Rectangle r = rect[0];
            // The corner size is kept at least 1, so a zero corner still gives each arc a positive
            // size.
            int w = Math.Max(1, rect[1].Width), h = Math.Max(1, rect[1].Height);
            GraphicsPath path = new GraphicsPath();
            // Four quarter arcs go clockwise from the top-left; for bounds (0,0,300,200) and
            // corner 10 they start at (0,0), (290,0), (290,190) and (0,190).
            path.AddArc(r.Left, r.Top, w, h, 180, 90);
            path.AddArc(r.Right - w, r.Top, w, h, 270, 90);
            path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
            path.AddArc(r.Left, r.Bottom - h, w, h, 90, 90);
            path.CloseFigure();
            // The old region is disposed only after the new one is in place.
            Region oldRegion = control.Region;
            control.Region = new Region(path);
            path.Dispose();
            if (oldRegion != null) oldRegion.Dispose();
            return 1;
        }

        public static bool DeleteObject(int hObject)
        {
            // Off Windows this forgets the stored region; an unknown id returns false.
            if (isWindows) return NativeDeleteObject(hObject);
            lock (roundRects)
            {
                return roundRects.Remove(hObject);
            }
        }
    }
}
