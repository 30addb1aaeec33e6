/*
 * Plain data for a response describing a platform subscription: platform identity and description,
 * the bound MAC address and organisation, a status, who created it and when, and who last updated
 * it and when. CreateTime is text while UpdateTime is a DateTime, so whatever fills this object
 * must supply each in that form.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 经营平台响应消息
    /// </summary>
    public class OperationSiteResponse
    {
        public string OpPlatformId { get; set; }
        public string OpPlatformName { get; set; }
        public string PlatformDesc { get; set; }
        public string MacAddress { get; set; }
        public string OrgCode { get; set; }
        public string OrgName { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// 订阅时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 订阅员工工号
        /// </summary>
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 订阅人员姓名
        /// </summary>
        public string CreateUserName { get; set; }

        /// <summary>
        /// 上次更新成功数据的时间
        /// </summary>
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 更新用户工号
        /// </summary>
        public string UpdateUserCode { get; set; }

        /// <summary>
        /// 更新用户名
        /// </summary>
        public string UpdateUserName { get; set; }
    }
}
