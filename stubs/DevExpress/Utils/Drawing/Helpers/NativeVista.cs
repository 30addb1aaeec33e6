// Stand-in for DevExpress: DevExpress.Utils.Drawing.Helpers.NativeVista, which tells whether the system is Windows 8 or later.
using System;

namespace DevExpress.Utils.Drawing.Helpers
{
    public static class NativeVista
    {
        public static bool IsWindows8
        {
            get
            {
                Version v = Environment.OSVersion.Version;
                return Environment.OSVersion.Platform == PlatformID.Win32NT && (v.Major > 6 || (v.Major == 6 && v.Minor >= 2));
            }
        }
    }
}
