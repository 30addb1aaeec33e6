/*
 * Returns the version attribute of the first UpdateInfo element in update.xml in the application's
 * base directory, or the executing assembly's version when that file is absent or unreadable.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class VersionHelper
    {
        public static string GetVersionNo()
        {
            string version = "1.0.0.0";
            string mainUpdateFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.xml");
            if (File.Exists(mainUpdateFile))
            {
                try
                {
                    XmlDocument mainUpdateXmlDoc = new XmlDocument();
                    mainUpdateXmlDoc.Load(mainUpdateFile);
                    XmlNode UpdateInfoNode = mainUpdateXmlDoc.SelectSingleNode("//UpdateInfo");
                    if (UpdateInfoNode != null && UpdateInfoNode.Attributes != null)
                    {
                        version = UpdateInfoNode.Attributes["version"].Value;
                    }
                }
                catch
                {
                    version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
            }
            else
            {
                version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            return version;
        }
    }
}
