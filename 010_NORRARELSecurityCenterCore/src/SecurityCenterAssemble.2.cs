using System.Configuration;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 程序集信息
    /// </summary>
    public class SecurityCenterAssemble : ConfigurationElement
    {
        #region 程序集信息
        /// <summary>
        /// 程序集信息
        /// </summary>
        [ConfigurationProperty("AssembleName", IsRequired = true)]
        public string AssembleName
        {
            get
            {
                return this["AssembleName"].ToString();
            }
        }
        #endregion

        #region 程序名
        /// <summary>
        /// 程序名
        /// </summary>
        [ConfigurationProperty("TypeName", IsRequired = true)]
        public string TypeName
        {
            get { return this["TypeName"] as string; }
        }
        #endregion

        #region 程序集完整路径
        /// <summary>
        /// 程序集完整路径
        /// </summary>
        [ConfigurationProperty("FullType", IsRequired = true)]
        public string FullType
        {
            get { return this["FullType"] as string; }
        }
        #endregion
    }
}
