/*
 * Request model for the random-code authentication call, holding only the jzToken string.
 */
using NORRAREL.Framework.Client.Net;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 1.4.1	随机码认证请求参数
    /// </summary>
    public class SQRRequestInfo
    {
        public string jzToken { get; set; }
    }
}
