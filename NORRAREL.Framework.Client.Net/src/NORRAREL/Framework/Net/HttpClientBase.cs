/*
 * Defines a two-step request template. SendResut creates an HttpWebRequest with the given
 * method (and the token in a "token" header, when one is given), hands it to
 * RequestBefore to obtain the response, then passes that response to ResponseAfter to build a
 * BodyResponse. Subclasses override the two hooks; the base versions fetch the response without
 * writing postData and return default(T), so the base SendResut yields null. BodyResponse is the
 * serializable reply envelope carrying data, business code, message, status and server time.
 */
using System;
using System.Net;

namespace NORRAREL.Framework.Net
{
    public class HttpClientBase
    {
        protected virtual HttpWebResponse RequestBefore<T>(HttpWebRequest httpWebRequest, T postData)
        {
            return httpWebRequest.GetResponse() as HttpWebResponse;
        }

        protected virtual T ResponseAfter<T>(HttpWebResponse httpWebResponse)
        {
            return default(T);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        /// <typeparam name="TReturn">返回格式</typeparam>
        /// <typeparam name="TPost">请求格式</typeparam>
        /// <param name="posturl">请求url</param>
        /// <param name="postdata">请求参数</param>
        /// <param name="token">请求令牌</param>
        /// <returns>响应对象</returns>
        public BodyResponse<TReturn> SendResut<TReturn, TPost>(string posturl, TPost postdata, string token = null, string method = "POST") where TReturn : class where TPost : class
        {
            using var noContext = new NORRAREL.Framework.Client.Net.WithoutSynchronizationContext(); // Mono: see WithoutSynchronizationContext
            try
            {
                // A non-HTTP URL makes this cast yield null, and the exception that setting the
                // method then raises is wrapped like any other failure.
                var httpWebRequest = WebRequest.Create(posturl) as HttpWebRequest;
                httpWebRequest.Method = method;
                if (!string.IsNullOrEmpty(token))
                {
                    httpWebRequest.Headers.Add("token", token);
                }
                using (var httpWebResponse = RequestBefore(httpWebRequest, postdata))
                {
                    return ResponseAfter<BodyResponse<TReturn>>(httpWebResponse);
                }
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                // Every failure, including a WebException from GetResponse, surfaces as a plain
                // Exception with this prefix, keeping the original as the inner exception.
                throw new Exception("HTTP通讯错误,错误原因:" + ex.Message, ex);
            }
        }

    }
    /// <summary>
    /// 请求返回封装
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public class BodyResponse<T>
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public T data { get; set; }
        /// <summary>
        /// 返回业务码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 移动端使用
        /// 返回的消息文本
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 移动端使用
        /// 请求提交的状态
        /// true  :  成功
        /// false :  请求异常
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 服务器时间
        /// </summary>
        public string time { get; set; }
    }
}
