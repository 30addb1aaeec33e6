/*
 * Lazily builds one shared settings object. The first read of Singleton, under a lock, creates it,
 * fills the outlet insurance service address from the ISSUE service entry and the settings-file
 * path from the running assembly's folder, then publishes it; later reads return that instance
 * without locking. A failure in either lookup is logged and leaves an empty string instead of
 * throwing.
 */
using System;
using System.Reflection;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class LocalSettings
    {
        /// <summary>
        /// Stays null until a fully built instance is assigned at the end of the getter.
        /// </summary>
        private static LocalSettings singleton;
        private static readonly object locker = new object();
        public static LocalSettings Singleton
        {
            get
            {
                if (singleton == null)
                {
                    lock (locker)
                    {
                        // The second null check inside the lock stops two threads that both passed
                        // the first check from building two instances.
                        if (singleton == null)
                        {
                            LocalSettings instance = new LocalSettings();
                            #region 接口地址
                            // 网点保价单
                            instance.HttpIssueServiceAddress = GetIssueService();
                            #endregion
                            try
                            {
                                LocalSettings setting = instance;
                                Assembly asm = Assembly.GetExecutingAssembly();
                                //获取当前所运行的主执行程序目录
                                string currondir = asm.Location.Substring(0, asm.Location.LastIndexOf("\\",StringComparison.Ordinal)+1);
                                setting.LocalSettingsPath = currondir + "DesktopModules\\LocalSettings.xml";
                            }
                            catch (Exception ex)
                            {
                                Logger.Write("读取配置文件路径失败：" + ex.Message);
                                instance.LocalSettingsPath = "";
                            }
                            // Assigned last so other threads never see an instance whose fields
                            // are still being filled.
                            singleton = instance;
                        }
                    }
                }
                return singleton;
            }
        }

        private LocalSettings()
        {
        }

        public string LocalSettingsPath { get; set; }
        /// <summary>
        /// 是否启动虚拟话务坐席
        /// </summary>
        public string UseTel { get; set; }
		
		/// <summary>
        /// 客户端启用网点保价地址
        /// </summary>
        public string HttpIssueServiceAddress { get; set; }

        /// <summary>
        /// 初始化key
        /// </summary>
        /// <param name="testkey"></param>
        /// <param name="prodkey"></param>
        /// <returns></returns>
        private static string InitKey(string testkey, string prodkey)
        {
            try
            {
                // With no CRM entry configured, or if any lookup throws, the test key is returned.
                if(ServiceConfigs.GetServiceElement("CRM")==null)
                {
                    return testkey;
                }
                string cServerIp = ServiceConfigs.GetServiceElement("CRM").ServiceAddress;
                // Only an exact string match on the CRM address selects the production key.
                if (cServerIp == "10.203.20.1")
                    return prodkey;
                return testkey;
            }
            catch (Exception ex)
            {
                Logger.Write("初始化Key错误：" + ex.Message);
                return testkey;
            }
        }


        /// <summary>
        /// 获取网点保价服务地址
        /// </summary>
        /// <returns></returns>
        private static string GetIssueService()
        {
            string httpIssueServiceAddress = "";
            try
            {
                // A missing ISSUE entry yields an empty address instead of an exception.
                if(ServiceConfigs.GetServiceElement("ISSUE")==null)
                {
                    return httpIssueServiceAddress;
                }
                httpIssueServiceAddress = ServiceConfigs.GetServiceElement("ISSUE").ServiceAddress;
                return httpIssueServiceAddress;
            }
            catch (Exception ex)
            {
                Logger.Write("初始化网点保价服务地址运单接口错误：" + ex.Message);
                return httpIssueServiceAddress;
            }
        }
    }
    
}
