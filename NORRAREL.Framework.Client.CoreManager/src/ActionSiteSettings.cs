/*
 * Plain settings for one work site: its name and description, the organisation code, the machine's
 * MAC address, and a tick length in minutes that defaults to 1.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    public class ActionSiteSettings
    {
        /// <summary>
        /// 站点名
        /// </summary>
        public string ActionSiteName { get; set; }

        /// <summary>
        /// 站点描述
        /// </summary>
        public string ActionSiteDesc { get; set; }

        /// <summary>
        /// 作业站点
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// Mac地址
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// 刻度数，默认为1分钟一刻度
        /// </summary>
        public int TickMinutes { get; set; } = 1;

    }
}
