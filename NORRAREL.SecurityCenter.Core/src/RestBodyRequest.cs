/*
 * Wraps the DES-encoded request JSON so it serializes as an object with one lowercase secret
 * field.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// RestHttp请求体
    /// </summary>
    [Serializable]
    public class RestBodyRequest
    {
        [JsonProperty("secret")]
        public string secret { get; set; }
    }
}
