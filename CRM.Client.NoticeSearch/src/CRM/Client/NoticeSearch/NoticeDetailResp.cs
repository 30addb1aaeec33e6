/*
 * Describes one notice as it appears in JSON, plus the NoticeFileInfo type that FileInf nests for
 * attachments. Json.NET fills each property through its setter, using the key in its JsonProperty
 * attribute. Keys absent from the payload leave strings and lists null and the numbers 0.
 * Attachments can arrive in two ways, as a plain string list and as structured NoticeFileInfo
 * entries, and nothing here keeps the two lists in step.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CRM.Client.NoticeSearch
{
    [Serializable]
    public class NoticeDetailResp
    {
        private long _id;
        [JsonProperty("id")]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _intro;

        [JsonProperty("intro")]
        public string intro
        {
            get { return _intro; }
            set { _intro = value; }
        }

        private string _title;

        [JsonProperty("title")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

       /// <summary>
       /// Plain string form of the file details; it is not derived from FileInf and stays null when
       /// its key is missing.
       /// </summary>
       private List<string> _strFileInf; 
        [JsonProperty("strFileInf")]
        public List<string> strFileInf
        {
            get { return _strFileInf; }
            set { _strFileInf = value; }
        }

        /// <summary>
        /// This field has no access modifier, so it is private like the others. Its key is
        /// capitalised: it is written exactly that way on serialization, while Json.NET matches it
        /// without regard to case when reading.
        /// </summary>
        List<NoticeFileInfo> _FileInf;
        [JsonProperty("FileInf")]
        public List<NoticeFileInfo> FileInf
        {
            get { return _FileInf; }
            set { _FileInf = value; }
        }

        /// <summary>
        /// Kept as raw text. No date parsing happens here, so its format is whatever the payload
        /// sends.
        /// </summary>
        private string _sendTime; 
        [JsonProperty("sendTime")]
        public string sendTime
        {
            get { return _sendTime; }
            set { _sendTime = value; }
        }

        private string _stationCode;
        [JsonProperty("stationCode")]
        public string stationCode
        {
            get { return _stationCode; }
            set { _stationCode = value; }
        }

        private string _stationInf;
        [JsonProperty("stationInf")]
        public string stationInf
        {
            get { return _stationInf; }
            set { _stationInf = value; }
        }

        private string _userCode;
        [JsonProperty("userCode")]
        public string userCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        private string _userInf;
        [JsonProperty("userInf")]
        public string userInf
        {
            get { return _userInf; }
            set { _userInf = value; }
        }
        private string _content; 

        [JsonProperty("content")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// A missing key leaves 0, which cannot be told apart from a real count of zero.
        /// </summary>
        private int _sendCount;

        [JsonProperty("sendCount")]
        public int sendCount
        {
            get { return _sendCount; }
            set { _sendCount = value; }
        }

        private string _sendOrg;
        [JsonProperty("sendOrg")]
        public string sendOrg
        {
            get { return _sendOrg; }
            set { _sendOrg = value; }
        }

        private string _sendRole;

        [JsonProperty("sendRole")]
        public string sendRole
        {
            get { return _sendRole; }
            set { _sendRole = value; }
        }
    }

    /// <summary>
    /// One attachment entry inside FileInf. All four values are strings, fileId included, so
    /// Json.NET converts a JSON number in that key to text.
    /// </summary>
    [Serializable]
    public class NoticeFileInfo
    {

        private string _fileName;
        [JsonProperty("fileName")]
        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private string _fileTfsKey;
        [JsonProperty("fileTfsKey")]
        public string fileTfsKey
        {
            get { return _fileTfsKey; }
            set { _fileTfsKey = value; }
        }

        private string _fileId;
        [JsonProperty("fileId")]
        public string fileId
        {
            get { return _fileId; }
            set { _fileId = value; }
        }

        private string _fileUrl;
        [JsonProperty("fileUrl")]
        public string fileUrl
        {
            get { return _fileUrl; }
            set { _fileUrl = value; }
        }

    }
}
