/*
 * Response model for the random-code authentication call, holding only its result string.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 1.4.2	随机码认证响应参数
    /// </summary>
    public class SQRResponseInfo
    {
        public string result { get; set; }
    }

}
