namespace NORRAREL.SecurityCenter.Core
{
    using System;

    /// <summary>
    /// 系统列表模型
    /// </summary>
    public class AuthApplicationInfo
    {
        /// <summary>
        /// 系统ID
        /// </summary>
        public Guid AppId { get; set; }
        /// <summary>
        /// 系统名称
        /// </summary> 
        public string AppName { get; set; }
        /// <summary>
        /// 首页URL
        /// </summary>
        public string Url { get; set; }
    }
}
