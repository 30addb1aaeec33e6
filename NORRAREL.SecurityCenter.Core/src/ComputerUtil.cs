/*
 * Reads machine identity details through WMI queries, the registry and network APIs, and combines
 * some of them into one hardware ID. The motherboard serial, CPU ID, disk serial, MAC, IP and
 * combined ID are cached in static fields once a non-empty value is found, so later calls skip the
 * queries. GetHardWareNumber builds on GetMotherboardNumber, GetOnlyCpuID, GetHardDiskID and
 * GetNetCardMac. GetNetCardIP falls back to InnerGetIpV4 and checks candidates with CheckIsIp.
 * BIOS serial, first disk, serial ports and public IP are looked up fresh on every call.
 */
#region

using System;
using System.IO.Ports;
using System.Management;
using System.Net;
using System.Text;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Net.Sockets;
using System.IO;
using System.Security.Principal;
using System.Security.Permissions;
using System.Security;
using System.Text.RegularExpressions;

#endregion

namespace NORRAREL.SecurityCenter.Core
{
    public class ComputerUtil
    {
        /// <summary>
        /// Per-process caches where null or empty means "not found yet", so a lookup that produced
        /// an empty string is tried again on the next call.
        /// </summary>
        private static string _strCpuId;
        private static string _strHardDiskID;
        private static string _stringMAC;
        private static string _stringIP;
        private static string _strMotherboardNumber;
        private static string _computerOnlyId;

        /// <summary>
        ///     获取主板序列号
        /// </summary>
        /// <returns></returns>
        public static string GetMotherboardNumber()
        {
            if (!string.IsNullOrEmpty(_strMotherboardNumber))
                return _strMotherboardNumber;
            var searcher = new ManagementObjectSearcher("select * from Win32_baseboard");
            foreach (ManagementObject share in searcher.Get())
            {
                // Only the first baseboard instance is used. There is no try here, so a WMI
                // failure or a null SerialNumber throws to the caller; GetHardWareNumber catches
                // that and falls back to the MAC.
                _strMotherboardNumber = share["SerialNumber"].ToString();
                break;
            }
            return _strMotherboardNumber;
        }

        /// <summary>
        /// Uncached. Because the loop has no break, it keeps the serial of the last Win32_BIOS
        /// instance, and any failure yields an empty string.
        /// </summary>
        public static string GetBiosSerialNumber()
        {
            var strBios = "";
            try
            {
                var query = new ManagementObjectSearcher("Select * From Win32_BIOS");
                foreach (ManagementObject info in query.Get())
                {
                    strBios = info["SerialNumber"].ToString().Trim();
                }
            }
            catch
            {
                strBios = string.Empty;
            }
            return strBios;
        }

        /// <summary>
        /// 获取计算机硬件序列号
        /// </summary>
        /// <returns></returns>
        public static string GetHardWareNumber()
        {
            if (!string.IsNullOrEmpty(_computerOnlyId))
                return _computerOnlyId;
            try
            {
                _computerOnlyId = GetMotherboardNumber();
                // A missing serial, or one reported as "INVALID" in any letter case, counts as
                // unusable and is replaced by the MAC address alone.
                if (string.IsNullOrEmpty(_computerOnlyId) || _computerOnlyId.ToUpper() == "INVALID")
                {
                    _computerOnlyId = GetNetCardMac();
                }
                else
                {
                    // With a usable board serial, the CPU ID is appended after "/C", or the disk
                    // serial after "/H" when no CPU ID is found. For example, serial "ABC" with
                    // CPU ID "XYZ" gives "ABC/CXYZ".
                    var cpu = GetOnlyCpuID();
                    if (string.IsNullOrEmpty(cpu))
                    {
                        _computerOnlyId = _computerOnlyId + "/H" + GetHardDiskID();
                    }
                    else
                    {
                        _computerOnlyId = _computerOnlyId + "/C" + cpu;
                    }
                }
                if (_computerOnlyId.Length > 50)
                {
                    _computerOnlyId = _computerOnlyId.Substring(0, 49);
                }
            }
            catch
            {
                // Any exception in the steps above, including one thrown by GetMotherboardNumber,
                // falls back to the MAC address, and that result is cached as the ID.
                _computerOnlyId = GetNetCardMac();
            }

            return _computerOnlyId;
        }

        /// <summary>
        /// 获取CPUID
        /// </summary>
        /// <returns></returns>
        public static string GetOnlyCpuID()
        {
            if (!string.IsNullOrEmpty(_strCpuId))
                return _strCpuId;
            try
            {
                var myCpu = new ManagementClass("Win32_Processor");
                foreach (ManagementObject mo in myCpu.GetInstances())
                {
                    // Takes the ProcessorId of the first processor only. On failure the empty
                    // string is stored, which the check at the top does not treat as cached.
                    _strCpuId = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
            }
            catch
            {
                _strCpuId = "";
            }
            return _strCpuId;
        }

        /// <summary>
        ///  获取硬盘ID
        /// </summary>
        /// <returns></returns>
        public static string GetHardDiskID()
        {
            if (!string.IsNullOrEmpty(_strHardDiskID))
                return _strHardDiskID;
            try
            {
                var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

                foreach (ManagementObject share in searcher.Get())
                {
                    // Uses the first physical medium only, trimmed of surrounding spaces.
                    _strHardDiskID = share["SerialNumber"].ToString().Trim();
                    break;
                }
            }
            catch
            {
                _strHardDiskID = "";
            }
            return _strHardDiskID;
        }

        /// <summary>
        /// 获取硬盘第一个盘符和磁盘序列号
        /// </summary>
        /// <returns></returns>
        public static string GetFirstHardDisks()
        {
            try
            {
                var disk = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_LogicalDisk");
                var sb = new StringBuilder();
                foreach (var mo in disk.Get())
                {
                    try
                    {
                        // Formats only the first logical disk as its drive letter without the
                        // colon, a slash, then the volume serial. For example, DeviceID "C:" with
                        // serial "1A2B" gives "C/1A2B".
                        sb.AppendFormat("{0}/{1}", mo.GetPropertyValue("DeviceID").ToString().Replace(":", ""), mo.GetPropertyValue("VolumeSerialNumber"));
                        break;
                    }
                    catch
                    {
                        // If reading the first disk's properties throws, the builder is still
                        // empty, so an empty string is returned.
                        return sb.ToString();
                    }
                }
                return sb.ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                // When the WMI query itself fails, the CPU ID is returned instead.
                return GetOnlyCpuID();
            }
        }

        /// <summary>
        ///     获取网卡MAC
        /// </summary>
        /// <returns></returns>
        public static string GetNetCardMac()
        {
            if (!string.IsNullOrEmpty(_stringMAC))
                return _stringMAC;
            try
            {
                var query = new ManagementClass("Win32_NetworkAdapterConfiguration");
                foreach (ManagementObject mo in query.GetInstances())
                {
                    // Takes the MAC of the first adapter whose IPEnabled flag is true.
                    if ((bool)mo["IPEnabled"])
                    {
                        _stringMAC = mo["MACAddress"].ToString();
                        break;
                    }
                }
            }
            catch
            {
                _stringMAC = "";
            }
            return _stringMAC;
        }

        /// <summary>
        /// 获取要绑定的IP
        /// </summary>
        /// <returns></returns>
        public static string GetNetCardIP()
        {
            if (!string.IsNullOrEmpty(_stringIP))
                return _stringIP;
            try
            {
                var mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Once _stringIP holds a valid IPv4 address this condition is false, so later
                    // adapters are skipped. Within an adapter, the first address that passes
                    // CheckIsIp wins, which leaves IPv6 entries out.
                    if ((bool)mo["IPEnabled"] && !CheckIsIp(_stringIP))
                    {
                        var ipArr = (String[])mo["IPAddress"];
                        if (ipArr != null)
                        {
                            foreach (var ip in ipArr)
                            {
                                if (CheckIsIp(ip))
                                {
                                    _stringIP = ip;
                                    break;
                                }
                            }
                        }
                    }
                }

                // If no WMI adapter gave a dotted IPv4 address, the first IPv4 address on an
                // Ethernet interface is used. An empty result is stored but re-queried on the next
                // call.
                if (!CheckIsIp(_stringIP))
                {
                    _stringIP = InnerGetIpV4();
                }
            }
            catch
            {
                // Any exception returns an empty string to this caller.
                return "";
            }
            return _stringIP;
        }

        /// <summary>
        /// Lists serial port names from the values under the SERIALCOMM hardware device map. The
        /// data of each value is taken as a port name and the value names are discarded.
        /// </summary>
        public static string[] GetPortNames()
        {
            RegistryKey portKey = null;
            RegistryKey serialKey = null;
            String[] serialPortNames = null;

            // Read access to that one key is asserted for this call and reverted in the finally
            // block, so the assertion does not outlive the method.
            var permit = new RegistryPermission(RegistryPermissionAccess.Read,
                @"HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM");
            permit.Assert();
            try
            {
                portKey = Registry.LocalMachine;
                serialKey = portKey.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", false);
                if (serialKey != null)
                {
                    var serialNames = serialKey.GetValueNames();
                    serialPortNames = new String[serialNames.Length];
                    for (var i = 0; i < serialNames.Length; i++)
                    {
                        serialPortNames[i] = (string)serialKey.GetValue(serialNames[i]);
                    }
                }
            }
            finally
            {
                if (portKey != null)
                    portKey.Close();
                if (serialKey != null)
                    serialKey.Close();
                CodeAccessPermission.RevertAssert();
            }

            // When the key is absent the result is an empty array rather than null. Registry
            // exceptions are not caught and reach the caller.
            return serialPortNames ?? new string[0];
        }

        /// <summary>
        ///       获取外网公网IP  
        /// </summary>
        public static string GetIP()
        {
            // Fetches a remote page over HTTP and cuts the public IP out of its text. The start
            // index is the marker's position plus its 7 characters, and the end is the next "]".
            // Any exception, from the request or from Substring, leaves the result empty.
            string result = "";
            try
            {
                using (var response = WebRequest.Create("http://1212.ip138.com/ic.asp").GetResponse())
                using (var str = response.GetResponseStream())
                using (var sr = new StreamReader(str, Encoding.Default))
                {
                    var all = sr.ReadToEnd();

                    int start = all.IndexOf("您的IP是：[", StringComparison.Ordinal) + 7;
                    int end = all.IndexOf("]", start, StringComparison.Ordinal);
                    result = all.Substring(start, end - start);

                    sr.Close();
                    str.Close();
                }
            }
            catch
            {
                //ignore
            }
            return result;
        }

        /// <summary>
        /// 获取本机的局域网IP  
        /// </summary>
        /// <returns></returns>
        private static string InnerGetIpV4()
        {
            // Returns the first IPv4 unicast address found on an Ethernet-type interface; once one
            // is found, the empty check skips the remaining interfaces. Errors are written to the
            // console, and whatever was found so far is returned, possibly empty.
            string tempIpAddr = "";
            try
            {
                NetworkInterface[] NetCardArr = NetworkInterface.GetAllNetworkInterfaces();

                foreach (NetworkInterface netCard in NetCardArr)
                {
                    if (netCard.NetworkInterfaceType == NetworkInterfaceType.Ethernet && string.IsNullOrEmpty(tempIpAddr))
                    {
                        PhysicalAddress MacAddr = netCard.GetPhysicalAddress();
                        UnicastIPAddressInformationCollection IPCollection = netCard.GetIPProperties().UnicastAddresses;
                        foreach (UnicastIPAddressInformation ip in IPCollection)
                        {
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                tempIpAddr = (ip.Address).ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return tempIpAddr;
        }

        /// <summary>
        ///   判断输入ip格式是否正确
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private static bool CheckIsIp(string ip)
        {
            if (string.IsNullOrEmpty(ip)) return false;
            var r =
                new Regex(
                    @"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$");
            return r.IsMatch(ip);
        }
    }
}
