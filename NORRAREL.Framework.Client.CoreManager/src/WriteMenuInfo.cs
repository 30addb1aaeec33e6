/*
 * Serializable model describing a menu use across three menu levels, each with an id and a name,
 * plus navType, navName and checkAppOrPC.
 */
using Newtonsoft.Json;
using System;
using NORRAREL.Framework.Client.Net;

namespace NORRAREL.Framework.Client.CoreManager
{
    [Serializable]
    public class WriteMenuInfo
    {
        /// <summary>
        /// JsonProperty fixes each JSON key to the current property name; the last three properties
        /// have no attribute and serialize under their own names.
        /// </summary>
        [JsonProperty("firMenuId")]
        public string firMenuId { get; set; }
        
        [JsonProperty("firMenuName")]
        public string firMenuName { get; set; }

        [JsonProperty("secMenuId")]
        public string secMenuId { get; set; }

        [JsonProperty("secMenuName")]
        public string secMenuName { get; set; }

        [JsonProperty("thiMenuId")]
        public string thiMenuId { get; set; }

        [JsonProperty("thiMenuName")]
        public string thiMenuName { get; set; }

        public string navType { get; set; }

        public string navName { get; set; }

        public string checkAppOrPC { get; set; }
    }
}
