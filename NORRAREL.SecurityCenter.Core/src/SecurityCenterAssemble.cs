/*
 * Maps a configuration element with three required string attributes, AssembleName, TypeName and
 * FullType, which SecurityCenterSettings exposes as assenbleType; nothing here loads or reflects
 * on these names, and the attribute keys must match the configuration file's casing exactly.
 */
using System.Configuration;


namespace NORRAREL.SecurityCenter.Core
{
    public class SecurityCenterAssemble : ConfigurationElement
    {
        /// <summary>
        /// 获取反射时程序集全名
        /// </summary>
        [ConfigurationProperty("AssembleName", IsRequired = true)]
        public string AssembleName
        {
            get
            {
                // Read with ToString, whereas TypeName and FullType use an as-cast.
                return this["AssembleName"].ToString();
            }
        }

        /// <summary>
        /// 获取反射时程序集类名
        /// </summary>
        [ConfigurationProperty("TypeName", IsRequired = true)]
        public string TypeName
        {
            get
            {
                return this["TypeName"] as string;
            }
        }

        /// <summary>
        /// 获取反射时程序集实现权限类名
        /// </summary>
        [ConfigurationProperty("FullType", IsRequired = true)]
        public string FullType
        {
            get
            {
                return this["FullType"] as string;
            }
        }
    }

}
