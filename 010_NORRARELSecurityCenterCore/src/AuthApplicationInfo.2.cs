using System;

namespace NORRAREL.SecurityCenter.Core
{
    public class AuthApplicationInfo
    {
        /// <summary>
        /// 应用系统Id
        /// </summary>
        public Guid AppId { get; set; }

        /// <summary>
        /// 应用系统名称
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// 链接
        /// </summary>
        public string Url { get; set; }
    }
}
