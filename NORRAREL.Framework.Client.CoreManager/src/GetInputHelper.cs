/*
 * How long the user has not touched the keyboard or mouse, in milliseconds (the system's last
 * input time).
 */
using System;
using System.Runtime.InteropServices;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 用户空闲时间
    /// </summary>
    public static class GetInputHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// 距上次输入的毫秒数
        /// </summary>
        public static long GetLastInputTime()
        {
            LASTINPUTINFO info = new LASTINPUTINFO();
            info.cbSize = (uint)Marshal.SizeOf(info);
            if (!GetLastInputInfo(ref info))
            {
                return 0;
            }
            return unchecked((uint)Environment.TickCount - info.dwTime);
        }
    }
}
