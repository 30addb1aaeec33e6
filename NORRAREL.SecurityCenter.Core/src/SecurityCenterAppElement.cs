/*
 * Maps a configuration element with three required attributes, appId, appName and loginUrl, to
 * read-only string properties; SecurityCenterSettings exposes it as its settings child.
 */
using System.Configuration;

namespace NORRAREL.SecurityCenter.Core
{
    public class SecurityCenterAppElement : ConfigurationElement
    {      
        [ConfigurationProperty("appId", IsRequired = true)]
        public string AppId
        {
            get
            {
                // Reads the value with ToString, while the two getters below use an as-cast.
                return this["appId"].ToString();
            }
        }

        [ConfigurationProperty("appName", IsRequired = true)]
        public string AppName
        {
            get
            {
                return this["appName"] as string;
            }
        }

        [ConfigurationProperty("loginUrl", IsRequired = true)]
        public string LoginUrl
        {
            get
            {
                return this["loginUrl"] as string;
            }
        }
        
    }
}
