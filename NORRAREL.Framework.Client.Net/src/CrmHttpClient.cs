/*
 * Subclasses HttpClientBase with hooks that behave like the base ones, so SendResut still returns
 * null; the instance property Instance hands back one shared static CrmHttpClient.
 */
using System.Net;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Net;

namespace NORRAREL.Framework.Client.Net
{
    public class CrmHttpClient : HttpClientBase
    {
        private static readonly HttpClientBase httpClient = new CrmHttpClient();

        public HttpClientBase Instance
        {
            get { return httpClient; }
        }

        protected override HttpWebResponse RequestBefore<T>(HttpWebRequest httpWebRequest, T postData)
        {
            return httpWebRequest.GetResponse() as HttpWebResponse;
        }

        protected override T ResponseAfter<T>(HttpWebResponse httpWebResponse)
        {
            return default(T);
        }
    }
}
