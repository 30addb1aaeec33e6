/*
 * Saves a fixed service entry for the Authorization key through ServiceConfigs, then looks the
 * same key up again.
 */
using NORRAREL.SecurityCenter.GlobalModel;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 测试类
    /// </summary>
    public class TestServiceConfig
    {
        #region 保存信息
        /// <summary>
        /// 保存信息
        /// </summary>
        public void SaveConfig()
        {
            ServiceConfigs.Save(new ServiceElement { ServiceName = ServiceAddress.Authorization, IsSecret = false, ServiceAddress = "http://203.0.113.10:15008/RemoteWcfServices/RemoteManualWcfService.svc/json"});
            // This lookup uses the key that was just saved; its returned element is not stored.
            ServiceConfigs.GetServiceElement(ServiceAddress.Authorization);
        }
        #endregion 
    }
}
