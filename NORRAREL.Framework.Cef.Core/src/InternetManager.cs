/*
 * Reads the WinINet proxy setting; a null handle queries the global setting. GetProxyInformation
 * calls InternetQueryOption twice: first with no buffer, so the required byte count is written
 * into optionLength, then with an unmanaged buffer of that size, whose contents are copied into an
 * InternetProxyInfo. A failed second call throws a Win32Exception built from the last error, and
 * the buffer is freed on every path.
 */
using Microsoft.Win32;
using CefSharp;
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace NORRAREL.Framework.Cef.Core
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class InternetProxyInfo
    {
        public InternetOpenType AccessType;
        public string ProxyAddress;
        public string ProxyBypass;
    }

    public class ProxyConfig
    {
        const uint InternetOptionProxy = 0x00000026;

        /// <summary>
        /// SetLastError lets the parameterless Win32Exception pick up this call's error code.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool InternetQueryOption(IntPtr hInternet, uint dwOption, IntPtr lpBuffer, ref int lpdwBufferLength);

        public static InternetProxyInfo GetProxyInformation()
        {
            int optionLength = 0;

            // The result is not checked; only the size written back matters.
            var internetOpened = InternetQueryOption(
                   IntPtr.Zero,
                   InternetOptionProxy,
                   IntPtr.Zero,
                   ref optionLength);

            var dataPointer = IntPtr.Zero;
            try
            {
                dataPointer = Marshal.AllocHGlobal(optionLength);
                var result = InternetQueryOption(
                    IntPtr.Zero,
                    InternetOptionProxy,
                    dataPointer,
                    ref optionLength);
                if (result)
                {
                    var internetOptions = (InternetProxyInfo)Marshal.PtrToStructure(
                        dataPointer,
                        typeof(InternetProxyInfo));
                    return internetOptions;
                }
                else
                {
                    throw new Win32Exception();
                }
            }
            finally
            {
                if (dataPointer != IntPtr.Zero)
                    Marshal.FreeHGlobal(dataPointer);
            }
        }
    }
}
