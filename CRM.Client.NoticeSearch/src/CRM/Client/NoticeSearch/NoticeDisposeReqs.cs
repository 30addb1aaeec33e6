/*
 * Builds a request that names a notice by its long id and carries user and station details in a
 * nested NoticeTokenInfo object, serialized under "tokenInfo".
 */
using Newtonsoft.Json;
using System;

namespace CRM.Client.NoticeSearch
{
    [Serializable]
    public class NoticeDisposeReqs
    {
        /// <summary>
        /// Null unless set. By default Json.NET then writes "tokenInfo": null, so the nested
        /// details must be assigned before the request is serialized.
        /// </summary>
        private NoticeTokenInfo _tokenInfo;

        [JsonProperty("tokenInfo")]
        public NoticeTokenInfo tokenInfo
        {
            get { return _tokenInfo; }
            set { _tokenInfo = value; }
        }


        private long _id;
        [JsonProperty("id")]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }

    }



    /// <summary>
    /// Four strings that group a user code and name with a station code and name.
    /// </summary>
    [Serializable]
    public class NoticeTokenInfo
    {


        private string _userCode;

        [JsonProperty("userCode")]
        public string userCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }
        private string _userName;
        [JsonProperty("userName")]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private string _stationCode;
        [JsonProperty("stationCode")]
        public string stationCode
        {
            get { return _stationCode; }
            set { _stationCode = value; }
        }

        private string _stationName;
        [JsonProperty("stationName")]
        public string stationName
        {
            get { return _stationName; }
            set { _stationName = value; }
        }
    }
}
