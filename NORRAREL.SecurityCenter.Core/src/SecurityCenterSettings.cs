/*
 * Reads the custom configuration section registered at securityCenter/securityConfiguration and
 * exposes its settings and assenbleType child elements.
 */
using System.Configuration;

namespace NORRAREL.SecurityCenter.Core
{
    public class SecurityCenterSettings:ConfigurationSection
    {
        private const string SecurityConfig = "securityCenter/securityConfiguration";

        public static SecurityCenterSettings GetConfig()
        {
            // GetSection returns null when no such section is declared, so a new empty instance is
            // returned and callers never receive null.
            return
            (SecurityCenterSettings)ConfigurationManager.GetSection(SecurityConfig)
            ?? new SecurityCenterSettings();
        }

        /// <summary>
        /// “App”节点
        /// </summary>
        [ConfigurationProperty("settings")]
        public SecurityCenterAppElement Settings
        {
            get
            {
                // The ?? fallback gives callers an element instance rather than null when the
                // child is absent.
                return (SecurityCenterAppElement)this["settings"] ?? new SecurityCenterAppElement();
            }
        }
        /// <summary>
        /// 设置用户远程登录 程序集类型
        /// 为保证程序任何地方实例化权限类都在此实现
        /// </summary>
        [ConfigurationProperty("assenbleType")]
        public SecurityCenterAssemble AssenbleType
        {
            get
            {
                return (SecurityCenterAssemble)this["assenbleType"] ?? new SecurityCenterAssemble();
            }
        }
    }


}
