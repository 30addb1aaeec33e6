/*
 * Returns the version from the version attribute of the UpdateInfo element in update.xml in the
 * app's base directory, or the executing assembly's version when that file is absent.
 */
#region

using System;
using System.IO;
using System.Reflection;
using System.Xml;

#endregion

namespace NORRAREL.SecurityCenter.Core
{
    public class VersionUtil
    {
        /// <summary>
        /// 获取版本号
        /// </summary>
        /// <returns></returns>
        public static string GetVersionNo()
        {
            // Kept only when update.xml exists but has no UpdateInfo element.
            string versionNo = "1.0.0.0";
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.xml");
            if (File.Exists(path))
            {
                try
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.Load(path);
                    XmlNode rootNode = xmlDoc.SelectSingleNode("//UpdateInfo");
                    if (rootNode != null && rootNode.Attributes != null)
                    {
                        // A missing version attribute gives a null here, so this throws and is
                        // rewrapped below.
                        versionNo = rootNode.Attributes["version"].Value;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is rethrown as a plain Exception carrying only the original
                    // message.
                    throw new Exception("获取版本号失败：" + ex.Message);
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
