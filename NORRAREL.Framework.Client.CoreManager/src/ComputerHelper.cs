/*
 * Gathers details about the local machine from WMI queries, the registry, the Windows Forms screen
 * API and one HTTP lookup, and returns each as a string or string array. Several getters keep
 * their result in a private static field and reuse it on later calls, but only once the stored
 * value is non-empty, so an empty result is looked up again next time. GetHardWareNumber builds a
 * machine identifier from the baseboard serial plus either the processor ID or the physical-disk
 * serial, and falls back to a network adapter MAC. The static fields are shared by all callers
 * without locking.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text.RegularExpressions;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Text;
using System.Security.Cryptography;
using System.IO.Ports;
using System.Net;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 基础资料帮助类
    /// </summary>
    public class ComputerHelper
    {
        /// <summary>
        /// CPU序列号
        /// </summary>
        private static string strCpuId = null;

        /// <summary>
        /// 硬盘ID
        /// </summary>
        private static string strHardDiskID = null;

        /// <summary>
        /// 网卡MAC
        /// </summary>
        private static string stringMAC = null;
        /// <summary>
        /// 网卡IP
        /// </summary>
        private static string _stringIP = null;

        /// <summary>
        /// 主板编号
        /// </summary>
        private static string _strMotherboardNumber;

        /// <summary>
        /// 电脑硬件编号
        /// </summary>
        private static string _computerOnlyId;

        /// <summary>
        /// 获取主板编码
        /// </summary>
        /// <returns></returns>
        public static string GetMotherboardNumber()
        {
            // An empty value counts as not cached, so a machine whose board returns no rows is
            // queried again on every call.
            if (string.IsNullOrEmpty(_strMotherboardNumber))
            {
                _strMotherboardNumber = "";
                // Only the first Win32_BaseBoard instance is used; a null SerialNumber makes
                // ToString throw, which this method does not catch, so callers such as
                // GetHardWareNumber must handle it.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_baseboard"))
                using (ManagementObjectCollection moc = searcher.Get())
                foreach (ManagementObject mo in moc)
                {
                    _strMotherboardNumber = mo["SerialNumber"].ToString();
                    break;
                }
                return _strMotherboardNumber;
            }
            else
            {
                return _strMotherboardNumber;
            }
        }
        /// <summary>
        /// 获取屏幕分辨率
        /// </summary>
        /// <returns></returns>
        public static string GetScreen()
        {
            // Builds the text from the primary screen's bounds in pixels, height first and then
            // width, separated by "x".
            return Screen.PrimaryScreen.Bounds.Height + "x" + Screen.PrimaryScreen.Bounds.Width;
        }
        /// <summary>
        /// 获取当前计算机的.net framework版本
        /// </summary>
        /// <returns>返回.net 版本</returns>
        public static string GetFrameworkVer()
        {
            try
            {
                //HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP
                Func<int, string> getName = releaseKey =>
                {
                    // Thresholds are checked from highest to lowest, so the first one reached
                    // wins; for example a Release value of 461814 fails the 528040 test and passes
                    // 461808, giving 4.7.2.
                    if (releaseKey >= 528040)
                        return ".NET Framework 4.8";
                    if (releaseKey >= 461808)
                        return ".NET Framework 4.7.2";
                    if (releaseKey >= 461308)
                        return ".NET Framework 4.7.1";
                    if (releaseKey >= 460798)
                        return ".NET Framework 4.7";
                    if (releaseKey >= 394802)
                        return ".NET Framework 4.6.2";
                    if (releaseKey >= 394254)
                        return ".NET Framework 4.6.1";
                    if (releaseKey >= 393295)
                        return ".NET Framework 4.6";
                    if (releaseKey >= 379893)
                        return ".NET Framework 4.5.2";
                    if (releaseKey >= 378675)
                        return ".NET Framework 4.5.1";
                    if (releaseKey >= 378389)
                        return ".NET Framework 4.5";
                    return ".NET Framework 4.0";
                };
                // Reads the 32-bit registry view of the v4 Full setup key; a missing key leaves
                // ndpKey null and the null-conditional check falls through to the 4.0 default.
                using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
                {
                    if (ndpKey?.GetValue("Release") != null)
                    {
                        // The cast assumes a DWORD value; any other type throws and is turned into
                        // the 4.0 answer by the catch below.
                        return getName((int)ndpKey.GetValue("Release"));
                    }
                    else
                    {
                        return ".NET Framework 4.0";
                    }
                }
            }
            catch (Exception)
            {
                return ".NET Framework 4.0";
            }
        }
        /// <summary>
        /// 获取客户端系统名称
        /// </summary>
        /// <returns>返回系统名称</returns>
        public static string GetSystemName()
        {
            using (var win32os = new ManagementObjectSearcher("select *from win32_OperatingSystem"))
            {
                // Only the first operating system instance is used; the loop returns on its first
                // pass, and "Unknown" is reached only when the query yields no rows.
                foreach (var os in win32os.Get())
                {
                    //Windows XP 没有 OSArchitecture 属性
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1)
                    {
                        // On version 5.1 the caption is returned alone because the architecture
                        // property is not available there.
                        return os["Caption"].ToString();
                    }
                    return os["Caption"]?.ToString() + " " + os["OSArchitecture"]?.ToString();
                }
                return "Unknown";
            }
        }
        /// <summary>
        /// 获取客户端Cpu的型号
        /// </summary>
        /// <returns>返回Cpu的型号</returns>
        public static string GetCpuName()
        {
            // Returns the Name of the first processor instance only, so a multi-socket machine
            // reports one model.
            using (var win32os = new ManagementObjectSearcher("SELECT * FROM Win32_Processor"))
            {
                foreach (var os in win32os.Get())
                {
                    var mObject = (ManagementObject)os;
                    return mObject["Name"].ToString();
                }
            }

            return "Unknown";
        }
        /// <summary>
        /// 获取物理内存大小
        /// </summary>
        /// <returns></returns>
        public static string GetPhisicalMemory()
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher())
            {
                // Asks only for the Capacity column, which WMI reports in bytes for each memory
                // module.
                searcher.Query = new SelectQuery("Win32_PhysicalMemory ", "", new string[] { "Capacity" });
                using (ManagementObjectCollection moc = searcher.Get())
                {
                    using (var mo = moc.GetEnumerator())
                    {
                        long memSize = 0;
                        // Capacities of every module are added together; modules with a null
                        // Capacity are skipped.
                        while (mo.MoveNext())
                        {
                            ManagementBaseObject m = mo.Current;
                            if (m.Properties["Capacity"].Value != null)
                            {
                                try
                                {
                                    memSize += long.Parse(m.Properties["Capacity"].Value.ToString());
                                }
                                catch
                                {
                                    // Any capacity that cannot be parsed as a long makes the whole
                                    // result "0" rather than a partial sum.
                                    return "0";
                                }
                            }
                        }

                        // Integer division truncates to whole gibibytes: 8589934592 bytes gives
                        // "8", 4 GiB plus 3 GiB gives "7", and less than 1 GiB gives "0".
                        return (memSize / 1024 / 1024 / 1024).ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 获取BIOS序列号
        /// </summary>
        /// <returns></returns>
        public static string GetBiosSerialNumber()
        {
            try
            {
                string serialNumber = "";//BIOS编号
                using (ManagementObjectSearcher searchers = new ManagementObjectSearcher("Select * From Win32_BIOS"))
                using (ManagementObjectCollection moc = searchers.Get())
                foreach (ManagementObject queryObj in moc)
                {
                    // The loop keeps overwriting, so with several BIOS rows the last one's trimmed
                    // serial is returned; any error, including a null serial, yields an empty
                    // string.
                    serialNumber = queryObj["SerialNumber"].ToString().Trim();
                }
                return serialNumber;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 获取电脑硬件编号
        /// </summary>
        /// <returns></returns>
        public static string GetHardWareNumber()
        {
            try
            {
                // A non-empty cached ID is returned at once, so the composition below runs only
                // until it first produces a value.
                if (!string.IsNullOrEmpty(_computerOnlyId))
                {
                    return _computerOnlyId;
                }
                _computerOnlyId = GetMotherboardNumber();
                // The comparison is case-insensitive through ToUpper, so "invalid" or "Invalid"
                // also switch to the MAC fallback.
                if (string.IsNullOrEmpty(_computerOnlyId) || _computerOnlyId.ToUpper() == "INVALID")
                {
                    _computerOnlyId = GetNetCardMac();
                }
                else
                {
                    var cpuId = GetOnlyCpuID();
                    if (string.IsNullOrEmpty(cpuId))
                    {
                        // When the board serial exists but no processor ID does, "/H" and the disk
                        // serial are appended; for example board "M1" and disk "D7" give "M1/HD7".
                        _computerOnlyId = _computerOnlyId + "/H" + GetHardDiskID();
                    }
                    else
                    {
                        // With board "M1" and processor ID "P9" the result is "M1/CP9".
                        _computerOnlyId = _computerOnlyId + "/C" + cpuId;
                    }

                }
                // An ID of 51 characters or more is cut to its first 49 characters; an ID of
                // exactly 50 is kept whole.
                if (_computerOnlyId.Length > 50)
                {
                    _computerOnlyId = _computerOnlyId.Substring(0, 49);
                }
                return _computerOnlyId;
            }
            catch
            {
                // Any exception while composing, such as a null WMI property, replaces the whole
                // ID with the MAC address and caches it.
                _computerOnlyId = GetNetCardMac();
                return _computerOnlyId;
            }
        }

        /// <summary>
        /// 获取CPUID
        /// </summary>
        /// <returns></returns>
        public static string GetOnlyCpuID()
        {
            try
            {
                // The first processor's ProcessorId is cached; a failure returns "" without
                // touching the cache, so the next call queries again.
                if (string.IsNullOrEmpty(strCpuId))
                {
                    //获取CPU序列号代码
                    using (ManagementClass cimobject = new ManagementClass("Win32_Processor"))
                    using (ManagementObjectCollection moc = cimobject.GetInstances())
                    foreach (ManagementObject mo in moc)
                    {
                        strCpuId = mo.Properties["ProcessorId"].Value.ToString();
                        break;
                    }
                }
                return strCpuId;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        /// <returns></returns>
        public static string GetHardDiskID()
        {
            try
            {
                // Caches the trimmed SerialNumber of the first Win32_PhysicalMedia row; errors
                // return "" and leave the cache unchanged.
                if (string.IsNullOrEmpty(strHardDiskID))
                {
                    //获取硬盘ID
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia"))
                    using (ManagementObjectCollection moc = searcher.Get())
                    foreach (ManagementObject mo in moc)
                    {
                        strHardDiskID = mo["SerialNumber"].ToString().Trim();
                        break;
                    }
                }
                return strHardDiskID;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 获取第一个磁盘序列号
        /// </summary>
        /// <returns></returns>
        public static string GetFirstHardDisks()
        {
            try
            {
                //获取硬盘序列号
                var stringBuilder = new StringBuilder();
                // Takes the first logical disk only, writing its DeviceID without the colon, a
                // slash and its volume serial; for example drive "C:" with serial "1A2B" gives
                // "C/1A2B", and a null serial leaves nothing after the slash.
                using (var managementObjectSearcher = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_LogicalDisk"))
                using (var moc = managementObjectSearcher.Get())
                foreach (var o in moc)
                {
                    try
                    {
                        stringBuilder.AppendFormat("{0}/{1}", o.GetPropertyValue("DeviceID").ToString().Replace(":", ""), o.GetPropertyValue("VolumeSerialNumber"));
                        break;
                    }
                    catch
                    {
                        // A failure while reading the first disk returns whatever has been
                        // appended so far, which is empty at that point.
                        return stringBuilder.ToString();
                    }
                }

                return stringBuilder.ToString();
            }
            catch (Exception)
            {
                // Errors from the query itself fall back to the processor ID instead of a disk
                // value.
                return GetOnlyCpuID();
            }
        }

        /// <summary>
        /// 获取网卡MAC地址
        /// </summary>
        /// <returns></returns>
        public static string GetNetCardMac()
        {
            try
            {
                if (string.IsNullOrEmpty(stringMAC))
                {
                    using (ManagementClass cimobject = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                    using (ManagementObjectCollection moc = cimobject.GetInstances())
                    foreach (ManagementObject mo in moc)
                    {
                        // The MAC of the first adapter whose IPEnabled flag is true is returned
                        // directly; adapters without IP binding, such as some virtual ones, are
                        // skipped.
                        if ((bool)mo["IPEnabled"] == true)
                        {
                            return mo["MACAddress"].ToString();
                        }
                    }
                }
                return stringMAC;
            }
            catch
            {
                // Any exception during enumeration, including a null IPEnabled value failing the
                // bool cast, gives an empty string.
                return "";
            }
        }
        /// <summary>
        /// 获取网卡IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetNetCardIP()
        {
            try
            {
                if (string.IsNullOrEmpty(_stringIP))
                {
                    using (ManagementClass cimobject = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                    using (ManagementObjectCollection moc = cimobject.GetInstances())
                    foreach (ManagementObject mo in moc)
                    {
                        // The loop does not stop at a match, so the cached address ends up as the
                        // first entry of the last IP-enabled adapter that has one.
                        if ((bool)mo["IPEnabled"] == true)
                        {
                            // A null IPAddress array makes the Length check throw, which the catch
                            // turns into an empty string.
                            var arrIpAddress = (string[])mo["IPAddress"];
                            if (arrIpAddress.Length > 0)
                            {
                                _stringIP = arrIpAddress[0];
                            }
                        }
                    }
                }
                return _stringIP;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 获取电脑串口号，获取不到返回空数组
        /// </summary>
        /// <returns></returns>
        public static string[] GetPortNames()
        {
            RegistryKey keyCurrent = null;
            RegistryKey keyPort = null;
            string[] portNames = null;

            // Asserts read permission on the SERIALCOMM key for code access security; the matching
            // RevertAssert runs in the finally block so the assertion never outlives this method.
            new RegistryPermission(RegistryPermissionAccess.Read, "HKEY_LOCAL_MACHINE\\HARDWARE\\DEVICEMAP\\SERIALCOMM").Assert();
            try
            {
                keyCurrent = Registry.LocalMachine;
                // Each value under this key maps a device name to a port name such as COM1, and
                // the value data, not the value name, is collected.
                keyPort = keyCurrent.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM", false);
                if (keyPort != null)
                {
                    string[] valueNames = keyPort.GetValueNames();
                    portNames = new string[valueNames.Length];
                    for (int i = 0; i < valueNames.Length; i++)
                    {
                        // The cast assumes string data; a non-string value makes the cast throw
                        // out of this method after the finally block runs.
                        portNames[i] = (string)keyPort.GetValue(valueNames[i]);
                    }
                }
            }
            finally
            {
                if (keyCurrent != null)
                {
                    keyCurrent.Close();
                }
                if (keyPort != null)
                {
                    keyPort.Close();
                }
                RegistryPermission.RevertAssert();
            }
            if (portNames == null)
            {
                // A missing key leaves portNames null, so an empty array is returned instead of
                // null.
                return (new string[] { });
            }
            else
            {
                return portNames;
            }
        }

        /// <summary>
        /// 获取IP
        /// </summary>
        public static string GetIP()
        {
            // URLs are tried in list order and the first one that answers without an exception
            // decides the result, even if no address is found in it.
            List<string> lstUrl = new List<string> { "http://pv.sohu.com/cityjson?ie=utf-8" };
            foreach (var visitUrl in lstUrl)
            {
                try
                {
                    string strResult = "";
                    HttpWebRequest httpWebRequest = WebRequest.Create(visitUrl) as HttpWebRequest;
                    // Timeout is in milliseconds, so each request waits at most three seconds for
                    // a response.
                    httpWebRequest.Timeout = 3000;
                    HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                    using (var responseStream = httpWebResponse?.GetResponseStream())
                    {
                        using (var responseReader = new System.IO.StreamReader(responseStream, Encoding.UTF8))
                        {
                            string htmlSource = responseReader.ReadToEnd();
                            Regex regex = new Regex("((25[0-5]|2[0-4]\\d|1\\d\\d|[1-9]\\d|\\d)\\.){3}(25[0-5]|2[0-4]\\d|1\\d\\d|[1-9]\\d|[1-9])", RegexOptions.None);
                            var match = regex.Match(htmlSource);
                            // The first match in the page body is used; with no match
                            // Groups[0].Value is empty and that empty string is returned.
                            strResult = match.Groups[0].Value;
                        }
                    }
                    httpWebResponse?.Close();
                    return strResult;
                }
                catch (Exception ex)
                {
                    // Errors are only written to the console, and the loop moves on to the next
                    // URL; when every URL fails the method returns an empty string.
                    Console.WriteLine("当前探测URL:" + visitUrl + ",错误描述：" + ex.ToString());
                }
            }
            return string.Empty;
        }
    }
}
