/*
 * Returns the client's version string: the version attribute of the UpdateInfo element in
 * update.xml under the application base directory, or, when that file is absent or unreadable, the
 * executing assembly's version.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    public static class GetVersionHelper
    {
        /// <summary>
        /// 获取版本
        /// </summary>
        /// <returns></returns>
        public static string GetVersionNo()
        {
            string ret = "1.0.0.0";
            string v = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.xml");
            if (File.Exists(v))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(v);
                    XmlNode nodeUpdate = doc.SelectSingleNode("//UpdateInfo");
                    if (nodeUpdate != null && nodeUpdate.Attributes != null)
                    {
                        ret = nodeUpdate.Attributes["version"].Value;
                    }
                }
                catch
                {
                    ret = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
            }
            else
            {
                ret = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            return ret;
        }
    }
}
