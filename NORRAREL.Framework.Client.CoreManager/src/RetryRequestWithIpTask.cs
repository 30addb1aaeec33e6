/*
 * Lets a failed web request be sent once more to its service's fallback IP address. Do installs a
 * callback on NetHelper that receives the failed request and its post body. The callback finds a
 * saved service whose address starts the URL and whose IP is still unused, swaps the URL's
 * authority for the IP's, and resends the request with its headers and settings copied. It returns
 * the response text, or an empty string when no IP is available or the resend fails.
 */
using System;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using System.Net;
using System.IO;
using System.Linq;

namespace NORRAREL.Framework.Client.CoreManager
{

    public class RetryRequestWithIpTask : InitTaskBase
    {
        public override void Do()
        {
            NetHelper.RetryRequestWithIpAddress = (webrequest, postdata) =>
           {
               string url = webrequest.RequestUri.AbsoluteUri;
               string ipAddress = string.Empty;
               if (!TryGetIpAddressWithUrl(url, out ipAddress))
               {
                   //无可用IP地址
                   return string.Empty;
               }

               string postUrl = BuildIpUrl(url, ipAddress);
               return OpenRequestWithIp(webrequest, postUrl, postdata);
           };
        }

        /// <summary>
        /// 解析URL是否存在有可用IP
        /// </summary>
        /// <param name="url"></param>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        private bool TryGetIpAddressWithUrl(string url, out string ipAddress)
        {
            bool result = false;
            ipAddress = string.Empty;
            var serivceAddresses = ServiceSettings.Instance.SavedSettings.Values;
            foreach (ServiceElement se in serivceAddresses)
            {
                // A service qualifies only while UseIp is false, and it is set to true at once. A
                // second failure against the same service therefore finds no IP, and the callback
                // returns empty. The loop does not stop at the first match, so every matching
                // service is flagged and the last one's IP is used.
                if (se != null && url.StartsWith(se.ServiceAddress) && se.UseIpStatus.HasIp && !se.UseIpStatus.UseIp)
                {
                    result = true;
                    ipAddress = se.IpAddress;
                    ///将IP切换状态设置为True
                    se.UseIpStatus.UseIp = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 构建IP URL地址
        /// </summary>
        /// <param name="urlStr"></param>
        /// <param name="ipStr"></param>
        /// <returns></returns>
        private string BuildIpUrl(string urlStr, string ipStr)
        {
            string postUrl = string.Empty;
            Uri url = new Uri(urlStr);
            Uri ip = new Uri(ipStr);
            // Authority is the host plus any non-default port. For example, with a request to
            // host:8080 and an IP entry whose authority is ip:9000, only that part is swapped, and
            // the scheme, path and query are kept. Replace changes every occurrence of that text.
            // IpAddress must be an absolute URI, or new Uri throws UriFormatException.
            postUrl = urlStr.Replace(url.Authority, ip.Authority);

            return postUrl;
        }

        /// <summary>
        /// 使用IP地址发送请求
        /// </summary>
        /// <param name="oldRequst"></param>
        /// <param name="posturl"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        private string OpenRequestWithIp(HttpWebRequest oldRequst, string posturl, string postData)
        {
            string responseXml = string.Empty;
            Stream resStream = null;
            StreamReader strmReader = null;
            HttpWebResponse httpwResponse = null;
            HttpWebRequest httpwReqst = null;
            // HttpWebRequest restricts these headers and Headers.Add throws for them, so they are
            // skipped here and copied through properties below. Host then comes from the IP URL.
            string[] filterHeaderArray = new[] { "Accept", "User-Agent", "Content-Type", "Host", "Content-Length", "Expect" };
            httpwReqst = (HttpWebRequest)WebRequest.Create(posturl);
            foreach (string headerKey in oldRequst.Headers.AllKeys)
            {
                if (!filterHeaderArray.Contains(headerKey))
                {
                    httpwReqst.Headers.Add(headerKey, oldRequst.Headers[headerKey]);
                }

            }
            httpwReqst.AllowAutoRedirect = oldRequst.AllowAutoRedirect;
            httpwReqst.Timeout = oldRequst.Timeout;
            httpwReqst.Method = oldRequst.Method;
            httpwReqst.Accept = oldRequst.Accept;
            httpwReqst.UserAgent = oldRequst.UserAgent;
            httpwReqst.ContentType = oldRequst.ContentType;
            httpwReqst.Expect = oldRequst.Expect;

            byte[] contentBytes = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(postData);
            // This is the UTF-8 byte count, not the character count: a two-character Chinese body
            // is six bytes.
            httpwReqst.ContentLength = contentBytes.Length;
            try
            {
                using (Stream stream = httpwReqst.GetRequestStream())
                {
                    stream.Write(contentBytes, 0, contentBytes.Length);
                }
            }
            catch (Exception e)
            {
                // A failed body write is only logged, and the response is still requested.
                Logger.Write(string.Format("Retry-IP-ExceptionMessage:{0}", e.Message));
            }

            try
            {
                httpwResponse = (HttpWebResponse)httpwReqst.GetResponse();

                if (httpwResponse.StatusCode == HttpStatusCode.OK)
                {
                    resStream = httpwResponse.GetResponseStream();
                    if (resStream != null)
                    {
                        strmReader = new StreamReader(resStream, System.Text.Encoding.GetEncoding("UTF-8"));
                    }

                    if (strmReader != null)
                    {
                        responseXml = strmReader.ReadToEnd();
                    }

                }
                else
                {
                    Logger.Write("Retry-IP-ExceptionMessage:连接服务器失败,失败状态：" + httpwResponse.StatusCode);
                }

            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                Logger.Write(string.Format("Retry-IP-ExceptionMessage:{0}", ex.Message));
            }
            finally
            {
                // The reader, stream and response are closed in this order whatever happened.
                // responseXml stays empty on any failure.
                if (strmReader != null)
                {
                    strmReader.Close();
                }

                if (resStream != null)
                {
                    resStream.Close();
                }

                if (httpwResponse != null)
                {
                    httpwResponse.Close();
                }
            }
            return responseXml;
        }
    }
}
