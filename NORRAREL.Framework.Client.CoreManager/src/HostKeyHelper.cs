/*
 * Declares the Win32 RegisterHotKey and UnregisterHotKey functions, which let a window claim and
 * release system-wide key combinations.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class HostKeyHelper
    {
        /// <summary>
        /// The modifier values combine bitwise; for example, Ctrl | Shift is 6.
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }
        /// <summary>
        /// Because SetLastError is set, a false return can be explained through
        /// Marshal.GetLastWin32Error. The same hWnd and id must later be passed to
        /// UnregisterHotKey.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(
             IntPtr hWnd,                // handle to window
             int id,                     // hot key identifier
             KeyModifiers fsModifiers, // key-modifier options
             Keys vk                   // virtual-key code
        );

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(
            IntPtr hWnd,                // handle to window
            int id                      // hot key identifier
        );
    }
}
