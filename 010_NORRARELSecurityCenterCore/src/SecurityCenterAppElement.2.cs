using System.Configuration;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 安检系统常用的参数
    /// </summary>
    public class SecurityCenterAppElement : ConfigurationElement
    {
        #region 应用程序appId
        /// <summary>
        /// 应用程序appId
        /// </summary>
        [ConfigurationProperty("appId", IsRequired = true)]
        public string AppId
        {
            get { return this["appId"].ToString(); }
        }
        #endregion
        #region 应用程序名称
        /// <summary>
        /// 应用程序名称
        /// </summary>
        [ConfigurationProperty("appName", IsRequired = true)]
        public string AppName
        {
            get { return this["appName"] as string; }
        }
        #endregion
        #region 登录页面路径
        /// <summary>
        /// 登录页面路径
        /// </summary>
        [ConfigurationProperty("loginUrl", IsRequired = true)]
        public string LoginUrl
        {
            get { return this["loginUrl"] as string; }
        }
        #endregion
    }
}
