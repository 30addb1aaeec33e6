/*
 * Posts JSON to an HTTP endpoint and reads back the body. SendJsonData serializes with Json.NET,
 * OpenRequest sends a POST carrying a TOKEN header, and the reply is deserialized into T. Failures
 * at each stage are wrapped in an Exception with a message and passed to
 * ExceptionHelper.HandleException. Where that call returns, the code goes on with a null string or
 * default(T).
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// Http通信帮助类
    /// </summary>
    public class HttpHelper
    {
        public static T Json<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// 传入地址和对象直接返回响应的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="url"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T SendJsonData<T>(string url, object obj)
        {
            // If serialization fails and HandleException returns, jsonPostData stays null.
            // OpenRequest then fails in GetBytes and reports it through its own handler.
            string jsonPostData = null;
            try
            {
                jsonPostData = JsonConvert.SerializeObject(obj);
            }
            catch (Exception e)
            {
                Exception ex = new Exception("序列化对象失败", e);
                ExceptionHelper.HandleException(ex);
            }
            // This blocks for up to OpenRequest's ten-minute default timeout.
            string result = OpenRequest(url, jsonPostData);
            try
            {
                // A null result from a failed request makes DeserializeObject throw
                // ArgumentNullException. That is reported as a deserialization failure whose
                // message includes the result.
                return JsonConvert.DeserializeObject<T>(result);
            }
            catch (Exception e)
            {
                Exception ex = new Exception("反序列化对象失败:" + result, e);
                ExceptionHelper.HandleException(ex);
                // Reached only when HandleException returns instead of throwing.
                return default(T);
            }
        }

        private static string GetToken
        {
            get
            {
                // The token is ShaHelper.EncryptMd5Utf8 of today's local date as yyyy-MM-dd
                // followed by the TokenSalt element's ServiceAddress. Requests built just before
                // and just after local midnight therefore carry different tokens.
                return ShaHelper.EncryptMd5Utf8(DateTime.Now.ToString("yyyy-MM-dd") + NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("TokenSalt").ServiceAddress);
            }
        }

        public static string OpenRequest(string posturl, string postData)
        {
            //10分钟
            const int timeout = 600000;
            // 600000 ms is ten minutes.
            return OpenRequest(posturl, postData, timeout);
        }
        public static string OpenRequest(string posturl, string postData, int timeout)
        {
            // The using declaration disposes the helper when the method returns, on every path
            // including exceptions.
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext

            Stream outstream = null;
            string returnValue = null;
            Stream instream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(posturl);
                // GetToken is evaluated per request, so the salt element is read again on each
                // call.
                request.Headers.Add("TOKEN", GetToken);
            }
            catch (Exception e)
            {
                Exception ex = new Exception("连接服务器失败", e);
                ExceptionHelper.HandleException(ex);
            }

            request.AllowAutoRedirect = true;

            // HttpWebRequest.Timeout bounds GetRequestStream and GetResponse. Reading the body
            // afterwards falls under ReadWriteTimeout instead.
            request.Timeout = timeout;

            request.Method = "POST";
            request.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";
            try
            {
                request.ContentType = "application/json; charset=UTF-8";
                // ContentLength must be the UTF-8 byte count, not the character count. A character
                // outside ASCII takes two to four bytes.
                byte[] encodedBytes = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(postData);
                request.ContentLength = encodedBytes.Length;
                using (outstream = request.GetRequestStream())
                {
                    outstream.Write(encodedBytes, 0, encodedBytes.Length);
                }
            }
            catch (Exception e)
            {
                Exception ex = new Exception("发送数据失败", e);
                ExceptionHelper.HandleException(ex);
            }
            finally
            {
                if (outstream != null)
                {
                    outstream.Close();
                }
            }

            try
            {
                response = (HttpWebResponse)request.GetResponse();
                // GetResponse throws WebException for error status codes, so this branch separates
                // 200 from other success codes such as 204, which are raised as failures here.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (instream = response.GetResponseStream())
                    {
                        if (instream != null)
                            sr = new StreamReader(instream, Encoding.GetEncoding("UTF-8"));
                        if (sr != null)
                            returnValue = sr.ReadToEnd();
                    }
                }
                else
                {
                    throw new Exception("连接服务器失败,失败状态：" + response.StatusCode);
                }
            }
            catch (Exception e)
            {
                (e as WebException)?.Response?.Close();
                // Closing the error response carried by a WebException releases its connection.
                // The wrapped message then includes the posted JSON.
                Exception ex = new Exception("接收服务器信息失败,Json:" + postData, e);
                ExceptionHelper.HandleException(ex);
            }
            finally
            {
                // These Close calls may repeat on objects the using block already disposed; Close
                // may be called again on them.
                if (sr != null)
                {
                    sr.Close();
                }
                if (instream != null)
                {
                    instream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
            // The return value is null when a stage failed and HandleException returned, or when
            // no body stream was available.
            return returnValue;
        }
    }
}
