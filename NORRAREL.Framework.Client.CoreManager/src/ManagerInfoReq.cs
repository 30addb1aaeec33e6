using Newtonsoft.Json;
using System;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 主管信息请求
    /// </summary>
    [Serializable]
    public class ManagerInfoReq
    {
        /// <summary>
        /// 机构code
        /// </summary>
        [JsonProperty("organizationCode")]
        public string[] organizationCode { get; set; }
    }
}
