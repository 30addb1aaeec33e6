/*
 * Represents one attachment as four string properties, each backed by a private field and bound by
 * its JsonProperty attribute to a JSON key of the same spelling.
 */
using Newtonsoft.Json;
using System;

namespace CRM.Client.NoticeSearch
{
    [Serializable]
    public class NoticeAttachment
    {

        private string _userCode;
        [JsonProperty("userCode")]
        public string userCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        private string _stationCode;

        [JsonProperty("stationCode")]
        public string stationCode
        {
            get { return _stationCode; }
            set { _stationCode = value; }
        }


        private string _fileName;
        [JsonProperty("fileName")]
        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Because the class is marked [Serializable], its binary form uses these underscored field
        /// names, so renaming a field changes that format even when the JSON keys stay the same.
        /// </summary>
        private string _fileTfsKey;

        [JsonProperty("fileTfsKey")]
        public string fileTfsKey
        {
            get { return _fileTfsKey; }
            set { _fileTfsKey = value; }
        }
    }
}
