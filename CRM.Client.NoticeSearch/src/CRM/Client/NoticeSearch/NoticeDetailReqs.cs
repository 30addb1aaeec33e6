/*
 * Pairs a numeric noticeId with a stationCode under JSON keys of the same names.
 */
using Newtonsoft.Json;
using System;

namespace CRM.Client.NoticeSearch
{
    [Serializable]
    public class NoticeDetailReqs
    {
        private long _noticeId;
       
        /// <summary>
        /// A long defaults to 0, so a request built without setting it still serializes "noticeId":
        /// 0 rather than leaving the key out.
        /// </summary>
        [JsonProperty("noticeId")]
        public long noticeId
        {
            get { return _noticeId; }
            set { _noticeId = value; }
        }
        private string _stationCode;
       
        [JsonProperty("stationCode")]
        public string stationCode
        {
            get { return _stationCode; }
            set { _stationCode = value; }
        }
    }
}
