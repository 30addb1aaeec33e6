/*
 * Models a JSON response whose "data" array Newtonsoft.Json turns into code/name pairs.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using Newtonsoft.Json;


namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 所有子件反回信息模型
    /// </summary>
    public class AllShareResp
    {
        /// <summary>
        /// Binds the JSON key "data" to list; a missing key leaves it null.
        /// </summary>
        [JsonProperty("data")]
        public List<AllShareRespInfo> list { get; set; }
    }



    /// <summary>
    /// 子件info
    /// </summary>
    public class AllShareRespInfo
    {
        /// <summary>
        /// 子件code
        /// </summary>
        [JsonProperty("code")]
        public string code { get; set; }

        /// <summary>
        /// 子件name
        /// </summary>
        [JsonProperty("name")]
        public string name { get; set; }
    }



}
