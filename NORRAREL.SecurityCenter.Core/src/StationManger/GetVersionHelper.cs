/*
 * Returns the client version string that is sent with login requests. It reads the VNO attribute
 * of /WinForms/Version from a WinFormsLib config file beside the application when that file
 * exists, and otherwise uses the executing assembly's version.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Runtime.CompilerServices;

namespace NORRAREL.SecurityCenter.Core.StationManger
{
	/// <summary>
	/// 得到版本号帮助类
	/// </summary>
	public class GetVersionHelper
	{
		/// <summary>
		/// 获取版本号
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetVersionNo()
		{
			string versionNo = "1.2.1.620";
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NORRAREL.SecurityCenter.WinFormsLib.dll.config");
			if (File.Exists(path))
			{
				try
				{
					XmlDocument xmlDocument = new XmlDocument();
					// A null resolver keeps Load from fetching external DTDs or entities.
					xmlDocument.XmlResolver = null;
					xmlDocument.Load(path);
					XmlNode xmlNode = xmlDocument.SelectSingleNode("/WinForms/Version");
					// If the element is missing, the built-in default is kept. If the element
					// exists without a VNO attribute, the null access throws and is rethrown as
					// the wrapped exception below.
					if (xmlNode?.Attributes != null)
					{
						versionNo = xmlNode.Attributes["VNO"].Value;
					}
				}
				catch (Exception ex)
				{
					throw new Exception("版本号读取错误:" + ex.Message);
				}
			}
			else
			{
				versionNo = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
			return versionNo;
		}
	}
}
