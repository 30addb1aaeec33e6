/*
 * Sends requests to HTTP services and returns each reply as BodyResponse<TReturn>. The short
 * overloads only fix the verb, query, timeout, token or header choice and forward to one of four
 * full workers; each worker appends the query string, adds empno, nonce, curTime, checkSum and
 * accessToken headers plus a digest of the plain JSON, posts that JSON wrapped as {"secret":
 * DesEncode(json)}, reads the reply only on status 200, runs it through DesDecode, strips NUL
 * characters and deserializes it. The POST overloads turn a not-logged-in reply into an exception,
 * and a separate overload uploads files as multipart form data without those headers or decoding.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.Net
{
    public class EncryptHttpHelper
    {
        /// <summary>
        /// 请求WCF服务
        /// </summary>
        /// <typeparam name="TReturn"></typeparam>
        /// <param name="posturl"></param>
        /// <returns></returns>
        public static BodyResponse<TReturn> OpenHttpRequest<TReturn>(string posturl) where TReturn : class
        {
            // Plain GET with neither query nor body: no digest header is added and nothing is
            // written to the request stream, and the re-login check done by the POST overloads is
            // not applied.
            return OpenHttpRequest<TReturn, object, object>(posturl, null, null, "GET");
        }

        /// <summary>
        /// 请求WCF服务
        /// </summary>
        /// <typeparam name="TReturn"></typeparam>
        /// <typeparam name="TQuery"></typeparam>
        /// <param name="posturl"></param>
        /// <param name="querydata"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static BodyResponse<TReturn> OpenHttpRequest<TReturn, TQuery>(string posturl, TQuery querydata, string type = "GET") where TReturn : class where TQuery : class
        {
            // Sends querydata as the URL query string with no body; type defaults to GET. A call
            // with only a URL and one object binds to the POST overload below instead, because C#
            // prefers the candidate that needs no default argument.
            return OpenHttpRequest<TReturn, TQuery, object>(posturl, querydata, null, type);
        }

        /// <summary>
        /// 请求WCF服务
        /// </summary>
        /// <typeparam name="TReturn"></typeparam>
        /// <typeparam name="TPost"></typeparam>
        /// <param name="posturl"></param>
        /// <param name="postdata"></param>
        /// <returns></returns>
        public static BodyResponse<TReturn> OpenHttpRequest<TReturn, TPost>(string posturl, TPost postdata) where TReturn : class
        {
            // The worker returns null when no reply text was read; the check below is then skipped
            // and null goes back to the caller.
            BodyResponse<TReturn> returndata = OpenHttpRequest<TReturn, object, TPost>(posturl, null, postdata, "POST");
            // A reply counts as a missing or expired login when message contains the fixed
            // not-logged-in text or status contains "-40100"; both fields must be non-null for the
            // check to run, and the thrown text is status followed directly by message.
            if (returndata != null && returndata.message != null && returndata.status != null &&
                (returndata.message.Contains("你尚未登录或登录已经超时，请重新登录") || returndata.status.Contains("-40100")))  //需要再次登录登录
            {
                throw new Exception(returndata.status + returndata.message);
            }
            return returndata;
        }

        /// <summary>
        /// 请求WCF服务(带超时设置)
        /// </summary>
        /// <typeparam name="TReturn"></typeparam>
        /// <typeparam name="TPost"></typeparam>
        /// <param name="posturl"></param>
        /// <param name="postdata"></param>
        /// <returns></returns>
        public static BodyResponse<TReturn> OpenHttpRequest<TReturn, TPost>(string posturl, TPost postdata, int timeout) where TReturn : class
        {
            // timeout is in seconds and is scaled to milliseconds by the worker; the same re-login
            // check as the plain POST overload follows.
            BodyResponse<TReturn> returndata = OpenHttpRequest<TReturn, object, TPost>(posturl, null, postdata, timeout, "POST");
            if (returndata != null && returndata.message != null && returndata.status != null &&
                (returndata.message.Contains("你尚未登录或登录已经超时，请重新登录") || returndata.status.Contains("-40100")))  //需要再次登录登录
            {
                throw new Exception(returndata.status + returndata.message);
            }
            return returndata;
        }

        /// <summary>
        /// 请求WCF服务
        /// </summary>
        /// <typeparam name="TReturn"></typeparam>
        /// <typeparam name="TPost"></typeparam>
        /// <param name="posturl"></param>
        /// <param name="postdata"></param>
        /// <returns></returns>
        public static BodyResponse<TReturn> OpenHttpRequest<TReturn, TPost>(string posturl, TPost postdata, bool needToken) where TReturn : class
        {
            // With needToken false the worker leaves out the empno and accessToken headers, so
            // AuthManager's login state is not read; nonce, curTime and checkSum are still sent.
            BodyResponse<TReturn> returndata = OpenHttpRequest<TReturn, object, TPost>(posturl, null, postdata, needToken, "POST");
            if (returndata != null && returndata.message != null && returndata.status != null &&
                (returndata.message.Contains("你尚未登录或登录已经超时，请重新登录") || returndata.status.Contains("-40100")))  //需要再次登录登录
            {
                throw new Exception(returndata.status + returndata.message);
            }
            return returndata;
        }

        /// <summary>
        /// 请求WCF服务
        /// </summary>
        /// <typeparam name="TReturn"></typeparam>
        /// <typeparam name="TPost"></typeparam>
        /// <param name="posturl"></param>
        /// <param name="postdata"></param>
        /// <returns></returns> 
        public static BodyResponse<TReturn> OpenHttpRequest<TReturn, TPost>(string posturl, TPost postdata, Dictionary<string, string> head) where TReturn : class
        {
            // Entries in head are added after the standard headers; a null or empty dictionary
            // adds nothing.
            BodyResponse<TReturn> returndata = OpenHttpRequest<TReturn, object, TPost>(posturl, null, postdata, head, "POST");
            if (returndata != null && returndata.message != null && returndata.status != null &&
                (returndata.message.Contains("你尚未登录或登录已经超时，请重新登录") || returndata.status.Contains("-40100")))  //需要再次登录登录
            {
                throw new Exception(returndata.status + returndata.message);
            }
            return returndata;
        }

        /// <summary>
        /// 请求Http服务上传文件
        /// </summary>
        /// <typeparam name="TReturn"></typeparam>
        /// <param name="posturl"></param>
        /// <param name="fieldname"></param>
        /// <param name="pathlist"></param>
        /// <returns></returns>
        public static BodyResponse<TReturn> OpenHttpRequest<TReturn>(string posturl, string fieldname, List<string> pathlist)
        {
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            //随机分割符
            string boundary = string.Format("----{0}", DateTime.Now.Ticks.ToString("x"));

            //分割符
            string beginBoundary = string.Format("\r\n--{0}\r\n", boundary);
            // The body opens with CRLF then "--" and the boundary, every part is introduced by
            // that same sequence, and the closing delimiter adds a trailing "--"; with an empty
            // pathlist the body is only the closing delimiter.
            string endBoundary = string.Format("\r\n--{0}--\r\n", boundary);

            // Holds the reply only once a 200 response is read; this reply is plain JSON and,
            // unlike the worker overloads, is never passed through DesDecode.
            string returndata = "";

            try
            {
                byte[] beginBoundaryBytes = Encoding.UTF8.GetBytes(beginBoundary);
                byte[] endBoundaryBytes = Encoding.UTF8.GetBytes(endBoundary);
                // All files are copied into this in-memory buffer before the request is created,
                // since ContentLength is set from the finished array before the request stream is
                // opened; memory use grows with the total size of the files.
                using (System.IO.MemoryStream MemBuffer = new System.IO.MemoryStream())
                {
                    // Each path becomes one part: boundary, part header, then the raw file bytes.
                    foreach (var item in pathlist)
                    {
                        MemBuffer.Write(beginBoundaryBytes, 0, beginBoundaryBytes.Length);

                        // Only the file name, not its directory, goes into the part header, and
                        // every part uses the same fieldname.
                        var filename = System.IO.Path.GetFileName(item);

                        byte[] fileInfoBytes = Encoding.UTF8.GetBytes(string.Format(
                            "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n", fieldname, filename));

                        MemBuffer.Write(fileInfoBytes, 0, fileInfoBytes.Length);
                        // A 1 MiB scratch buffer is allocated per file; the loop below writes only
                        // bytesRead bytes from each read, so a short final read is copied
                        // correctly.
                        byte[] buffer = new byte[1048576]; //读取文件

                        // This check runs after the part's boundary and header are already
                        // buffered, but the throw abandons the whole buffer, so no request is sent
                        // at all.
                        if (!System.IO.File.Exists(item))
                        {
                            throw new Exception("HTTP通讯上传文件接口路径不存在错误,具体路径为:" + item);
                        }

                        using (System.IO.FileStream fileStream = new System.IO.FileStream(item, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                        {
                            int bytesRead;
                            while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                            {
                                MemBuffer.Write(buffer, 0, bytesRead); //写入文件
                            }
                            fileStream.Close();
                        }
                    }

                    MemBuffer.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);

                    byte[] boundbytes = MemBuffer.ToArray();

                    // Created only after the body is complete; this request carries no auth,
                    // nonce, checkSum or digest headers.
                    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(new Uri(posturl, UriKind.RelativeOrAbsolute));
                    webRequest.Method = "POST";
                    webRequest.KeepAlive = true;
                    // The boundary named here is the same variable used between the parts, so the
                    // server can split the body.
                    webRequest.ContentType = string.Format("multipart/form-data; boundary={0}", boundary);
                    webRequest.ContentLength = boundbytes.Length;

                    try
                    {
                        // The prepared array is written in one call; a failure opening or writing
                        // the stream is rewrapped before any response is requested.
                        using (Stream stream = webRequest.GetRequestStream())
                        {
                            stream.Write(boundbytes, 0, boundbytes.Length);
                            stream.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("HTTP通讯上传文件接口写入上传请求数据错误,错误原因:", ex);
                    }

                    // Any failure here, including a WebException that carries an error response,
                    // has that response closed before being rewrapped, so its connection is
                    // released.
                    try
                    {
                        using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
                        {
                            // GetResponse throws a WebException for HTTP error statuses, so the
                            // else branch only sees other non-200 codes returned without an
                            // exception.
                            if (response.StatusCode == HttpStatusCode.OK)
                            {
                                using (var streamreader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                                {
                                    returndata = streamreader.ReadToEnd();
                                    streamreader.Close();
                                }
                            }
                            else
                            {
                                throw new Exception("连接服务器失败,失败状态：" + response.StatusCode);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        (ex as WebException)?.Response?.Close();
                        throw new Exception("HTTP通讯上传文件接口获取响应数据错误,错误原因:", ex);
                    }
                }

                // The reply text is deserialized directly into the envelope, with no decoding
                // step.
                if (returndata != null) return DataConvert.JsonToType<BodyResponse<TReturn>>(returndata);
                return null;
            }
            catch (Exception ex)
            {
                // Every failure in the upload, including the missing-file, write and response
                // errors above, is rewrapped once more under this message, so the specific cause
                // is found by following InnerException.
                throw new Exception("HTTP通讯拼接HEAD错误,错误原因:", ex);
            }

        }

        /// <summary>
        /// 请求WCF服务（不带自签名）
        /// </summary>
        /// <typeparam name="TReturn"></typeparam>
        /// <typeparam name="TPost"></typeparam>
        /// <param name="posturl"></param>
        /// <param name="postdata"></param>
        /// <returns></returns>
        public static BodyResponse<TReturn> OpenHttpRequest<TReturn, TQuery, TPost>(string posturl, TQuery querydata, TPost postdata, string type = "POST")
            where TReturn : class where TQuery : class
        {
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            // Declared before the try blocks so the finally after decoding can close them and
            // abort the request.
            Stream responsestream = null;
            StreamReader streamreader = null;
            HttpWebResponse response = null;
            HttpWebRequest webRequest = null;
            // Captured once so the curTime header, the checkSum and every error message below all
            // report the same instant.
            DateTime CurTime = DateTime.Now;
            string postdata_json = null;
            string returndata_encrypt = null;
            string returndata_des = null;

            //设置Header信息
            try
            {
                GC.Collect();

                //准备HEAD信息
                string Nonce = ShaHelper.GetNonce();

                //格式化Get请求参数
                if (querydata != null)
                {
                    // The LinkQueryString result is appended as-is, so posturl must end where the
                    // first PadStr belongs; a blank required property throws there and is reported
                    // as a header error.
                    posturl = posturl + DataConvert.LinkQueryString<TQuery>(querydata);
                }

                // An http or https URL is expected here, since other schemes do not give an
                // HttpWebRequest and the cast throws.
                webRequest = (HttpWebRequest)WebRequest.Create(posturl);
                // empno and accessToken are read from AuthManager on every call, so they reflect
                // whatever login state exists at that moment.
                webRequest.Headers.Add("empno", AuthManager.AuthUserInfo.LoginName);
                webRequest.Headers.Add("nonce", Nonce);
                webRequest.Headers.Add("curTime", ShaHelper.GetTimeStamp(CurTime));
                // The checkSum is built from the same CurTime and Nonce sent in the curTime and
                // nonce headers, so these three headers stay in step.
                webRequest.Headers.Add("checkSum", ShaHelper.GetcheckSum(false, CurTime, Nonce));
                webRequest.Headers.Add("accessToken", AuthManager.AuthTicket);

                // The digest is taken over the plain JSON, and that same string is encoded into
                // the body below, so both come from one serialization.
                if (postdata != null)
                {
                    postdata_json = DataConvert.TypeToJson(postdata);
                    webRequest.Headers.Add("digest", ShaHelper.GetRemark(postdata_json));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("HTTP通讯拼接HEAD错误,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
            }

            webRequest.AllowAutoRedirect = true;
            // Fixed limit of 60000 ms (60 s), which covers both GetRequestStream and GetResponse.
            webRequest.Timeout = 60000;
            webRequest.Method = type;
            webRequest.ContentType = "application/json; charset=UTF-8;";
            // Asks for the connection to be closed after this exchange instead of being reused.
            webRequest.KeepAlive = false;
            webRequest.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";

            try
            {
                if (postdata != null)
                {
                    // The body is not the plain JSON: it is {"secret": <DesEncode result>}
                    // serialized again, so the server receives a single field.
                    var bodyrequest = new BodyRequest();
                    bodyrequest.secret = DesHelper.DesEncode(postdata_json);

                    byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(DataConvert.TypeToJson(bodyrequest));

                    webRequest.ContentLength = bytes.Length;
                    // The wrapper JSON is at least "{}" even when secret is null, because nulls
                    // are omitted, so a body is written for any non-null postdata; with null
                    // postdata nothing is written.
                    if (webRequest.ContentLength > 0)
                    {
                        Stream stream = null;
                        using (stream = webRequest.GetRequestStream())
                        {
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("HTTP通讯加密传输内容错误,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
            }

            //获取应答信息
            try
            {
                // An error status makes GetResponse throw a WebException, which the catch below
                // closes and rewraps; the else branch handles non-200 codes that arrive without an
                // exception.
                response = (HttpWebResponse)webRequest.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (responsestream = response.GetResponseStream())
                    {
                        if (responsestream != null) streamreader = new StreamReader(responsestream, Encoding.GetEncoding("UTF-8"));
                        // The whole reply is read as UTF-8 text; returndata_encrypt stays null
                        // only if no response stream was returned.
                        if (streamreader != null) returndata_encrypt = streamreader.ReadToEnd();
                    }
                }
                else
                {
                    response.Close();
                    throw new Exception("连接服务器失败,失败状态" + response.StatusCode);
                }
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                throw new Exception("HTTP通讯接收服务器信息失败,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
            }

            //解析服务器返回信息
            try
            {
                try
                {
                    // The reply text is decoded before any JSON parsing, and a decode failure is
                    // rewrapped with CurTime.
                    returndata_des = DesHelper.DesDecode(returndata_encrypt);
                    // The pattern \0 matches the NUL character, so every NUL is removed wherever
                    // it appears, not only at the end.
                    returndata_des = Regex.Replace(returndata_des, @"\0", "");//去掉末尾多余的\0字符
                }
                catch (Exception ex)
                {
                    throw new Exception("HTTP通讯接收数据后解析失败,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
                }
            }
            finally
            {
                // Runs whether or not decoding succeeded, closing the reader, stream and response
                // and then aborting the request.
                if (streamreader != null)
                {
                    streamreader.Close();
                }
                if (responsestream != null)
                {
                    responsestream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
                if (webRequest != null)
                {
                    webRequest.Abort();
                }
            }

            // The decoded text, not the raw reply, is deserialized into the envelope; null is
            // returned when no reply text was read.
            if (returndata_encrypt != null)
            {
                return DataConvert.JsonToType<BodyResponse<TReturn>>(returndata_des);
            }
            return null;
        }

        /// <summary>
        /// 请求WCF服务（不带自签名）(带超时设置)
        /// </summary>
        /// <typeparam name="TReturn"></typeparam>
        /// <typeparam name="TPost"></typeparam>
        /// <param name="posturl"></param>
        /// <param name="postdata"></param>
        /// <returns></returns>
        public static BodyResponse<TReturn> OpenHttpRequest<TReturn, TQuery, TPost>(string posturl, TQuery querydata, TPost postdata, int timeout, string type = "POST")
            where TReturn : class where TQuery : class
        {
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            // Same steps as the fixed-timeout worker above; only the Timeout setting differs.
            Stream responsestream = null;
            StreamReader streamreader = null;
            HttpWebResponse response = null;
            HttpWebRequest webRequest = null;
            DateTime CurTime = DateTime.Now;
            string postdata_json = null;
            string returndata_encrypt = null;
            string returndata_des = null;

            //设置Header信息
            try
            {
                GC.Collect();

                //准备HEAD信息
                string Nonce = ShaHelper.GetNonce();

                //格式化Get请求参数
                if (querydata != null)
                {
                    // A blank required query property throws inside LinkQueryString and surfaces
                    // as the header error below.
                    posturl = posturl + DataConvert.LinkQueryString<TQuery>(querydata);
                }

                webRequest = (HttpWebRequest)WebRequest.Create(posturl);
                webRequest.Headers.Add("empno", AuthManager.AuthUserInfo.LoginName);
                webRequest.Headers.Add("nonce", Nonce);
                webRequest.Headers.Add("curTime", ShaHelper.GetTimeStamp(CurTime));
                webRequest.Headers.Add("checkSum", ShaHelper.GetcheckSum(false, CurTime, Nonce));
                webRequest.Headers.Add("accessToken", AuthManager.AuthTicket);

                if (postdata != null)
                {
                    postdata_json = DataConvert.TypeToJson(postdata);
                    // Digest over the plain JSON, which is the same string encoded into the body
                    // further down.
                    webRequest.Headers.Add("digest", ShaHelper.GetRemark(postdata_json));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("HTTP通讯拼接HEAD错误,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
            }

            webRequest.AllowAutoRedirect = true;
            // timeout is in seconds; e.g. 30 becomes 30000 ms, which bounds both writing the body
            // and waiting for the reply.
            webRequest.Timeout = timeout * 1000;
            webRequest.Method = type;
            webRequest.ContentType = "application/json; charset=UTF-8;";
            webRequest.KeepAlive = false;
            webRequest.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";

            try
            {
                if (postdata != null)
                {
                    var bodyrequest = new BodyRequest();
                    // The body is the wrapper object, whose single secret field holds the
                    // DesEncode result.
                    bodyrequest.secret = DesHelper.DesEncode(postdata_json);

                    byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(DataConvert.TypeToJson(bodyrequest));

                    webRequest.ContentLength = bytes.Length;
                    if (webRequest.ContentLength > 0)
                    {
                        Stream stream = null;
                        using (stream = webRequest.GetRequestStream())
                        {
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("HTTP通讯加密传输内容错误,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
            }

            //获取应答信息
            try
            {
                response = (HttpWebResponse)webRequest.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (responsestream = response.GetResponseStream())
                    {
                        if (responsestream != null) streamreader = new StreamReader(responsestream, Encoding.GetEncoding("UTF-8"));
                        if (streamreader != null) returndata_encrypt = streamreader.ReadToEnd();
                    }
                }
                else
                {
                    response.Close();
                    throw new Exception("连接服务器失败,失败状态" + response.StatusCode);
                }
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                // Any WebException's error response has already been closed above before this
                // rethrow.
                throw new Exception("HTTP通讯接收服务器信息失败,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
            }

            //解析服务器返回信息
            try
            {
                try
                {
                    returndata_des = DesHelper.DesDecode(returndata_encrypt);
                    // Every NUL character is removed, wherever it sits in the decoded text.
                    returndata_des = Regex.Replace(returndata_des, @"\0", "");//去掉末尾多余的\0字符
                }
                catch (Exception ex)
                {
                    throw new Exception("HTTP通讯接收数据后解析失败,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
                }
            }
            finally
            {
                if (streamreader != null)
                {
                    streamreader.Close();
                }
                if (responsestream != null)
                {
                    responsestream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
                if (webRequest != null)
                {
                    webRequest.Abort();
                }
            }

            // Deserializes the decoded text; null comes back only when no reply text was read.
            if (returndata_encrypt != null)
            {
                return DataConvert.JsonToType<BodyResponse<TReturn>>(returndata_des);
            }
            return null;
        }


        /// <summary>
        /// 请求WCF服务（不带自签名）
        /// </summary>
        /// <typeparam name="TReturn"></typeparam>
        /// <typeparam name="TPost"></typeparam>
        /// <param name="posturl"></param>
        /// <param name="postdata"></param>
        /// <returns></returns>
        public static BodyResponse<TReturn> OpenHttpRequest<TReturn, TQuery, TPost>(string posturl, TQuery querydata, TPost postdata, bool needToken, string type = "POST")
            where TReturn : class where TQuery : class
        {
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            Stream responsestream = null;
            StreamReader streamreader = null;
            HttpWebResponse response = null;
            HttpWebRequest webRequest = null;
            DateTime CurTime = DateTime.Now;
            string postdata_json = null;
            string returndata_encrypt = null;
            string returndata_des = null;

            //设置Header信息
            try
            {
                GC.Collect();

                //准备HEAD信息
                string Nonce = ShaHelper.GetNonce();

                //格式化Get请求参数
                if (querydata != null)
                {
                    posturl = posturl + DataConvert.LinkQueryString<TQuery>(querydata);
                }

                //免token认证
                webRequest = (HttpWebRequest)WebRequest.Create(posturl);
                // With needToken false neither empno nor accessToken is added and AuthManager is
                // not read, while nonce, curTime and checkSum are always sent; the rest matches
                // the fixed-timeout worker, including the 60 s limit.
                if (needToken) webRequest.Headers.Add("empno", AuthManager.AuthUserInfo.LoginName);
                webRequest.Headers.Add("nonce", Nonce);
                webRequest.Headers.Add("curTime", ShaHelper.GetTimeStamp(CurTime));
                webRequest.Headers.Add("checkSum", ShaHelper.GetcheckSum(false, CurTime, Nonce));
                if (needToken) webRequest.Headers.Add("accessToken", AuthManager.AuthTicket);

                if (postdata != null)
                {
                    postdata_json = DataConvert.TypeToJson(postdata);
                    // The digest is still sent when needToken is false, because it depends only on
                    // postdata.
                    webRequest.Headers.Add("digest", ShaHelper.GetRemark(postdata_json));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("HTTP通讯拼接HEAD错误,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
            }

            webRequest.AllowAutoRedirect = true;
            webRequest.Timeout = 60000;
            webRequest.Method = type;
            webRequest.ContentType = "application/json; charset=UTF-8;";
            webRequest.KeepAlive = false;
            webRequest.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";

            try
            {
                if (postdata != null)
                {
                    var bodyrequest = new BodyRequest();
                    // The body is wrapped the same way as in the other workers, independent of
                    // needToken.
                    bodyrequest.secret = DesHelper.DesEncode(postdata_json);

                    byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(DataConvert.TypeToJson(bodyrequest));

                    webRequest.ContentLength = bytes.Length;
                    if (webRequest.ContentLength > 0)
                    {
                        Stream stream = null;
                        using (stream = webRequest.GetRequestStream())
                        {
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("HTTP通讯加密传输内容错误,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
            }

            //获取应答信息
            try
            {
                response = (HttpWebResponse)webRequest.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (responsestream = response.GetResponseStream())
                    {
                        if (responsestream != null) streamreader = new StreamReader(responsestream, Encoding.GetEncoding("UTF-8"));
                        if (streamreader != null) returndata_encrypt = streamreader.ReadToEnd();
                    }
                }
                else
                {
                    response.Close();
                    throw new Exception("连接服务器失败,失败状态" + response.StatusCode);
                }
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                throw new Exception("HTTP通讯接收服务器信息失败,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
            }

            //解析服务器返回信息
            try
            {
                try
                {
                    returndata_des = DesHelper.DesDecode(returndata_encrypt);
                    // Every NUL character is removed from the decoded text before it is parsed.
                    returndata_des = Regex.Replace(returndata_des, @"\0", "");//去掉末尾多余的\0字符
                }
                catch (Exception ex)
                {
                    throw new Exception("HTTP通讯接收数据后解析失败,错误原因:" + ex.Message + "；CurTime:" + ShaHelper.GetTimeStamp(CurTime), ex);
                }
            }
            finally
            {
                if (streamreader != null)
                {
                    streamreader.Close();
                }
                if (responsestream != null)
                {
                    responsestream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
                if (webRequest != null)
                {
                    webRequest.Abort();
                }
            }

            if (returndata_encrypt != null)
            {
                return DataConvert.JsonToType<BodyResponse<TReturn>>(returndata_des);
            }
            return null;
        }

        /// <summary>
        /// 支持自定义http头
        /// </summary>
        /// <typeparam name="TReturn"></typeparam>
        /// <typeparam name="TQuery"></typeparam>
        /// <typeparam name="TPost"></typeparam>
        /// <param name="posturl"></param>
        /// <param name="querydata"></param>
        /// <param name="postdata"></param>
        /// <param name="head"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static BodyResponse<TReturn> OpenHttpRequest<TReturn, TQuery, TPost>(string posturl, TQuery querydata, TPost postdata, Dictionary<string, string> head, string type = "POST")
            where TReturn : class where TQuery : class
        {
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            Stream responsestream = null;
            StreamReader streamreader = null;
            HttpWebResponse response = null;
            HttpWebRequest webRequest = null;
            DateTime CurTime = DateTime.Now;
            string postdata_json = null;
            string returndata_encrypt = null;
            string returndata_des = null;

            //设置Header信息
            try
            {
                //准备HEAD信息
                string Nonce = ShaHelper.GetNonce();

                //格式化Get请求参数
                if (querydata != null)
                {
                    posturl = posturl + DataConvert.LinkQueryString<TQuery>(querydata);
                }

                webRequest = (HttpWebRequest)WebRequest.Create(posturl);
                webRequest.Headers.Add("empno", AuthManager.AuthUserInfo.LoginName);
                webRequest.Headers.Add("nonce", Nonce);
                webRequest.Headers.Add("curTime", ShaHelper.GetTimeStamp(CurTime));
                webRequest.Headers.Add("checkSum", ShaHelper.GetcheckSum(false, CurTime, Nonce));
                webRequest.Headers.Add("accessToken", AuthManager.AuthTicket);

                // Custom headers go in after the standard ones; Add appends to an existing name
                // rather than replacing it, so a key such as nonce ends up with both values, and
                // restricted names such as Content-Type throw ArgumentException, rewrapped as a
                // header error below.
                if (head != null && head.Count > 0)
                {
                    foreach (var key in head.Keys)
                    {
                        webRequest.Headers.Add(key, head[key]);
                    }
                }

                if (postdata != null)
                {
                    postdata_json = DataConvert.TypeToJson(postdata);
                    webRequest.Headers.Add("digest", ShaHelper.GetRemark(postdata_json));
                }
            }
            catch (Exception ex)
            {
                // In this overload the error messages omit CurTime, unlike the other workers.
                throw new Exception("HTTP通讯拼接HEAD错误,错误原因:" + ex.Message, ex);
            }

            webRequest.AllowAutoRedirect = true;
            // Fixed 60 s limit, the same as the default worker.
            webRequest.Timeout = 60000;//超时时间,单位ms
            webRequest.Method = type;
            webRequest.ContentType = "application/json; charset=UTF-8;";
            // KeepAlive is not set here, so HttpWebRequest's default of true applies, unlike the
            // other workers.
            webRequest.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";

            try
            {
                if (postdata != null)
                {
                    var bodyrequest = new BodyRequest();
                    bodyrequest.secret = DesHelper.DesEncode(postdata_json);
                    byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(DataConvert.TypeToJson(bodyrequest));

                    webRequest.ContentLength = bytes.Length;
                    if (webRequest.ContentLength > 0)
                    {
                        Stream stream = null;
                        using (stream = webRequest.GetRequestStream())
                        {
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("HTTP通讯加密传输内容错误,错误原因:" + ex.Message, ex);
            }

            //获取应答信息
            try
            {
                response = (HttpWebResponse)webRequest.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (responsestream = response.GetResponseStream())
                    {
                        if (responsestream != null) streamreader = new StreamReader(responsestream, Encoding.GetEncoding("UTF-8"));
                        if (streamreader != null) returndata_encrypt = streamreader.ReadToEnd();
                    }
                }
                else
                {
                    response.Close();
                    throw new Exception("连接服务器失败,失败状态：" + response.StatusCode);
                }
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                // The error response of a WebException has been closed above before the failure is
                // rewrapped.
                throw new Exception("HTTP通讯接收服务器信息失败,错误原因:" + ex.Message, ex);
            }

            //解析服务器返回信息
            try
            {
                try
                {
                    returndata_des = DesHelper.DesDecode(returndata_encrypt);
                    returndata_des = Regex.Replace(returndata_des, @"\0", "");//去掉末尾多余的\0字符
                }
                catch (Exception ex)
                {
                    throw new Exception("HTTP通讯接收数据后解析失败,错误原因:" + ex.Message, ex);
                }
            }
            finally
            {
                // This finally closes the reader, stream and response but does not call Abort on
                // the request, unlike the other workers.
                if (streamreader != null)
                {
                    streamreader.Close();
                }
                if (responsestream != null)
                {
                    responsestream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }

            if (returndata_encrypt != null)
            {
                // Same envelope deserialization of the decoded text as the other workers.
                return DataConvert.JsonToType<BodyResponse<TReturn>>(returndata_des);
            }
            return null;
        }

        #region 解析
        /// <summary>
        /// 获取返回结果
        /// </summary>
        /// <param name="returndata"></param>
        /// <param name="headerremark"></param>
        /// <returns></returns>
        private static string AnalyHttpReturn(string returndata, string headerremark)
        {
            string data = null;
            // Expects an envelope with a boolean success: on success the data member is returned
            // once its digest matches headerremark, otherwise the error member is read into
            // BodyRespErrorMsg and thrown.
            JObject o = JObject.Parse(returndata);
            if (Convert.ToBoolean(o["success"].ToString()))
            {
                // ToString on an object or array token gives indented JSON and on a string token
                // the raw text, so headerremark must equal the remark of that text rather than of
                // the bytes on the wire.
                data = o["data"].ToString();
                // A mismatch throws even though success was true, so data whose remark differs is
                // never returned.
                if (!string.Equals(headerremark, ShaHelper.GetRemark(data)))
                {
                    throw new Exception("HTTP返回摘要不同，数据可能被篡改!");
                }
                return data;
            }
            else
            {
                // Code and Message from the error object go into the thrown text; any data member
                // is ignored in this case.
                BodyRespErrorMsg msg = DataConvert.JsonToType<BodyRespErrorMsg>(o["error"].ToString());
                throw new Exception("HTTP返回结果错误,错误代码:" + Convert.ToInt32(msg.Code) + ";错误原因:" + msg.Message);
            }
        }

        /// <summary>
        /// 验证加密方式是否存在
        /// </summary>
        /// <param name="etype"></param>
        /// <returns></returns>
        private static EnumEncryptType ExistEntcryptType(string etype)
        {
            // Matching is case-insensitive, e.g. "rsa" gives RSA, and any unrecognised name falls
            // back to DES rather than failing.
            switch (etype.ToUpper())
            {
                case "NONE":
                    return EnumEncryptType.NONE;
                case "DES":
                    return EnumEncryptType.DES;
                case "RSA":
                    return EnumEncryptType.RSA;
                default:
                    return EnumEncryptType.DES;
            }
        }
        #endregion
    }
}
