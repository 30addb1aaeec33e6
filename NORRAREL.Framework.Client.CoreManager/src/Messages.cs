/*
 * Holds Win32 window-message and activation constants that WinHook matches in WndProc. They cover
 * mouse button down, up and double-click messages for client and non-client areas, plus move,
 * size, parent-notify and app-activation codes. The private constructor blocks instances, so the
 * class is used only through its constants.
 */
using System.Windows.Forms;
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// Windows Messargs
    /// </summary>
    public class Messages
    {
        /// <summary>
        /// WinHook also compares the WParam of this message against the button codes below.
        /// </summary>
        public const int WM_PARENTNOTIFY = 0x210;
        public const int WM_RBUTTONDBLCLK = 0x206;
        public const int WM_RBUTTONDOWN = 0x204;
        public const int WM_RBUTTONUP = 0x205;
        public const int WM_LBUTTONDBLCLK = 0x203;
        public const int WM_LBUTTONDOWN = 0x201;
        public const int WM_LBUTTONUP = 0x202;
        public const int WM_MBUTTONDBLCLK = 0x209;
        public const int WM_MBUTTONDOWN = 0x207;
        public const int WM_MBUTTONUP = 0x208;
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int WM_NCLBUTTONUP = 0xA2;
        public const int WM_NCLBUTTONDBLCLK = 0xA3;
        public const int WM_NCRBUTTONDOWN = 0xA4;
        public const int WM_NCRBUTTONUP = 0xA5;
        public const int WM_NCRBUTTONDBLCLK = 0xA6;
        public const int WM_NCMBUTTONDOWN = 0xA7;
        public const int WM_NCMBUTTONUP = 0xA8;
        public const int WM_NCMBUTTONDBLCLK = 0xA9;
        public const int WM_SIZE = 5;
        public const int WM_MOVE = 3;
        public const int WA_INACTIVE = 0;
        public const int WM_ACTIVATEAPP = 28;

        private Messages()
        {
        }
    }
}
