/*
 * Loads server feature switches once at startup. The constructor stores a callback that supplies
 * the switch request, and Do calls it and posts the request through GetSwitchKeys. Do then copies
 * the value of each requested key from the reply into AuthManager.HeadSwitchDictionary. Any
 * failure is only logged.
 */
using System;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.Net;
using System.Collections.Generic;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 后台线程读取开关
    /// </summary>
    public class PadLoginTask : InitTaskBase
    {
        public PadLoginTask(Func<ElkSwitchInfo> getFunc)
        {
            this.elkSwitchInfos = getFunc;
        }

        /// <summary>
        /// Holds the supplier passed to the constructor. Do checks it for null, because nothing
        /// requires the caller to pass one.
        /// </summary>
        private event Func<ElkSwitchInfo> elkSwitchInfos;

        public override void Do()
        {
            try
            {
                ElkSwitchInfo elkSwitchInfo = null;
                if (this.elkSwitchInfos != null)
                {
                    elkSwitchInfo = this.elkSwitchInfos();
                }

                if (elkSwitchInfo != null)
                {
                    var response = GetSwitchKeys(elkSwitchInfo);
                    // The new dictionary is published only after every key has been copied. So if
                    // a duplicate entry in Keys or a failed lookup on Data throws part way
                    // through, the catch logs it and the previous switches stay in place.
                    Dictionary<string, string> switches = new Dictionary<string, string>();
                    if (response != null && response.Data != null)
                    {
                        foreach (string key in elkSwitchInfo.Keys)
                        {
                            switches.Add(key.ToString(), ((dynamic)response.Data)[key].ToString());
                        }
                        AuthManager.HeadSwitchDictionary = switches;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("获取开关失败:" + ex);
            }
        }

        public BodyResponse<object> GetSwitchKeys(ElkSwitchInfo switchInfo)
        {
            // Posts the request object to the /publicProperty/get path of the baseURLForDownload
            // service and reads the reply as BodyResponse<object>.
            return NetHelper.SendJsonDataForSearch<BodyResponse<object>>(
                ServiceConfigs.GetServiceElement("baseURLForDownload").ServiceAddress +
                "/publicProperty/get", switchInfo, 10);
        }
    }
}
