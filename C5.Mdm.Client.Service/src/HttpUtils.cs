/*
 * Sends one JSON POST to a URL and parses the reply into BodyResponse<TReturn>. Each stage (header
 * setup, body write, response read, deserialization) has its own try/catch that rethrows with a
 * stage label and the request timestamp. The payload is serialized once, and that JSON feeds both
 * the secretStr header and, after DesHelper.DesEncode, the secret field of a BodyRequest wrapper
 * that forms the real body. The postJson variable later holds the response text for the last
 * stage.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using BodyRequest = NORRAREL.Framework.Client.Net.BodyRequest;
using System.Runtime.CompilerServices;

namespace C5.Mdm.Client.Service
{
    public static class HttpUtils
    {
        /// <summary>
        /// 请求方法
        /// </summary>
        /// <param name="posturl"></param>
        /// <param name="postdata"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BodyResponse<TReturn> doPost<TReturn, TPost>(string posturl, TPost postdata,bool needToken) where TReturn : class
        {
            using var noContext = new WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            HttpWebResponse response = null;
            HttpWebRequest httpRequest = null;

            // One captured time is reused for the Timestamp header, the Signature computation and
            // every error message, so all of them show the same value.
            DateTime nowdatetime = DateTime.Now;
            string postJson = null;
            try
            {
                // The same nonce goes into the Nonce header and into the signature computation
                // below.
                string nonce = ShaHelper.GetNonce();
                httpRequest = (HttpWebRequest)WebRequest.Create(posturl);
               
                // The User and Token headers are added only when needToken is true.
                if (needToken)
                {
                    httpRequest.Headers.Add("User", AuthManager.AuthUserInfo.LoginName);
                }
                httpRequest.Headers.Add("Nonce", nonce);
                httpRequest.Headers.Add("Timestamp", ShaHelper.GetTimeStamp(nowdatetime));
                httpRequest.Headers.Add("Signature", ShaHelper.GetcheckSum(false, nowdatetime, nonce));
                
                if (needToken)
                {
                    httpRequest.Headers.Add("Token", AuthManager.AuthTicket);
                }
                if (postdata != null)
                {
                    // postJson is filled only when there is a payload and stays null otherwise.
                    postJson = DataConvert.TypeToJson(postdata);
                    httpRequest.Headers.Add("secretStr", ShaHelper.GetRemark(postJson)); 
                }
 
            }
            catch (Exception err)
            {
                throw new Exception("HttpUtils.doPost设置请求头时异常：" + err.Message + " nowdatetime:" + ShaHelper.GetTimeStamp(nowdatetime), err);
            }
            

            httpRequest.AllowAutoRedirect = true;
            // Timeout is in milliseconds and bounds both GetRequestStream and GetResponse at 10
            // seconds.
            httpRequest.Timeout = 10 * 1000;            
            httpRequest.Method = "POST";
            httpRequest.ContentType = "application/json"; 
            // With KeepAlive off, the connection is not kept open for reuse after this response.
            httpRequest.KeepAlive = false;
            httpRequest.Accept = "Accept:text/html,application/xhtml+xml,application/ json,*/*";
            httpRequest.UserAgent = "agent";

            try
            {
                // With no payload, nothing is written and ContentLength stays unset, so the POST
                // goes out with an empty body.
                if (postdata != null)
                {
                    BodyRequest bodyRequestPost = new BodyRequest() {  secret= DesHelper.DesEncode(postJson)};
                    // ContentLength must be set before GetRequestStream is called. The bytes sent
                    // are the JSON of the wrapper, not the raw payload.
                    byte[] bytes = Encoding.GetEncoding("utf-8").GetBytes(DataConvert.TypeToJson(bodyRequestPost));
                    httpRequest.ContentLength = bytes.Length;
                    if (httpRequest.ContentLength > 0)
                    {//如果需要POST数据
                        using (var stream = httpRequest.GetRequestStream())
                        {
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                } 

            }
            catch (Exception err)
            {
                throw new Exception("HttpUtils.doPost写入PostData时异常：" + err.Message + " nowdatetime:" + ShaHelper.GetTimeStamp(nowdatetime), err);
            }

            try
            {
                // GetResponse throws WebException for error statuses such as 404 or 500, so those
                // reach the catch directly; the else branch handles other statuses such as 204.
                response = (HttpWebResponse)httpRequest.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (System.IO.Stream streamMain = response.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(streamMain, Encoding.GetEncoding("utf-8")))
                        {
                            postJson = streamReader.ReadToEnd();
                        }
                    }
                }
                else
                {
                    throw new Exception("状态码有误，状态码为：" + response.StatusCode);
                }
            }
            catch (Exception err)
            {
                (err as WebException)?.Response?.Close();
                // Both the WebException's own response and any response obtained before the
                // failure are closed before rethrowing.
                if (response != null)
                    response.Close();
                throw new Exception("HttpUtils.doPost接收返回值时异常：" + err.Message + " nowdatetime:" + ShaHelper.GetTimeStamp(nowdatetime), err);
            }

            try
            { 
                // A reply that is not valid JSON for BodyResponse fails here; either way, the
                // finally block closes the response and aborts the request.
                return DataConvert.JsonToType<BodyResponse<TReturn>>(postJson);
            }
            catch (Exception err)
            {
                throw new Exception("HttpUtils.doPost反序列化结果时异常：" + err.Message + " nowdatetime:" + ShaHelper.GetTimeStamp(nowdatetime), err);
            }
            finally
            {
                if (response != null)
                    response.Close();
                if (httpRequest != null)
                    httpRequest.Abort();
            }
        }

        
    }
}
