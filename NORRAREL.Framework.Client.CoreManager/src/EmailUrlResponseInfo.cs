/*
 * Serializable response model carrying one string, the mailUrl returned for the mail system
 * redirect page.
 */
using System;
using NORRAREL.Framework.Client.Net;

namespace NORRAREL.Framework.Client.CoreManager
{
    [Serializable]
    public class EmailUrlResponseInfo
    {
        /// <summary>
        /// 邮件系统跳转页面URL
        /// </summary>
        public string mailUrl { get; set; }
    }
}
