/*
 * Pairs a picture request (media id, employee code, source type) with a response that holds a list
 * of image strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class IssuePictureRequest
    {
        /// <summary>
        /// 问题件照片ID
        /// </summary>
        [JsonProperty("mediaId")]
        public string MediaId { get; set; }

        [JsonProperty("empCode")]
        public string EmpCode { get; set; }

        [JsonProperty("sourceType")]
        public string SourceType { get; set; }
    }

    public class IssuePictureRespone
    {
        /// <summary>
        /// If the JSON has no "imgs" key, this list stays null, so check it before enumerating.
        /// </summary>
        [JsonProperty("imgs")]
        public List<string> imgs { get; set; }
    }
}
