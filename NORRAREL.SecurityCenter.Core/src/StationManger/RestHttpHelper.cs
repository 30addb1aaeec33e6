/*
 * Sends JSON POST requests to a service, wraps the JSON body with DesHelper.DesEncode inside a
 * BodyRequest, and passes the response text through DesHelper.DesDecode. Nonce, CurTime and
 * CheckSum headers are built by ShaHelper from one nonce and one timestamp. The generic overloads
 * serialize an object with camelCase property names and null members dropped, call the string
 * overload, and deserialize the reply with the same settings. Each stage that fails is rethrown as
 * a new Exception whose message names that stage.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using NLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
namespace NORRAREL.SecurityCenter.Core.StationManger
{
    public class RestHttpHelper
    {
        /// <summary>
        /// 发送http请求
        /// </summary>
        /// <typeparam name="T">返回结果对象类型</typeparam>
        /// <param name="postData">json字符串,转换为对应对象</param>
        /// <param name="address">服务地址</param>
        /// <returns>服务返回json,解析为T</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T SendPost<T>(object postData, string address)
        {
            // A null postData returns default(T) without sending anything, so callers get null for
            // reference types and the zero value for value types.
            if (postData != null)
            {
                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.NullValueHandling = NullValueHandling.Ignore;

                // The same settings object is reused for DeserializeObject, so the request and the
                // reply are handled with one configuration.
                settings.ContractResolver = new CamelCasePropertyNamesContractResolver();

                string result = RestHttpHelper.SendPost(JsonConvert.SerializeObject(postData, Newtonsoft.Json.Formatting.None,settings), address);

                return JsonConvert.DeserializeObject<T>(result, settings);
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// 发送HTTP请求
        /// </summary>
        /// <param name="json"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SendPost(string json, string address)
        {
            // Passing a null token means the Access-Token header is skipped further down.
            return RestHttpHelper.SendPost(json, address, null);
        }

        /// <summary>
        /// 发送http请求
        /// </summary>
        /// <typeparam name="T">返回结果对象类型</typeparam>
        /// <param name="postData">json字符串,转换为对应对象</param>
        /// <param name="address">服务地址</param>
        /// <returns>服务返回json,解析为T</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T SendPost<T>(object postData, string address, string accessToken)
        {
            // Same null rule as the token-less overload: no request is made and default(T) is
            // returned.
            if (postData != null)
            {
                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.NullValueHandling = NullValueHandling.Ignore;

                settings.ContractResolver = new CamelCasePropertyNamesContractResolver();

                string result = RestHttpHelper.SendPost(JsonConvert.SerializeObject(postData, Newtonsoft.Json.Formatting.None, settings), address, accessToken);

                return JsonConvert.DeserializeObject<T>(result, settings);
            }
            else
            {
                return default(T);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SendPost(string json, string address, string accessToken)
        {
            Stream stream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            // The time is read once, so CurTime and CheckSum are both computed from the same
            // instant.
            DateTime now = DateTime.Now;

            string resultStr = null;
            string resultString = null;

            try
            {
                // One nonce feeds both the Nonce header and the checksum, so the two stay
                // consistent.
                string nonce = ShaHelper.GetNonce();

                request = (HttpWebRequest)WebRequest.Create(address);
                // 设置请求头
                request.Headers.Add("Nonce", nonce);
                request.Headers.Add("CurTime", ShaHelper.GetTimeStamp(now));
                request.Headers.Add("CheckSum", ShaHelper.GetcheckSum(false, now, nonce));
                // Remark is added only for a non-empty body, and it is computed from the plain
                // JSON, not from the encoded body.
                if (!string.IsNullOrEmpty(json))
                {
                    string planJsonStr = json;
                    request.Headers.Add("Remark", ShaHelper.GetRemark(planJsonStr));
                }

                if (!string.IsNullOrEmpty(accessToken))
                {
                    request.Headers.Add("Access-Token", accessToken);
                }
            }
            catch (Exception ex)
            {
                // Any failure in this block is rethrown with this message, including one from
                // WebRequest.Create on a bad address.
                throw new Exception("Des加密失败！" + ex.Message, ex);
            }

            request.AllowAutoRedirect = true;
            // The timeout is in milliseconds, so 60000 means 60 seconds.
            request.Timeout = 60000;
            request.Method = "POST";
            request.ContentType = "application/json;charset=UTF-8";
            request.Accept = "application/json";
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 5.01; Windows NT 5.0)";

            try
            {
                // With null or empty JSON the POST is sent with no body and no ContentLength.
                if (!string.IsNullOrEmpty(json))
                {
                    BodyRequest body = new BodyRequest();
                    body.secret = DesHelper.DesEncode(json);

                    // BodyRequest is serialized with the default settings, not the camelCase ones,
                    // so its property name goes out exactly as declared.
                    byte[] bytesPostData = Encoding.GetEncoding("UTF-8").GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(body));
                    request.ContentLength = bytesPostData.Length;

                    // ContentLength has to be set before GetRequestStream is called, and the using
                    // block closes the request stream once the bytes are written.
                    if (request.ContentLength > 0)
                    {
                        // write stream to web
                        using (stream = request.GetRequestStream())
                        {
                            stream.Write(bytesPostData, 0, bytesPostData.Length);
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                throw new Exception("请求数据流处理失败:" + ex.Message, ex);
            }

            try
            {
                // A non-OK status that does not make GetResponse throw is turned into an exception
                // on the else branch below.
                response = (HttpWebResponse)request.GetResponse();

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (stream = response.GetResponseStream())
                    {
                        if (stream != null)
                        {
                            sr = new StreamReader(stream, Encoding.GetEncoding("UTF-8"));
                        }

                        // If the response stream is null, sr stays null and resultStr stays null,
                        // and that null is what reaches DesDecode.
                        if (sr != null)
                        {
                            resultStr = sr.ReadToEnd();
                        }
                    }
                }
                else
                {
                    throw new Exception("请求失败:" + response.StatusCode);
                }

            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                if (response != null)
                    response.Close();
                // The exception thrown here carries only the message text, not the inner
                // exception.
                throw new Exception("响应数据流处理失败:" + ex.Message);
            }

            try
            {
                resultString = DesHelper.DesDecode(resultStr);
                // The decoded text is trimmed before it is returned or parsed by the generic
                // overloads.
                resultString = resultString.Trim();
            }
            catch (Exception ex)
            {
                throw new Exception("响应数据Des解密失败:" + ex.Message, ex);
            }
            finally
            {
                // This cleanup runs whether decoding succeeds or fails, closing the reader, the
                // stream and the response.
                if (sr != null)
                    sr.Close();
                if (stream != null)
                    stream.Close();
                if (response != null)
                    response.Close();
            }

            return resultString;
        }
    }
}
