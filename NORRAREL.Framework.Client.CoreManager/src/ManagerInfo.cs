using Newtonsoft.Json;
using System;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 主管信息
    /// </summary>
    [Serializable]
    public class ManagerInfo
    {
        /// <summary>
        /// 工号
        /// </summary>
        [JsonProperty("employeeCode")]
        public string employeeCode { get; set; }
        /// <summary>
        /// 机构
        /// </summary>
        [JsonProperty("organizationCode")]
        public string organizationCode { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        [JsonProperty("userName")]
        public string userName { get; set; }
    }
}
