/*
 * Sends JSON POST requests with headers carrying the device, app version, login ticket and
 * station, plus an MD5-based sign, and reads the UTF-8 reply. SendJsonDataForSearch and
 * SendJsonDataForUpload serialize an object, call the matching OpenRequest method and deserialize
 * the reply, so their callers get default(T) on any failure. PostJson is a separate variant that
 * returns error text instead. The version pair is cached in the static version array, and
 * AuthManager must already hold a ticket and user info before the OpenRequest methods run.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.Net
{
    public class NetHelper
    {
        /// <summary>
        /// 反序列化Json字符串
        /// </summary>
        /// <param name="json">Json字符串</param>
        /// <returns>反序列化后的对象</returns>
        public static T Json<T>(string json)
        {
            // Uses Json.NET default settings; malformed input throws straight to the caller.
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// 带超时时间的请求
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="obj">请求对象</param>
        /// <param name="timeOut">秒</param>
        /// <returns>请求回来的对象</returns>
        public static T SendJsonDataForSearch<T>(string url, object obj, int timeOut)
        {
            // Stays default(T), for example null for a class, unless deserialization succeeds, so
            // every failure path returns it.
            T list = default(T);
            string json = null;
            try
            {
                try
                {
                    // Null properties are left out of the JSON, so the server receives absent
                    // fields rather than explicit nulls.
                    var jsetting = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };
                    json = JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.None, jsetting);
                }
                catch (Exception ex)
                {
                    // On failure json stays null and is still passed on; encoding that null body
                    // then throws inside OpenRequestForSearch, which reports it through its own
                    // handler.
                    ExceptionHelper.HandleException(new Exception("序列化对象失败", ex));
                }

                // resultJson is null whenever no body could be read; Json.NET throws on a null
                // argument, and that exception is reported below with the text attached.
                var resultJson = OpenRequestForSearch(url, json, timeOut);
                try
                {
                    list = JsonConvert.DeserializeObject<T>(resultJson);
                }
                catch (Exception ex)
                {
                    ExceptionHelper.HandleException(new Exception("反序列化对象失败:" + resultJson, ex));
                }

            }
            catch (Exception ex)
            {
                // Anything that escapes the inner try blocks is only logged here, with the URL and
                // request JSON, and list is still returned.
                Logger.Write(string.Format("NetHelper.SendJsonDataForSearch方法异常：{0}，请求URL：{1}，请求参数:{2}", ex, url, json));
            }

            return list;

        }

        /// <summary>
        /// Appended as the last field of the sign string in all three request methods; it never
        /// travels itself, it only changes the MD5 digest.
        /// </summary>
        private static readonly string _secretKey = ServiceConfigs.GetServiceElement("NetSecretKey")?.ServiceAddress;


        /// <summary>
        /// 打开连接的通用方法
        /// </summary>
        /// <param name="posturl">访问资源的URI地址</param>
        /// <param name="postData">请求参数</param>
        /// <param name="timeout">连接服务器超时时间</param>
        /// <returns>返回访问资源后的响应正文</returns>
        public static string OpenRequestForSearch(string posturl, string postData, int timeout)
        {
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            Stream outstream = null;
            string result = null;
            Stream instream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            try
            {
                // Headers are added inside this try. If a lookup such as the MAC address or
                // AuthUserInfo throws, request already exists, so the call still goes out carrying
                // only the headers added so far.
                request = WebRequest.Create(posturl) as HttpWebRequest; //创建请求
                request.Headers.Add("token", AuthManager.PadTicket);
                request.Headers.Add("requestID", Guid.NewGuid().ToString());
                request.Headers.Add("pdaDeviceType", "PC-N");
                request.Headers.Add("MAC", ComputerUtil.GetNetCardMac());
                request.Headers.Add("IP", ComputerUtil.GetNetCardIP());

                // Index 0 is the display version and index 1 the dotless form; both come from the
                // cached array.
                request.Headers.Add("pdaVersionNo", GetVersionNo()[0]);
                request.Headers.Add("loginUserCode", GetUserCode());
                request.Headers.Add("pdaVersionCode", GetVersionNo()[1]);
                request.Headers.Add("orgCode", AuthManager.AuthUserInfo.StationId);
                // Local time as 17 digits, year through milliseconds; the same string goes into
                // both the header and the sign input.
                var timestamp = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                request.Headers.Add("timestamp", timestamp);
                // The sign covers ticket, station and timestamp in this fixed order with the
                // secret appended; changing the order, the names or the separators changes the
                // digest.
                var signRaw = string.Format("token={0}&orgCode={1}&timestamp={2}&secretKey={3}", AuthManager.PadTicket, AuthManager.AuthUserInfo.StationId, timestamp, _secretKey);
                request.Headers.Add("sign", Base64Md5(signRaw));
            }
            catch (Exception ex)
            {

                ExceptionHelper.HandleException(new Exception("连接服务器失败", ex));
            }

            if (request != null)
            {
                request.AllowAutoRedirect = true;
                // timeout is given in seconds, while Timeout expects milliseconds, so 30 becomes
                // 30000.
                request.Timeout = timeout * 1000;
                request.Method = "POST";
                request.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";

                try
                {
                    request.ContentType = "application/json; charset=UTF-8";
                    // A null postData makes GetBytes throw into the catch below; the response is
                    // still requested afterwards.
                    var data = Encoding.GetEncoding("UTF-8").GetBytes(postData); //把字符串编码变为字符数组
                    request.ContentLength = data.Length;
                    // ContentLength must be set before GetRequestStream. It holds the byte count,
                    // not the character count, because UTF-8 uses several bytes for Chinese
                    // characters.
                    using (outstream = request.GetRequestStream()) //建立连接的输出流

                        outstream.Write(data, 0, data.Length); //发送内容
                }
                catch (Exception ex)
                {
                    ExceptionHelper.HandleException(new Exception("发送数据失败", ex));
                }
                finally
                {
                    if (outstream != null)
                        outstream.Close();
                }


                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                    // GetResponse already throws WebException for error statuses, so this branch
                    // only sees other replies, such as 204, that it returns without throwing.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        using (instream = response.GetResponseStream())
                        {
                            if (instream != null)
                                sr = new StreamReader(instream, Encoding.GetEncoding("UTF-8"));

                            if (sr != null)
                                result = sr.ReadToEnd(); //返回值赋值给result
                        }
                    }
                    else
                    {
                        string errorMsg = "连接服务器失败,失败状态：" + response.StatusCode;
                        Logger.Write(errorMsg);
                        throw new Exception(errorMsg);
                    }
                }
                catch (Exception ex)
                {
                    (ex as WebException)?.Response?.Close();
                    // After any WebException, including an error status, the optional hook may
                    // resend the request and body, and its text becomes the result.
                    // HandleException is still called afterwards with the original exception.
                    if (ex is WebException && RetryRequestWithIpAddress != null)
                    {
                        result = RetryRequestWithIpAddress.Invoke(request, postData);
                    }
                    ExceptionHelper.HandleException(new Exception("接收服务器信息失败,Json:" + postData, ex));
                }
                finally
                {
                    // Reader, stream and response are closed whether or not reading succeeded; the
                    // using block may already have closed instream, and closing it again has no
                    // effect.
                    if (sr != null)
                        sr.Close();

                    if (instream != null)
                        instream.Close();

                    if (response != null)
                        response.Close();
                }
            }

            // null when the request could not be created, sent or read, unless the retry hook
            // supplied a result.
            return result;
        }

        /// <summary>
        /// 带超时时间的请求
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="obj">请求对象</param>
        /// <param name="timeOut">秒</param>
        /// <returns>请求回来的对象</returns>
        public static T SendJsonDataForUpload<T>(string url, object obj, int timeOut, System.Collections.Generic.Dictionary<string, string> headers = null)
        {
            T list = default(T);
            string json = null;
            try
            {
                try
                {
                    var jsetting = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore
                    };
                    json = JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.None, jsetting);
                }
                catch (Exception ex)
                {
                    ExceptionHelper.HandleException(new Exception("序列化对象失败", ex));
                }

                // Same flow as SendJsonDataForSearch, except that caller headers are passed on,
                // with a null dictionary replaced by an empty one.
                var resultJson = OpenRequestForUpload(url, json, timeOut, headers ?? new System.Collections.Generic.Dictionary<string, string>());
                try
                {
                    list = JsonConvert.DeserializeObject<T>(resultJson);
                }
                catch (Exception ex)
                {
                    ExceptionHelper.HandleException(new Exception("反序列化对象失败:" + resultJson, ex));
                }

            }
            catch (Exception ex)
            {
                Logger.Write(string.Format("NetHelper.SendJsonDataForUpload方法异常：{0}，请求URL：{1}，请求参数:{2}", ex, url, json));
            }

            return list;

        }
        /// <summary>
        /// 打开连接的通用方法
        /// </summary>
        /// <param name="posturl">访问资源的URI地址</param>
        /// <param name="postData">请求参数</param>
        /// <param name="timeout">连接服务器超时时间</param>
        /// <returns>返回访问资源后的响应正文</returns>
        public static string OpenRequestForUpload(string posturl, string postData, int timeout, System.Collections.Generic.Dictionary<string, string> headers)
        {
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            Stream outstream = null;
            string result = null;
            Stream instream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            // Supplies the station code, a UTC millisecond time and a digest over both, which
            // become the orgCode, time and requestID headers; here requestID is derived, not a
            // random GUID.
            string[] tmps = GetRequestId();
            try
            {
                request = WebRequest.Create(posturl) as HttpWebRequest; //创建请求
                request.Headers.Add("token", AuthManager.PadTicket);
                request.Headers.Add("requestID", tmps[2]);
                request.Headers.Add("pdaDeviceType", "PC-N");
                request.Headers.Add("MAC", ComputerUtil.GetNetCardMac());
                request.Headers.Add("IP", ComputerUtil.GetNetCardIP());

                request.Headers.Add("pdaVersionNo", GetVersionNo()[0]);
                request.Headers.Add("orgCode", tmps[0]);
                // Two clocks are sent: time is UTC milliseconds since 1970, while timestamp below
                // is the local 17-digit string used in the sign.
                request.Headers.Add("time", tmps[1]);
                request.Headers.Add("pdaVersionCode", GetVersionNo()[1]);
                var timestamp = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                request.Headers.Add("timestamp", timestamp);
                // The sign reads StationId directly while the orgCode header comes from
                // GetOrgCode; both return AuthUserInfo.StationId, so the two agree.
                var signRaw = string.Format("token={0}&orgCode={1}&timestamp={2}&secretKey={3}", AuthManager.PadTicket, AuthManager.AuthUserInfo.StationId, timestamp, _secretKey);
                request.Headers.Add("sign", Base64Md5(signRaw));

                // Caller headers are added after the built-in ones, and pairs with a blank key or
                // value are skipped. Headers.Add appends rather than replaces, so reusing a
                // built-in name sends both values. A restricted name such as Content-Type makes
                // Add throw, which ends header setup through the catch below while the request is
                // still sent.
                if (headers != null && headers.Any())
                {
                    foreach (var key in headers.Keys)
                    {
                        if (!string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(headers[key]))
                        {
                            request.Headers.Add(key, headers[key]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                ExceptionHelper.HandleException(new Exception("连接服务器失败", ex));
            }

            if (request != null)
            {
                request.AllowAutoRedirect = true;
                request.Timeout = timeout * 1000;
                request.Method = "POST";
                request.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";

                try
                {
                    request.ContentType = "application/json; charset=UTF-8";
                    var data = Encoding.GetEncoding("UTF-8").GetBytes(postData); //把字符串编码变为字符数组
                    request.ContentLength = data.Length;
                    using (outstream = request.GetRequestStream()) //建立连接的输出流

                        outstream.Write(data, 0, data.Length); //发送内容
                }
                catch (Exception ex)
                {
                    ExceptionHelper.HandleException(new Exception("发送数据失败", ex));
                }
                finally
                {
                    if (outstream != null)
                        outstream.Close();
                }


                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        using (instream = response.GetResponseStream())
                        {
                            if (instream != null)
                                sr = new StreamReader(instream, Encoding.GetEncoding("UTF-8"));

                            if (sr != null)
                                result = sr.ReadToEnd(); //返回值赋值给result
                        }
                    }
                    else
                    {
                        // Unlike the search variant, this status is not logged here; it reaches
                        // HandleException only through the catch.
                        throw new Exception("连接服务器失败,失败状态：" + response.StatusCode);
                    }
                }
                catch (Exception ex)
                {
                    (ex as WebException)?.Response?.Close();
                    if (ex is WebException && RetryRequestWithIpAddress != null)
                    {
                        result = RetryRequestWithIpAddress.Invoke(request, postData);
                    }
                    ExceptionHelper.HandleException(new Exception("接收服务器信息失败,Json:" + postData, ex));
                }
                finally
                {
                    if (sr != null)
                        sr.Close();

                    if (instream != null)
                        instream.Close();

                    if (response != null)
                        response.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// 签名返回的列表本地[0]为显示版本信息[1]为签名结果
        /// </summary>
        /// <returns></returns>
        public static string[] version = new string[2];
        public static string[] GetVersionNo()
        {
            if (string.IsNullOrEmpty(version[0]))
            {
                var outputConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.xml");

                if (File.Exists(outputConfigFile))
                {
                    try
                    {
                        var doc = new XmlDocument();
                        doc.Load(outputConfigFile);
                        var node = doc.SelectSingleNode("//UpdateInfo");
                        // A missing version attribute throws inside this try, so the empty catch
                        // leaves both entries null and the next call tries again.
                        if (node?.Attributes != null)
                        {
                            version[0] = node.Attributes["version"].Value.Replace("_试点版", "").Replace("_支付宝版", "");
                            version[1] = node.Attributes["version"].Value.Replace("_试点版", "").Replace(".", "");
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    version[0] = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    version[1] = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".", "");
                }
            }

            return version;
        }

        /// <summary>
        /// 获取登陆站点代码
        /// </summary>
        /// <returns></returns>
        public static string GetOrgCode()
        {
            return AuthManager.AuthUserInfo.StationId;
        }

        /// <summary>
        /// 获取当前操作用户编号
        /// </summary>
        /// <returns></returns>
        public static string GetUserCode()
        {
            return AuthManager.AuthUserInfo.UserCode;
        }


        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // Milliseconds since the Unix epoch in UTC, currently a 13-digit number.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds).ToString();
        }

        /// <summary>
        /// 请求验证
        /// </summary>
        /// <returns>请求ID</returns>
        public static string[] GetRequestId()
        {
            // A separate secret from _secretKey; it only enters the requestID digest.
            string secretKey = ServiceConfigs.GetServiceElement("NetRequestSecret")?.ServiceAddress;
            String[] requestIDs = new String[3];
            requestIDs[0] = NetHelper.GetOrgCode();
            requestIDs[1] = NetHelper.GetTimeStamp();
            // Labels and values are joined without separators; for example, station S01 and time
            // 1234 hash "orgCodeS01time1234" followed by the secret.
            requestIDs[2] = Base64Md5("orgCode" + requestIDs[0] + "time" + requestIDs[1] + secretKey);
            return requestIDs;
        }

        /// <summary>
        /// md5 16位加密
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Base64Md5(string input)
        {
            // Returns the 16-byte MD5 digest as Base64, always 24 characters ending in "==", not
            // hex; the input is hashed as UTF-8 bytes.
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            return Convert.ToBase64String(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input)));
        }

        /// <summary>
        /// Null unless assigned. When it is set, the OpenRequest methods call it with the failed
        /// request and its body after a WebException, and its return value becomes their result.
        /// </summary>
        public static Func<HttpWebRequest, string, string> RetryRequestWithIpAddress;


        /// <summary>
        /// Post方法调用网络资源
        /// </summary>
        /// <param name="postUrl">网络资源URL地址</param>
        /// <param name="postData">post请求数据</param>
        /// <param name="timeout">超时时间，单位秒</param>
        /// <returns></returns>
        public static string PostJson(string postUrl, string postData, int timeout)
        {
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            // Failures never reach ExceptionHelper. The return value is either the response body
            // or a Chinese error text holding the exception details, so callers must tell the two
            // apart by content. Error statuses arrive as a WebException from GetResponse and end
            // up as such text.
            Stream outstream = null;
            string returnData = null;
            Stream instream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            try
            {
                request = WebRequest.Create(postUrl) as HttpWebRequest; //创建请求
                // The token is a fresh random GUID rather than the login ticket, so nothing here
                // reads AuthManager; the sign covers token and requestID instead of orgCode.
                var token = Guid.NewGuid().ToString();
                var requestID = Guid.NewGuid().ToString();
                request.Headers.Add("token", token);
                request.Headers.Add("requestID", requestID);
                request.Headers.Add("pdaDeviceType", "PC-N");
                request.Headers.Add("MAC", ComputerUtil.GetNetCardMac());
                request.Headers.Add("IP", ComputerUtil.GetNetCardIP());
                // These header names lack the pda prefix used by the OpenRequest methods.
                request.Headers.Add("VersionNo", GetVersionNo()[0]);
                request.Headers.Add("VersionCode", GetVersionNo()[1]);
                var timestamp = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                request.Headers.Add("timestamp", timestamp);
                var signRaw = string.Format("token={0}&requestID={1}&timestamp={2}&secretKey={3}", token, requestID, timestamp, _secretKey);
                request.Headers.Add("sign", Base64Md5(signRaw));
            }
            catch (Exception err)
            {
                returnData = string.Format("创建WebRequest请求失败:{0}", err);
            }
            // request is null only when Create or the cast failed. If a header lookup threw after
            // creation, the error text is later overwritten by the send result.
            if (request == null) return returnData; //没有创建由成功则直接返回
            try
            {
                request.AllowAutoRedirect = true;
                request.Timeout = timeout * 1000;
                request.Method = "POST";
                request.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";
                request.ContentType = "application/json; charset=UTF-8";
                var data = Encoding.UTF8.GetBytes(postData); //把字符串编码变为字符数组
                request.ContentLength = data.Length;
                // Writing the body and reading the reply share one try, so any failure in either
                // replaces returnData with the error text.
                using (outstream = request.GetRequestStream())
                    outstream.Write(data, 0, data.Length); //发送内容
                response = request.GetResponse() as HttpWebResponse; //读取响应数据
                using (instream = response.GetResponseStream())
                {
                    if (instream != null)
                        sr = new StreamReader(instream, Encoding.UTF8);

                    if (sr != null)
                        returnData = sr.ReadToEnd(); //返回值赋值给returnData
                }
            }
            catch (Exception e)
            {
                (e as WebException)?.Response?.Close();
                returnData = string.Format("POST调用异常:{0}", e);
            }
            finally
            {
                // Everything opened above is closed here whatever the outcome; null checks cover
                // steps that never ran.
                if (outstream != null) outstream.Close();
                if (sr != null) sr.Close();
                if (instream != null) instream.Close();
                if (response != null) response.Close();
            }
            return returnData;
        }
    }
}
