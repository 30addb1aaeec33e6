/*
 * Reads hardware and network identifiers through WMI queries, the registry and one web request,
 * caching several results in static fields so that repeat calls skip the query. GetHardWareNumber
 * combines these into one machine ID: the motherboard serial plus the CPU ID, or plus the disk
 * serial when the CPU ID is empty. It falls back to the MAC address when the board serial is empty
 * or reads INVALID. Most methods catch exceptions and return a fallback, usually an empty string.
 */
using System;
using System.Management;
using System.IO;
using System.Net;
using System.Security.Permissions;
using System.Text;
using System.Runtime.CompilerServices;

namespace NORRAREL.SecurityCenter.Core.StationManger
{
	/// <summary>
	/// 获取计算机信息
	/// </summary>
	public class ComputerHelper
	{
		private static string strCpuId;

		private static string strHardDiskID;

		private static string stringMAC;

		private static string _stringIP;

		private static string _strMotherboardNumber;

		/// <summary>
		/// Combined machine ID from GetHardWareNumber, returned directly on later calls once it is
		/// non-empty.
		/// </summary>
		private static string _computerOnlyId;

		/// <summary>
		/// 获取主板编号
		/// </summary>
		/// <returns>主板号</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMotherboardNumber()
		{
			// Cached only once non-empty, so an empty serial runs the query again on the next
			// call. Nothing is caught here, so WMI failures reach the caller.
			if (string.IsNullOrEmpty(_strMotherboardNumber))
			{
				_strMotherboardNumber = "";
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("Select * from Win32_BaseBoard");
				using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementObjectSearcher.Get().GetEnumerator())
				{
					if (managementObjectEnumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
						// Only the first Win32_BaseBoard instance is read.
						_strMotherboardNumber = managementObject["SerialNumber"].ToString();
					}
				}
				return _strMotherboardNumber;
			}
			return _strMotherboardNumber;
		}

		/// <summary>
		/// 获取系统BIOS序列号
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetBiosSerialNumber()
		{
			try
			{
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("Select * from Win32_BIOS");
				string result = "";
				// Each loop pass overwrites result, so the last instance's serial wins. The value
				// is not cached, so each call queries WMI again.
				foreach (ManagementObject managementObject in managementObjectSearcher.Get())
				{
					result = managementObject["SerialNumber"].ToString().Trim();
				}
				return result;
			}
			catch
			{
				return string.Empty;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetHardWareNumber()
		{
			try
			{
				if (!string.IsNullOrEmpty(_computerOnlyId))
				{
					return _computerOnlyId;
				}
				_computerOnlyId = GetMotherboardNumber();
				// Boards reporting no serial, or INVALID in any letter case, fall back to the
				// network card MAC alone.
				if (string.IsNullOrEmpty(_computerOnlyId) || _computerOnlyId.ToUpper() == "INVALID")
				{
					_computerOnlyId = GetNetCardMac();
				}
				else
				{
					string onlyCpuID = GetOnlyCpuID();
					if (string.IsNullOrEmpty(onlyCpuID))
					{
						// Example: board serial ABC with an empty CPU ID and disk serial XYZ gives
						// ABC_XYZ.
						_computerOnlyId = _computerOnlyId + "_" + GetHardDiskID();
					}
					else
					{
						_computerOnlyId = _computerOnlyId + "_" + onlyCpuID;
					}
				}
				// IDs longer than 50 characters are cut to their first 49, e.g. a 60-character ID
				// becomes 49 characters long. An ID of exactly 50 is kept whole.
				if (_computerOnlyId.Length > 50)
				{
					_computerOnlyId = _computerOnlyId.Substring(0, 49);
				}
				return _computerOnlyId;
			}
			catch
			{
				// Any failure along the way replaces the ID with the MAC, which later calls then
				// return if it is non-empty.
				_computerOnlyId = GetNetCardMac();
				return _computerOnlyId;
			}
		}

		/// <summary>
		/// 获取CPUID
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetOnlyCpuID()
		{
			try
			{
				// Only the first processor instance is read. A failure returns an empty string and
				// leaves nothing cached.
				if (string.IsNullOrEmpty(strCpuId))
				{
					ManagementClass managementClass = new ManagementClass("Win32_Processor");
					using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementClass.GetInstances().GetEnumerator())
					{
						if (managementObjectEnumerator.MoveNext())
						{
							ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
							strCpuId = managementObject.Properties["ProcessorId"].Value.ToString();
						}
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
		/// 硬盘ID
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetHardDiskID()
		{
			try
			{
				// Only the first Win32_PhysicalMedia entry is read, and its serial is trimmed
				// before caching.
				if (string.IsNullOrEmpty(strHardDiskID))
				{
					ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("Select * from Win32_PhysicalMedia");
					using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementObjectSearcher.Get().GetEnumerator())
					{
						if (managementObjectEnumerator.MoveNext())
						{
							ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
							strHardDiskID = managementObject["SerialNumber"].ToString().Trim();
						}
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
		/// 获取硬盘名称
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetFirstHardDisks()
		{
			try
			{
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("root\\CIMV2", "Select * from Win32_DiskDrive");
				StringBuilder stringBuilder = new StringBuilder();
				using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementObjectSearcher.Get().GetEnumerator())
				{
					if (managementObjectEnumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
						try
						{
							// Writes the DeviceID with doubled backslashes removed, a pipe, then
							// the serial, for the first disk only, e.g. \\.\PHYSICALDRIVE0 with
							// serial S1 gives .\PHYSICALDRIVE0|S1. If building this throws, the
							// still-empty builder is returned.
							stringBuilder.AppendFormat("{0}|{1}", managementObject.GetPropertyValue("DeviceID").ToString().Replace("\\\\", ""), managementObject.GetPropertyValue("SerialNumber"));
						}
						catch
						{
							return stringBuilder.ToString();
						}
					}
				}
				return stringBuilder.ToString();
			}
			catch (Exception)
			{
				// A failure of the query itself returns the CPU ID instead of a disk string.
				return GetOnlyCpuID();
			}
		}

		/// <summary>
		/// 获取网卡MAC
		/// </summary>
		/// <returns>网卡MAC</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetNetCardMac()
		{
			try
			{
				if (string.IsNullOrEmpty(stringMAC))
				{
					ManagementClass managementClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
					// Returns the MacAddress of the first adapter with IPEnabled true. When no
					// adapter is enabled, the value of the static field is returned.
					foreach (ManagementObject instances in managementClass.GetInstances())
					{
						if ((bool)instances["IPEnabled"])
						{
							return instances["MacAddress"].ToString();
						}
					}
				}
				return stringMAC;
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// 获取IP地址
		/// </summary>
		/// <returns>IP地址</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetNetCardIP()
		{
			try
			{
				if (string.IsNullOrEmpty(_stringIP))
				{
					ManagementClass managementClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
					// The loop does not stop at the first match, so the first address of the last
					// IP-enabled adapter that has any address is the one kept.
					foreach (ManagementObject instances in managementClass.GetInstances())
					{
						if ((bool)instances["IPEnabled"])
						{
							string[] ipArr = (string[])instances["IPAddress"];
							if (ipArr.Length != 0)
							{
								_stringIP = ipArr[0];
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
		/// 获取计算机串口
		/// </summary>
		/// <returns>串口字符串数组</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string[] GetPortNames()
		{
			Microsoft.Win32.RegistryKey registryKey = null;
			Microsoft.Win32.RegistryKey serialKey = null;
			string[] serialPortNames = null;
			// Read permission on HKEY_LOCAL_MACHINE is asserted for the lookup and reverted in the
			// finally block, so it lasts only for this call.
			new RegistryPermission(RegistryPermissionAccess.Read, "HKEY_LOCAL_MACHINE").Assert();
			try
			{
				registryKey = Microsoft.Win32.Registry.LocalMachine;
				serialKey = registryKey.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM", false);
				if (serialKey != null)
				{
					// The port names are taken from the value data under SERIALCOMM, not from the
					// value names.
					string[] valueNames = serialKey.GetValueNames();
					serialPortNames = new string[valueNames.Length];
					for (int i = 0; i < valueNames.Length; i++)
					{
						serialPortNames[i] = (string)serialKey.GetValue(valueNames[i]);
					}
				}
			}
			finally
			{
				if (registryKey != null)
				{
					registryKey.Close();
				}
				if (serialKey != null)
				{
					serialKey.Close();
				}
				System.Security.CodeAccessPermission.RevertAssert();
			}
			// A missing SERIALCOMM key yields an empty array rather than null.
			return serialPortNames ?? new string[0];
		}

		/// <summary>
		/// 获取外网IP
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetIP()
		{
			string result = "";
			try
			{
				using (Stream responseStream = WebRequest.Create("http://iframe.ip138.com/ic.asp").GetResponse().GetResponseStream())
				using (StreamReader streamReader = new StreamReader(responseStream, Encoding.Default))
				{
					string all = streamReader.ReadToEnd();
					// Takes the text from a fixed offset after the first '[' up to the next ']'. A
					// response this slicing cannot handle throws inside the try and leaves the
					// result empty.
					int start = all.IndexOf("[", StringComparison.Ordinal) + 7;
					int end = all.IndexOf("]", start, StringComparison.Ordinal);
					result = all.Substring(start, end - start);
					streamReader.Close();
					responseStream.Close();
				}
			}
			catch
			{
			}
			return result;
		}
	}
}
