/*
 * Holds a notice id together with two string lists, stationTypeList and roleList, read from or
 * written to JSON under their matching keys.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CRM.Client.NoticeSearch
{
    [Serializable]
    public class NoticeResp
    {
        /// <summary>
        /// Either list stays null when its key is absent, so check for null before iterating.
        /// </summary>
        private List<string> _stationTypeList; 
        [JsonProperty("stationTypeList")]
        public List<string> stationTypeList
        {
            get { return _stationTypeList; }
            set { _stationTypeList = value; }
        }
        private List<string> _roleList;
        [JsonProperty("roleList")]
        public List<string> roleList
        {
            get { return _roleList; }
            set { _roleList = value; }
        }
        private long _id;
        [JsonProperty("id")]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
