namespace NORRAREL.SecurityCenter.Core
{
    using System;
    using System.Runtime.CompilerServices;

    public static class ServiceConfigs
    {
        private static readonly ServiceSettings ServiceSetting;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ServiceElement GetServiceElement(string serviceName)
        {
            return ServiceSetting.SavedSettings[serviceName] as ServiceElement;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Save(ServiceElement element)
        {
            try
            {
                if (ServiceSetting.SavedSettings[element.ServiceName] is ServiceElement)
                {
                    ServiceSetting.SavedSettings[element.ServiceName] = element;
                }
                else
                {
                    ServiceSetting.SavedSettings.Add(element.ServiceName, element);
                }
                return ServiceSetting.Save();
            }
            catch (Exception)
            {
                return false;
            }
        }

        static ServiceConfigs()
        {
            ServiceSetting = ServiceSettings.Instance;
        }
    }
}
