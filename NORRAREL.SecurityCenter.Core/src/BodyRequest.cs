/*
 * Wraps an encrypted request payload as the single JSON field "secret" for POST bodies.
 */
#region

using System;
using Newtonsoft.Json;

#endregion

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// REST 请求对象用于post请求
    /// </summary>
    [Serializable]
    public class BodyRequest
    {
        [JsonProperty(PropertyName = "secret")]
        public string secret { get; set; }
    }
}
