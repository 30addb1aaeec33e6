/*
 * Reads two strings, keyed "tfsKey" and "imageUrl", from JSON; Json.NET leaves either one null
 * when its key is absent, so callers must check before using them.
 */
using Newtonsoft.Json;

namespace CRM.Client.NoticeSearch
{
    public class NoticeAttachmentResp
    {

        private string _tfsKey;


        [JsonProperty("tfsKey")]
        public string tfsKey
        {
            get { return _tfsKey; }
            set { _tfsKey = value; }
        }

        private string _imageUrl;

        [JsonProperty("imageUrl")]
        public string imageUrl
        {
            get { return _imageUrl; }
            set { _imageUrl = value; }
        }

    }
}
