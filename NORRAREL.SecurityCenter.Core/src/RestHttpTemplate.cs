/*
 * Sends the HTTP calls used to check whether the server can be reached. CheckNetworkIsConnected
 * asks Windows for the network state; TryConnectLogin and TryConnectPage call it first and then
 * probe the server with SendPost or HttpGet. Both request methods turn failures that look like a
 * lost connection into the NetWorkError string, judged by CheckServerDisconnect from the exception
 * text. The probes treat only that string, or no network, as offline. SendPost adds nonce, time
 * and checksum headers to each call and sends the JSON DES-encoded inside a RestBodyRequest.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// RestHttp接口模板
    /// </summary>
    public class RestHttpTemplate
    {
        /// <summary>
        /// Cache for the MAC address sent with the login probe; null or empty makes GetNetCardMac
        /// query WMI again.
        /// </summary>
        private static string stringMAC = null;
        /// <summary>
        /// SendPost and HttpGet return this text in place of a body when a failure is classified as
        /// a lost connection, and callers detect it by string comparison.
        /// </summary>
        private static readonly string NetWorkError = "网络连接失败";
        //\SYSTEM32\sensapi.dll
        [System.Runtime.InteropServices.DllImport("sensapi.dll", SetLastError = true)]
        private static extern bool IsNetworkAlive(out int connectionDescription);

        //\SYSTEM32\wininet.dll
        [System.Runtime.InteropServices.DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref IntPtr dwFlag, int dwReserved);

        #region LAN的常量
        /// <summary>
        /// IsNetworkAlive reports this flag value for a LAN connection; only then is
        /// InternetGetConnectedState asked as well.
        /// </summary>
        private const int LanNetworkConnectedFlag = 1;
        #endregion

        /// <summary>
        /// Returns false only when CheckNetworkIsConnected finds no network or SendPost returns the
        /// NetWorkError text; any reply body, even an error page, counts as reachable.
        /// </summary>
        public static bool TryConnectLogin()
        {
            bool result = true;
            try
            {
                result = RestHttpTemplate.CheckNetworkIsConnected();
                if (!result)
                {
                    return result;
                }
                string interfaceUrl = ServiceConfigs.GetServiceElement("loginURL").ServiceAddress;
                // The probe sends a fixed login name with a fresh random GUID as the password, and
                // the reply body is not inspected, only whether the call got through.
                Dictionary<string, string> dictNameValue = new Dictionary<string, string>
                {
                    {"loginName", "demo_user"},
                    {"password", Guid.NewGuid().ToString("n")},
                    {"localTime",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")},
                    {"versionNo", GetVersionNo()},
                    {"macAddress", GetNetCardMac()}
                };
                JsonSerializerSettings jset = new JsonSerializerSettings();
                jset.NullValueHandling = NullValueHandling.Ignore;
                // CamelCasePropertyNamesContractResolver also processes dictionary keys, and these
                // keys already start in lowercase, so they go out unchanged.
                jset.ContractResolver = new CamelCasePropertyNamesContractResolver();
                result = string.Compare(RestHttpTemplate.SendPost(JsonConvert.SerializeObject(dictNameValue, jset),
                    interfaceUrl + "/v1/Auth/AuthenticateBypwd", null), RestHttpTemplate.NetWorkError, true) != 0;
            }
            catch (Exception ex)
            {
                // An unexpected error, such as GetVersionNo failing on update.xml, counts as
                // connected rather than offline.
                result = true;
                Console.WriteLine(ex);
            }
            return result;
        }

        /// <summary>
        /// HttpGet keeps IsOK true for HTTP error statuses, so a 404 or 500 still reports the page
        /// as reachable; only the NetWorkError text gives false.
        /// </summary>
        public static bool TryConnectPage(string url)
        {
            bool result = true;
            try
            {
                result = RestHttpTemplate.CheckNetworkIsConnected();
                if (!result)
                {
                    return result;
                }
                result = RestHttpTemplate.HttpGet(url, null, "UTF-8").IsOK;
            }
            catch (Exception ex)
            {
                result = true;
                Console.WriteLine(ex);
            }
            return result;
        }

        /// <summary>
        /// Returns the response body, the NetWorkError text when a failure looks like a lost
        /// connection, or an empty string for any other failure, which is swallowed.
        /// </summary>
        public static string SendPost(string json, string address, string accessToken)
        {
            Stream streamWrite = null;
            StreamReader streamReader = null;
            HttpWebResponse webResponse = null;
            HttpWebRequest webRequest = null;
            DateTime curDateTime = DateTime.Now;
            string result = "";
            try
            {
                // nonce, curTime and checkSum are all computed by ShaUtil from the same nonce and
                // curDateTime, so the three headers describe one moment.
                string nonce = ShaUtil.GetNonce();
                webRequest = (HttpWebRequest)WebRequest.Create(address);
                webRequest.Headers.Add("nonce", nonce);
                webRequest.Headers.Add("curTime", ShaUtil.GetTimeStamp(curDateTime));
                webRequest.Headers.Add("checkSum", ShaUtil.GetcheckSum(false, curDateTime, nonce));

                if (!string.IsNullOrEmpty(json))
                {
                    string encodeJson = json;
                    // The digest covers the plain JSON, while the body below carries the
                    // DES-encoded form inside the secret field.
                    webRequest.Headers.Add("digest", ShaUtil.GetRemark(encodeJson));
                }

                if (!string.IsNullOrEmpty(accessToken))
                {
                    webRequest.Headers.Add("accessToken", accessToken);
                }

                webRequest.AllowAutoRedirect = true;
                // With a 2000 ms timeout a slow server raises a timeout exception whose text holds
                // no (ddd) status, so CheckServerDisconnect treats it as disconnected and the
                // NetWorkError text is returned.
                webRequest.Timeout = 2000;
                webRequest.Method = "POST";
                webRequest.ContentType = "application/json; charset=UTF-8;";
                webRequest.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
                webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";

                // An empty json sends a POST with no body and no digest header.
                if (!string.IsNullOrEmpty(json))
                {
                    RestBodyRequest body = new RestBodyRequest();
                    body.secret = DesUtil.DesEncode(json);
                    byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
                    webRequest.ContentLength = data.Length;
                    if (webRequest.ContentLength > 0)
                    {
                        // Opening the request stream starts the connection, which is why
                        // name-resolution and connect failures reach the first catch.
                        using (Stream postStream = webRequest.GetRequestStream())
                        {
                            postStream.Write(data, 0, data.Length);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure before the response is requested returns an empty string unless it
                // looks like a lost connection.
                if (!RestHttpTemplate.CheckServerDisconnect(ex))
                {
                    return result;
                }
                Console.WriteLine(ex);
                result = RestHttpTemplate.NetWorkError;
                return result;
            }
            try
            {
                // GetResponse throws a WebException for error statuses, and its text contains the
                // status, for example (500). CheckServerDisconnect then returns false and the
                // result stays empty.
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                Console.WriteLine(webResponse.StatusCode);
                streamReader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8);
                result = streamReader.ReadToEnd();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                if (RestHttpTemplate.CheckServerDisconnect(ex))
                {
                    result = RestHttpTemplate.NetWorkError;
                }
            }
            finally
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                if (streamWrite != null)
                {
                    streamWrite.Close();
                }
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Http Get方式调用请求接口
        /// </summary>
        /// <param name="url">请求的URL</param>
        /// <param name="sortedList">请求的参数集合</param>
        /// <param name="charset">编码格式</param>
        /// <returns></returns>
        public static OfflineResult<string> HttpGet(string url, SortedList<string, string> sortedList, string charset = "UTF-8")
        {
            // ReturnObject receives the body or an error description, and Code receives the HTTP
            // status, or 0 when none arrived. IsOK turns false only when the failure is classified
            // as a lost connection.
            var ResultBo = OfflineResult<string>.CreateSuccessResult("");
            string result = string.Empty;
            int code = 0;
            Encoding encode = Encoding.UTF8;
            HttpWebResponse response = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(charset))
                {
                    encode = Encoding.GetEncoding(charset);
                }
                StringBuilder sb = new StringBuilder(256);
                if (sortedList != null)
                {
                    foreach (var paramItem in sortedList)
                    {
                        // SortedList yields keys in order: with a=1 and b set to x y under UTF-8,
                        // the query is a=1&b=x+y. The trailing & is trimmed, and the query is
                        // joined with ? or, when the URL already contains one, with &.
                        sb.AppendFormat("{0}={1}&", paramItem.Key,
                            HttpUtility.UrlEncode(paramItem.Value, encode));
                    }
                }

                var signstring = sb.ToString().Trim(new char[] { '&' });
                if (signstring.Length > 0)
                {
                    if (url.LastIndexOf('?') == -1)
                        url = string.Format("{0}?{1}", url, signstring);
                    else
                        url = string.Format("{0}&{1}", url, signstring);
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.AllowAutoRedirect = true;
                request.Timeout = 2000;
                request.Method = "GET";
                // Assigns the process-wide ServicePointManager callback on every call, so after
                // the first HttpGet, HTTPS requests made through ServicePointManager in this
                // application accept only certificates with no policy errors.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidate);
                response = (HttpWebResponse)request.GetResponse();
                StreamReader recvStream = new StreamReader(response.GetResponseStream(), encode);
                result = recvStream.ReadToEnd();
                code = Convert.ToInt32(response.StatusCode);
                recvStream.Close();
                response.Close();

            }
            catch (Exception ex)
            {
                // For an HTTP error status the WebException carries the response. Code then gets
                // the real status and the body becomes that code plus the exception text, while
                // IsOK stays true.
                response = response ?? (ex as WebException)?.Response as HttpWebResponse;
                if (response != null)
                {
                    code = Convert.ToInt32(response.StatusCode);
                    result = string.Format("http响应码：{0}======异常信息:{1}", code, ex.ToString());
                    response.Close();
                }
                else if (RestHttpTemplate.CheckServerDisconnect(ex))
                {
                    result = RestHttpTemplate.NetWorkError;
                }
            }
            ResultBo.ReturnObject = result;
            ResultBo.Code = code;
            // An exception that is neither an HTTP status nor a disconnect leaves an empty body
            // with IsOK true, because this comparison is the only failure test.
            if (string.Compare(result, RestHttpTemplate.NetWorkError, false) == 0)
            {
                ResultBo.SetFail(result);
            }

            return ResultBo;
        }

        /// <summary>
        /// 获取版本号
        /// </summary>
        /// <returns></returns>
        private static string GetVersionNo()
        {
            // Reads the version attribute of the UpdateInfo element in update.xml; without that
            // file, the executing assembly's version is used. An unreadable file or a missing
            // version attribute throws a wrapped exception, which TryConnectLogin catches.
            string VersionNo = "1.0.0.0";
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.xml");
            if (File.Exists(path))
            {
                try
                {
                    XmlDocument xml = new XmlDocument();
                    xml.Load(path);
                    XmlNode nodeView = xml.SelectSingleNode("//UpdateInfo");
                    if (nodeView != null && nodeView.Attributes != null)
                    {
                        VersionNo = nodeView.Attributes["version"].Value;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取版本号失败：" + ex.Message);
                }
            }
            else
                VersionNo = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            return VersionNo;
        }

        /// <summary>
        /// 获取网卡MAC地址，获取网卡只获取物理网卡（启用）
        /// </summary>
        /// <returns></returns>
        private static string GetNetCardMac()
        {
            try
            {
                // A cached MAC is returned without a WMI query; an empty cache, including the
                // empty string stored after a failure, triggers a new lookup.
                if (!string.IsNullOrEmpty(RestHttpTemplate.stringMAC))
                {
                    return stringMAC;
                }
                System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
                System.Management.ManagementObjectCollection moc = mc.GetInstances();
                foreach (System.Management.ManagementObject mo in moc)
                {
                    // Each IP-enabled adapter overwrites the cache, so the last one enumerated
                    // wins; with none enabled, the cache keeps its previous null or empty value.
                    if ((bool)mo["IPEnabled"] == true)
                        RestHttpTemplate.stringMAC = mo["MACAddress"].ToString();
                }
            }
            catch
            {
                RestHttpTemplate.stringMAC = "";
            }

            return RestHttpTemplate.stringMAC;
        }

        private static bool CheckValidate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // Accepts a server certificate only when chain and name validation reported no errors.
            return errors == SslPolicyErrors.None;
        }

        /// <summary>
        /// 检查服务器是否断开
        /// </summary>
        /// <param name="ex"></param>
        /// <returns>true 断开</returns>
        private static bool CheckServerDisconnect(Exception ex)
        {
            // A disconnect is assumed when the exception text contains one of the name-resolution
            // phrases, compared case-insensitively, or when it holds no parenthesized status. A
            // timeout or refused connection therefore counts as disconnected, while text
            // containing (404) does not.
            bool result = false;
            if (ex == null)
            {
                return result;
            }
            #region 网络异常
            List<string> listLike = new List<string>();
            listLike.Add("未能解析此远程名称");
            listLike.Add("the remote name could not be resolved");
            listLike.Add("failed to resolve remote name");
            listLike.Add("Could not resolve this remote name");
            // ToString includes inner exceptions and the stack trace, so the phrases are searched
            // there as well.
            string exMsg = ex.ToString() ?? "";
            foreach (var item in listLike)
            {
                if (exMsg.ToLower().Contains(item.ToLower()))
                {
                    result = true;
                    break;
                }
            }
            #endregion

            if (!result && RestHttpTemplate.ResolveHttpStatus(ex) < 1)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 解析http状态
        /// </summary>
        /// <param name="ex"></param>
        /// <returns> 0表示没有获取到结果 非0表示有结果</returns>
        private static int ResolveHttpStatus(Exception ex)
        {
            // Takes the first three digits wrapped in parentheses anywhere in the exception text:
            // The remote server returned an error: (404) Not Found. yields 404. With no match, the
            // result stays 0.
            int result = 0;
            if (ex == null)
            {
                return result;
            }
            string exMsg = ex.ToString() ?? "";
            string reg = @"\(\d{3}\)";
            Regex rRegex = new Regex(reg, RegexOptions.Compiled);
            Match rMatch = rRegex.Match(exMsg);
            if (rMatch.Success && rMatch.Value != null)
            {
                int.TryParse(rMatch.Value.Replace("(", "").Replace(")", ""), out result);
            }
            return result;
        }

        /// <summary>
        /// 检测网络是有有效的连接状态，把获取操作系统网络连接状态的非托管DLL函数放在这里
        /// </summary>
        /// <returns>true 网络已连接</returns>
        public static bool CheckNetworkIsConnected()
        {
            // On Windows IsNetworkAlive decides. For a LAN connection the answer is narrowed by
            // InternetGetConnectedState, and other connection types keep IsNetworkAlive's result.
            // Without sensapi.dll, the managed NetworkInterface check is used instead.
            bool result = false;
            int code = 0;
            try
            {
                result = RestHttpTemplate.IsNetworkAlive(out code);
            }
            catch (DllNotFoundException)
            {
                //非Windows(Mono)下没有sensapi.dll，用托管方法判断网络是否可用
                return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
            }
            // The Win32 error checks only write to the console; they do not change the returned
            // value.
            if (System.Runtime.InteropServices.Marshal.GetLastWin32Error() != 0)
            {
                Console.WriteLine("通过IsNetworkAlive非托管DLL函数，获取网络状态时异常");
            }
            if (result == true && code == RestHttpTemplate.LanNetworkConnectedFlag)
            {
                IntPtr connectionStatus = new IntPtr(0);
                result = RestHttpTemplate.InternetGetConnectedState(ref connectionStatus, 0);
                if (System.Runtime.InteropServices.Marshal.GetLastWin32Error() != 0)
                {
                    Console.WriteLine("通过InternetGetConnectedState非托管DLL函数，获取网络状态时异常");
                }
            }

            return result;
        }
    }
}
