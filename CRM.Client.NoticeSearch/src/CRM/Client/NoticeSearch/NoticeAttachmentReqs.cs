/*
 * Holds one string, sent or read under the JSON key "file"; a missing key leaves it null.
 */
using Newtonsoft.Json;

namespace CRM.Client.NoticeSearch
{
    public class NoticeAttachmentReqs
    {

        private string _file;


        [JsonProperty("file")]
        public string file
        {
            get { return _file; }
            set { _file = value; }
        }


    }
}
