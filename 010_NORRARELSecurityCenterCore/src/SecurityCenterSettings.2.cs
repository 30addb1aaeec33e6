using System.Configuration;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 安检系统的集合类
    /// </summary>
    public class SecurityCenterSettings : ConfigurationSection
    {
        #region 获取配置
        /// <summary>
        /// 获取配置
        /// </summary>
        /// <returns></returns>
        public static SecurityCenterSettings GetConfig()
        {
            return (SecurityCenterSettings)ConfigurationManager.GetSection("securityCenterConfig") ?? new SecurityCenterSettings();
        }
        #endregion

        #region 应用程序常用的参数
        /// <summary>
        /// 应用程序常用的参数
        /// </summary>
        [ConfigurationProperty("settings")]
        public SecurityCenterAppElement Settings
        {
            get { return (SecurityCenterAppElement)this["settings"] ?? new SecurityCenterAppElement();}
        }
        #endregion

        #region 程序集信息
        /// <summary>
        /// 程序集信息
        /// </summary>
        [ConfigurationProperty("assenbleType")]
        public SecurityCenterAssemble AssenbleType
        {
            get { return (SecurityCenterAssemble)this["assenbleType"]??new SecurityCenterAssemble(); }

        }

        #endregion
    }
}
