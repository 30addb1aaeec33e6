/*
 * Probes a fixed set of service hosts by ICMP ping, times each probe and rates the link as Good,
 * Normal or Bad with matching advice text. It also offers GET, form POST and XML POST helpers that
 * return an ExecuteResult carrying the status code and either the body or error text. GetNetStat
 * drives TryTestNetSpeed, which runs GetHttpResult over the shared static UrlList, and each probe
 * goes through PingUrl and Ping. TryGetPage and TryPostPage first ask the OS, through sensapi and
 * wininet, whether a network is present, and only then send a real request. All three HTTP helpers
 * replace the process-wide certificate validation callback and sort exceptions through
 * CheckServerDisconnect and ResolveHttpStatus.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class EasyWebUtil
    {
        #region 变量

        /// <summary>
        /// Used as the body text when CheckServerDisconnect judges the host unreachable; each HTTP
        /// helper then fails the result by an exact, case-sensitive comparison against this same
        /// string.
        /// </summary>
        private static readonly string _NetWorkError = "网络连接失败";
        /// <summary>
        /// Shown as a probe's Result when its ping fails.
        /// </summary>
        private static readonly string _NetDiscount = "访问失败";
        /// <summary>
        /// Returned as the address text when a ping fails or the URL cannot be parsed, so IPAddress
        /// holds this text instead of an address for unreachable hosts.
        /// </summary>
        private static readonly string _IPResolveFail = "解析失败";
        /// <summary>
        /// Threshold in milliseconds: a single probe above it is rated Normal, and GetNetStat
        /// reports Good only when every probe is at or below it.
        /// </summary>
        private static readonly long _MinCostTime = 100; //耗时小于此值时，认为网速正常
        /// <summary>
        /// Maps each status's enum description to its advice text; it is filled once in the static
        /// constructor and read by GetNetStat.
        /// </summary>
        private static readonly IDictionary<string, string> DictMsg = new Dictionary<string, string>();
        #endregion

        //探测地址
        private static List<NetSpeedEntity> UrlList = new List<NetSpeedEntity>()
        {
            new NetSpeedEntity() {Id=1,Name="物流公司官网" ,ShowUrl="portal.courier.example", Url="http://portal.courier.example", Result="",Miliseconds= 0,NetStatus=NetStatusEnum.Good},
            new NetSpeedEntity() {Id=2,Name="物流公司内网" ,ShowUrl= "pda.courier.example", Url="http://pda.courier.example", Result="",Miliseconds= 0,NetStatus=NetStatusEnum.Good},
            new NetSpeedEntity() {Id=3,Name="百度官网",ShowUrl="www.baidu.com", Url="https://www.baidu.com", Result="",Miliseconds= 0,NetStatus=NetStatusEnum.Good},
        };

        /// <summary>
        /// Keys come from EnumHelper.GetEnumDescription, so the three descriptions must differ:
        /// Dictionary.Add throws on a duplicate key, which would fail type initialization and make
        /// every member of the class unusable.
        /// </summary>
        static EasyWebUtil()
        {
            var key = EnumHelper.GetEnumDescription(NetStatusEnum.Good);
            DictMsg.Add(key, "当前网络状况良好，符合尊者操作要求。");
            key = EnumHelper.GetEnumDescription(NetStatusEnum.Bad);
            DictMsg.Add(key, "当前无法访问任何网络，请确认网线插口是否断开以及网络是否可用。");
            key = EnumHelper.GetEnumDescription(NetStatusEnum.Normal);
            DictMsg.Add(key, "当前网络环境较差，可能会导致操作异常，建议连接至其他网络。");
        }

        /// <summary>
        /// Runs the probes synchronously, so the call blocks for roughly up to two seconds per host
        /// (the ping timeout), then condenses the per-host results into one status, a total time
        /// and advice.
        /// </summary>
        public static NetSpeedStatEntity GetNetStat()
        {
            var list = TryTestNetSpeed();
            var key = EnumHelper.GetEnumDescription(NetStatusEnum.Good);
            var statEntity = new NetSpeedStatEntity()
            {
                NetSpeedList = list,
                TotalMiliseconds = 0,
                NetStatus = NetStatusEnum.Good,
                Advice = DictMsg[key]
            };
            // With no probes, the Good defaults set above are returned unchanged.
            if (list == null || !list.Any())
            {
                return statEntity;
            }
            // Failed probes carry the int.MaxValue set by GetHttpResult, so any unreachable host
            // dominates this total.
            statEntity.TotalMiliseconds = list.Sum(x => x.Miliseconds);
            // Rating: Good needs every probe at or below _MinCostTime, and failed probes
            // (int.MaxValue) always block it. Otherwise all-failed gives Bad and any mix gives
            // Normal. Example: 30 ms, 250 ms and one failure is not all fast, and one failure out
            // of three is not all failed, so the result is Normal.
            var err_count = list.Where(x => x.CanNotConnect).Count(); //无法连接的网址数量
            //全部请求成功并且耗时均小于100毫秒
            if (list.Where(x => x.Miliseconds <= _MinCostTime).Count() == list.Count)
            {
                statEntity.NetStatus = NetStatusEnum.Good;
            }
            else if (err_count == list.Count)
            {
                statEntity.NetStatus = NetStatusEnum.Bad;
            }
            else
            {
                statEntity.NetStatus = NetStatusEnum.Normal;
            }
            statEntity.Advice = DictMsg[statEntity.Result];
            statEntity.IPAddressList = list.Count > 1 ? list[1].IPAddress : string.Join(",", list.Select(x=>x.IPAddress));
            return statEntity;
        }


        /// <summary>
        /// 检测网速状态
        /// </summary>
        /// <param name="isSync">是否为同步</param>
        /// <returns></returns>
        public static List<NetSpeedEntity> TryTestNetSpeed(bool isSync = true)
        {
            // This is the shared static list itself, not a copy: each probe overwrites fields on
            // its entry in place and the same instance is returned, so results from one call are
            // visible to, and overwritten by, any other call.
            var netUrlList = UrlList;
            var taskList = new List<Task>();
            foreach (var item in netUrlList)
            {
                // Copied so that each task closure captures its own entry, however the compiler
                // scopes the foreach variable.
                var _item = item;
                if (isSync)
                {
                    // Synchronous mode probes hosts one after another, so the total wait is the
                    // sum of all probes.
                    GetHttpResult(_item);
                }
                else
                {
                    // Asynchronous mode starts one task per host so that the probes overlap.
                    var task = Task.Factory.StartNew(() => { GetHttpResult(_item); });
                    taskList.Add(task);
                }
            }


            if (taskList.Any())
            {
                // Both modes return only after every probe has finished; they differ only in
                // whether the probes overlap.
                Task.WaitAll(taskList.ToArray());
            }
            return netUrlList;
        }

        /// <summary>
        /// 请求URL并设置结果
        /// </summary>
        /// <param name="item"></param>
        private static void GetHttpResult(NetSpeedEntity item)
        {
            // The timing wraps the whole PingUrl call, including URL parsing and name resolution,
            // not just the echo round trip.
            var sw = Stopwatch.StartNew();
            ExecuteResult<string> httpRt = ExecuteResult<string>.CreateSuccessResult("");
            try
            {
                // The probe is an ICMP ping of the URL's host; no HTTP request is sent.
                httpRt = PingUrl(item.Url);
            }
            catch (Exception ex)
            {
                httpRt.SetFail(ex.ToString());
            }
            sw.Stop();
            // After a failed ping this holds the _IPResolveFail text rather than an address.
            item.IPAddress = httpRt.ReturnObject;
            if (httpRt.IsOK)
            {
                item.Result = string.Format("{0}ms", sw.ElapsedMilliseconds);
                item.Miliseconds = sw.ElapsedMilliseconds;
                item.CanNotConnect = false;
                item.NetStatus = NetStatusEnum.Good;
                // Example: a ping that completes in 150 ms is reachable but rated Normal, while
                // one that completes in 80 ms stays Good.
                if (item.Miliseconds > _MinCostTime)
                {
                    item.NetStatus = NetStatusEnum.Normal;
                }
            }
            else
            {
                item.Result = _NetDiscount;
                // int.MaxValue marks an unreachable host so that it always exceeds _MinCostTime in
                // GetNetStat's Good test.
                item.Miliseconds = int.MaxValue;
                item.CanNotConnect = true;
                item.NetStatus = NetStatusEnum.Bad;
            }
        }

        /// <summary>
        /// IsNetworkAlive reports whether any network connection exists and, through its out
        /// parameter, what kind; SetLastError lets GetLastWin32Error read its error code
        /// afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("sensapi.dll", SetLastError = true)]
        private static extern bool IsNetworkAlive(out int connectionDescription);

        /// <summary>
        /// Compared with the IsNetworkAlive connection description; only an exact match triggers
        /// the second, wininet check in CheckNetworkIsConnected.
        /// </summary>
        private const int LanNetworkConnectedFlag = 0x01;

        /// <summary>
        /// Wininet's own view of whether the machine is connected, used only as the second check in
        /// CheckNetworkIsConnected.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(ref IntPtr dwFlag, int dwReserved);

        /// <summary>
        /// Returns false only when the OS reports no network or the GET fails; any exception
        /// escaping this sequence leaves the result true, so an unexpected error counts as
        /// connected.
        /// </summary>
        public static bool TryGetPage(string url)
        {
            var isConnected = true;
            try
            {
                isConnected = CheckNetworkIsConnected();
                if (!isConnected)
                {
                    return isConnected;
                }
                var result = HttpGet(url);
                isConnected = result.IsOK;
                return isConnected;
            }
            catch (Exception ex)
            {
                isConnected = true;
                Console.WriteLine(ex);
            }
            return isConnected;
        }

        /// <summary>
        /// Same sequence as TryGetPage but through HttpPost; with no form data HttpPost keeps the
        /// request's default method, so this call sends a GET.
        /// </summary>
        public static bool TryPostPage(string url)
        {
            var isConnected = true;
            try
            {
                isConnected = CheckNetworkIsConnected();
                if (!isConnected)
                {
                    return isConnected;
                }
                var result = HttpPost(url);
                isConnected = result.IsOK;
                return isConnected;
            }
            catch (Exception ex)
            {
                isConnected = true;
                Console.WriteLine(ex);
            }
            return isConnected;
        }

        /// <summary>
        /// http Get请求
        /// </summary>
        /// <param name="url">请求的url</param>
        /// <param name="sortedList">请求内容</param>
        /// <param name="charset">字符编码，缺省utf-8</param>
        /// <param name="timeout">超时时间,缺省为8秒</param>
        /// <returns></returns>
        public static ExecuteResult<string> HttpGet(string url, SortedList<string, string> sortedList = null, string charset = "UTF-8", int timeout = 8)
        {
            // The result starts as a success and is failed only at the end, so every path returns
            // a result instead of throwing.
            ExecuteResult<string> rt = ExecuteResult<string>.CreateSuccessResult("");
            string html = string.Empty;
            var code = 0;
            Encoding encoding = Encoding.UTF8;
            // The timeout is in seconds; zero or negative values fall back to 8 seconds, and the
            // value is converted to milliseconds below.
            if (timeout < 1)
            {
                timeout = 8;
            }
            HttpWebResponse res = null;
            try
            {
                // Encoding.GetEncoding throws for an unknown name. That exception is caught below
                // and, having no parenthesised status code in its text, is classified by
                // CheckServerDisconnect as a network failure.
                if (!string.IsNullOrWhiteSpace(charset))
                {
                    encoding = Encoding.GetEncoding(charset);
                }

                //**************拼接请求参数**********
                StringBuilder builder = new StringBuilder(256);
                if (sortedList != null)
                {
                    // SortedList enumerates in key order, so parameters always appear sorted by
                    // key. Keys are inserted raw and only values are URL-encoded. Example: {b:"x
                    // y", a:"1"} becomes a=1&b=x+y.
                    foreach (KeyValuePair<string, string> temp in sortedList)
                    {
                        builder.AppendFormat("{0}={1}&", temp.Key, HttpUtility.UrlEncode(temp.Value, encoding));
                    }
                }
                string par = builder.ToString().Trim('&');     //去除最后一个&符号
                if (par.Length > 0)
                {
                    if (url.LastIndexOf('?') == -1)
                    {
                        url = string.Format("{0}?{1}", url, par);
                    }
                    else
                    {
                        url = string.Format("{0}&{1}", url, par);
                    }
                }

                //********创建request请求*******
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.AllowAutoRedirect = true;
                req.Timeout = timeout * 1000;   //默认超时为8秒
                // The callback assigned next is process-wide: it replaces any handler set
                // elsewhere and applies to every later HTTPS request made through
                // ServicePointManager.
                req.Method = "GET";

                //*********设置SSL证书验证******
                ServicePointManager.ServerCertificateValidationCallback =
                       new System.Net.Security.RemoteCertificateValidationCallback(CheckValidate);

                //**********获取响应内容*********
                res = (HttpWebResponse)req.GetResponse();
                // The body is never read for a GET, so a successful result carries an empty
                // ReturnObject and only the status code matters.
                code = Convert.ToInt32(res.StatusCode);
                res.Close();
            }
            catch (Exception ex)
            {
                // res is assigned only once GetResponse returns, so this branch covers failures
                // after a response has arrived; error statuses such as 404 throw from GetResponse
                // itself and reach the branches below with code still 0.
                if (res != null)
                {
                    code = Convert.ToInt32(res.StatusCode);
                    html = string.Format("http响应码：{0}======异常信息:{1}", code, ex.ToString());
                }
                else if (CheckServerDisconnect(ex))
                {
                    html = _NetWorkError;
                }
                else
                {
                    // Any other exception leaves code at 0, so the result is failed below with the
                    // full exception text as ReturnObject.
                    html = ex.ToString();
                }
            }
            rt.ReturnObject = html;
            rt.Code = code;
            // Fails on the exact network-error text, or on any code outside 1 to 399: 0 after an
            // exception, or a 4xx/5xx status. Example: a 302 that is followed to a 200 page yields
            // 200, which counts as success.
            if (string.Compare(html, _NetWorkError, false) == 0)
            {
                rt.SetFail(html);
            }
            else if (code < 1 || code > 399)
            {
                rt.SetFail(html);
            }
            return rt;
        }

        /// <summary>
        /// HTTP POST方式请求数据
        /// </summary>
        /// <param name="url">提交的URL</param>
        /// <param name="sortedList">POST的数据</param>
        /// <param name="charset">字符编码 </param>
        /// <returns></returns>
        public static ExecuteResult<string> HttpPost(string url, SortedList<string, string> sortedList = null, string charset = "UTF-8", int timeout = 8)
        {
            // Same result building and error classification as HttpGet, but here the response body
            // is read and returned on success.
            ExecuteResult<string> rt = ExecuteResult<string>.CreateSuccessResult("");
            string html = string.Empty;
            var code = 0;
            Encoding encoding = Encoding.UTF8;
            if (timeout < 1)
            {
                timeout = 8;
            }
            HttpWebResponse response = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(charset))
                {
                    encoding = Encoding.GetEncoding(charset);
                }

                //******设置HttpWebRequest基本信息***
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Timeout = timeout * 1000;
                //****************设置请求头部**************
                ServicePointManager.ServerCertificateValidationCallback =
                    new System.Net.Security.RemoteCertificateValidationCallback(CheckValidate);

                //******** 拼接字符串************
                StringBuilder builder = new StringBuilder(256);
                if (sortedList != null)
                {
                    foreach (KeyValuePair<string, string> temp in sortedList)
                    {
                        // Same ordering and encoding rules as the GET query: keys are sorted and
                        // left raw, and values are URL-encoded.
                        builder.AppendFormat("{0}={1}&", temp.Key, HttpUtility.UrlEncode(temp.Value, encoding));
                    }
                }
                string par = builder.ToString().Trim('&');     //去除最后一个&符号

                //*****写入 POST 数据******
                if (par.Length > 0)
                {
                    // POST headers and the body are set only when there is form data; otherwise
                    // the request keeps HttpWebRequest's default GET method.
                    byte[] postData = encoding.GetBytes(par);
                    req.Method = "POST";
                    req.ContentType = "application/x-www-form-urlencoded";
                    // ContentLength is the encoded byte count, which differs from the string
                    // length for multibyte characters.
                    req.ContentLength = postData.Length;
                    Stream requestStream = req.GetRequestStream();      //写入POST数据流
                    requestStream.Write(postData, 0, postData.Length);
                    requestStream.Close();
                }

                //********发送请求并获取相应回应数据******
                response = (HttpWebResponse)req.GetResponse();
                //*********直接读取相应内容*****
                StreamReader reader = new StreamReader(response.GetResponseStream(), encoding);
                // The chosen charset also decodes the response body, whatever the server's
                // Content-Type header declares.
                html = reader.ReadToEnd();
                code = Convert.ToInt32(response.StatusCode);
                reader.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                if (response != null)
                {
                    code = Convert.ToInt32(response.StatusCode);
                    html = string.Format("http响应码：{0}======异常信息:{1}", code, ex.ToString());
                    response.Close();
                }
                else if (CheckServerDisconnect(ex))
                {
                    html = _NetWorkError;
                }
                else
                {
                    html = ex.ToString();
                }
            }
            rt.ReturnObject = html;
            rt.Code = code;
            if (string.Compare(html, _NetWorkError, false) == 0)
            {
                rt.SetFail(html);
            }
            else if (code < 1 || code > 399)
            {
                rt.SetFail(html);
            }
            return rt;
        }

        /// <summary>
        /// 仅Http Post xml请求
        /// </summary>
        /// <param name="xml">请求的xml</param>
        /// <param name="url">请求的url</param>
        /// <param name="isUseCert">是否需要证书</param>
        /// <param name="timeOut">超时时间</param>
        /// <returns></returns>
        public static ExecuteResult<string> HttpPostXML(string xml, string url, bool isUseCert, int timeout = 8, string charset = "UTF-8",
            string certPath = "", string sslPwd = "")
        {
            ExecuteResult<string> rt = ExecuteResult<string>.CreateSuccessResult("");
            string html = string.Empty;
            var code = 0;
            Encoding encoding = Encoding.UTF8;
            if (timeout < 1)
            {
                timeout = 8;
            }
            HttpWebResponse response = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(charset))
                {
                    encoding = Encoding.GetEncoding(charset);
                }

                // Raises the per-host connection limit for the whole process, which affects every
                // later request, not only this one.
                ServicePointManager.DefaultConnectionLimit = 300;
                // Here the validation callback is installed only for https URLs, unlike in HttpGet
                // and HttpPost.
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    ServicePointManager.ServerCertificateValidationCallback =
                        new System.Net.Security.RemoteCertificateValidationCallback(CheckValidate);
                }
                //******设置HttpWebRequest基本信息***
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                // 设置请求头部
                request.Method = "POST";
                request.Timeout = timeout * 1000;
                request.ContentType = "text/xml";

                // 设置证书
                if (isUseCert)
                {
                    // First loads a certificate file from certPath, with sslPwd as its password.
                    // If that throws for any reason, the catch searches the LocalMachine personal
                    // store by subject name, using sslPwd as the search text.
                    try
                    {
                        // 本机证书
                        var cert = new X509Certificate2(certPath, sslPwd);
                        request.ClientCertificates.Add(cert);
                    }
                    catch
                    {
                        // 本地计算机证书
                        X509Store store = new X509Store("My", StoreLocation.LocalMachine);
                        store.Open(OpenFlags.OpenExistingOnly);
                        try
                        {
                            // Indexing [0] throws when no certificate matches; that exception reaches
                            // the outer catch and turns the whole call into a failed result.
                            X509Certificate2 cert = store.Certificates.Find(
                                X509FindType.FindBySubjectName, sslPwd, false)[0];
                            request.ClientCertificates.Add(cert);
                        }
                        finally
                        {
                            store.Close();
                        }
                    }
                }
                // 组织参数
                byte[] postData = encoding.GetBytes(xml);
                request.ContentLength = postData.Length;
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(postData, 0, postData.Length);
                requestStream.Close();

                response = (HttpWebResponse)request.GetResponse();
                //*********直接读取相应内容*****
                var stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream, encoding);
                // The body is trimmed before it is returned, unlike in HttpPost.
                html = reader.ReadToEnd().Trim();
                code = Convert.ToInt32(response.StatusCode);
                reader.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                if (response != null)
                {
                    code = Convert.ToInt32(response.StatusCode);
                    html = string.Format("http响应码：{0}======异常信息:{1}", code, ex.ToString());
                    response.Close();
                }
                else if (CheckServerDisconnect(ex))
                {
                    html = _NetWorkError;
                }
                else
                {
                    html = ex.ToString();
                }
            }
            rt.ReturnObject = html;
            rt.Code = code;
            if (string.Compare(html, _NetWorkError, false) == 0)
            {
                rt.SetFail(html);
            }
            else if (code < 1 || code > 399)
            {
                rt.SetFail(html);
            }
            return rt;
        }

        /// <summary>
        /// Takes the host from an absolute URL and pings it; a URL the Uri constructor rejects
        /// yields a failed result whose ReturnObject is _IPResolveFail.
        /// </summary>
        public static ExecuteResult<string> PingUrl(string url)
        {
            var result = ExecuteResult<string>.CreateSuccessResult("");
            try
            {
                Uri uri = new Uri(url);
                result = Ping(uri.Host);
            }
            catch (Exception ex)
            {
                result.SetFail(ex.ToString());
                result.ReturnObject = _IPResolveFail;
            }
            return result;
        }

        /// <summary>
        /// Pings with a 2000 ms timeout. Success returns the replying address as text, while a
        /// non-success reply or any exception gives a failed result carrying _IPResolveFail.
        /// </summary>
        public static ExecuteResult<string> Ping(string host)
        {
            var result = ExecuteResult<string>.CreateSuccessResult("");
            bool isPing = false;
            string ip = "";
            try
            {
                PingReply reply;
                using (Ping pingSender = new Ping())
                {
                    reply = pingSender.Send(host, 2000);
                }
                if (reply.Status == IPStatus.Success)
                {
                    isPing = true;
                    ip = reply.Address.ToString();
                }
                else
                {
                    Console.WriteLine("不在线，ping不通");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);

            }
            if (isPing)
            {
                result.ReturnObject = ip;
            }
            else
            {
                result.SetFail("不在线，ping不通");
                result.ReturnObject = _IPResolveFail;
            }

            return result;
        }


        /// <summary>
        /// SSL请求验证的回调函数
        /// </summary>
        private static bool CheckValidate(object sender, X509Certificate certificate, X509Chain chain,
                                          System.Net.Security.SslPolicyErrors errors)
        {
            // Accepts a server certificate only when there are no SSL policy errors, so name
            // mismatches and untrusted chains fail the request.
            return errors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Decides whether an exception means the host could not be reached; the HTTP helpers
        /// report such cases as _NetWorkError.
        /// </summary>
        private static bool CheckServerDisconnect(Exception ex)
        {
            var result = false;
            if (ex == null)
            {
                return result;
            }
            //请求异常时暂定 EN：the remote name could not be resolved ZHN:未能解析此远程名称
            var strExList = new List<string>();
            // Name-resolution messages in Chinese and English; matching is a case-insensitive
            // substring test on the full exception text.
            strExList.Add("未能解析此远程名称");
            strExList.Add("the remote name could not be resolved");
            strExList.Add("failed to resolve remote name");
            strExList.Add("Could not resolve this remote name");
            var exStr = ex.ToString() ?? string.Empty;
            foreach (var item in strExList)
            {
                if (exStr.ToLower().Contains(item.ToLower()))
                {
                    result = true;
                    break;
                }
            }
            if (!result)
            {
                // Otherwise, any exception whose text holds no parenthesised three-digit code
                // counts as a disconnect, while text containing (500) yields 500 and does not.
                if (ResolveHttpStatus(ex) < 1)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 解析Http状态
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private static int ResolveHttpStatus(Exception ex)
        {
            var result = 0;
            if (ex == null)
            {
                return result;
            }
            var exStr = ex.ToString() ?? string.Empty;
            // Finds the first "(ddd)" anywhere in the exception text, stack trace included, and
            // parses it; 0 means nothing matched.
            var regex = new Regex(@"\(\d{3}\)", RegexOptions.Compiled);
            Match m = regex.Match(exStr);
            if (m.Success)
            {
                if (m.Value != null)
                {
                    var codeStr = m.Value.Replace("(", "").Replace(")", "");
                    int.TryParse(codeStr, out result);
                }
            }
            return result;
        }

        /// <summary>
        /// Asks the OS whether any network is up. When IsNetworkAlive reports exactly a LAN
        /// connection, wininet's InternetGetConnectedState gives the final answer; otherwise
        /// IsNetworkAlive's answer stands.
        /// </summary>
        public static bool CheckNetworkIsConnected()
        {
            var isPing = false;
            int connectDescription =  0;
            isPing = EasyWebUtil.IsNetworkAlive(out connectDescription);
            // A nonzero last error is only logged and does not change the answer.
            var errCode = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
            if (errCode != 0)
            {
                Console.WriteLine("通过IsNetworkAlive非托管DLL函数，获取网络状态时异常");

            }

            // Example: a description of 1 runs the second check, while 2 or 3 returns
            // IsNetworkAlive's result directly.
            if (isPing && connectDescription == LanNetworkConnectedFlag)
            {
                var flags = new IntPtr();
                isPing = EasyWebUtil.InternetGetConnectedState(ref flags, 0);
                errCode = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                if (errCode != 0)
                {
                    Console.WriteLine("通过InternetGetConnectedState非托管DLL函数，获取网络状态时异常");
                }
            }
            return isPing;
        }
    }
}
