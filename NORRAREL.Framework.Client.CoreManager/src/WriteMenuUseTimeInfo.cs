using Newtonsoft.Json;
using System;
using NORRAREL.Framework.Client.Net;

namespace NORRAREL.Framework.Client.CoreManager
{
    [Serializable]
    public class WriteMenuUseTimeInfo
    {
        /// <summary>
        /// 员工编号
        /// </summary>
        [JsonProperty("empCode")]
        public string empCode { get; set; }
        /// <summary>
        /// 员工姓名
        /// </summary>
        [JsonProperty("empName")]
        public string empName { get; set; }

        /// <summary>
        /// 机构编号
        /// </summary>
        [JsonProperty("orgCode")]
        public string orgCode { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        [JsonProperty("orgName")]
        public string orgName { get; set; }

        /// <summary>
        /// 菜单编号
        /// </summary>
        [JsonProperty("menuCode")]
        public string menuCode { get; set; }

        /// <summary>
        /// 菜单名称
        /// </summary>
        [JsonProperty("menuName")]
        public string menuName { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        [JsonProperty("operatorTime")]
        public string operatorTime { get; set; }

        /// <summary>
        /// 操作结束时间
        /// </summary>
        [JsonProperty("operatorEndTime")]
        public string operatorEndTime { get; set; }

        /// <summary>
        /// 系统编号
        /// </summary>
        [JsonProperty("systemCode")]
        public string systemCode { get; set; }

        /// <summary>
        /// 空闲时间
        /// </summary>
        [JsonProperty("freeTime")]
        public string freeTime { get; set; }
    }
}
