/*
 * Sends JSON POST requests with signed headers and an encrypted body, and returns the decrypted
 * response text or an object deserialized from it. The typed overloads serialize with camel-case
 * names and without nulls, then delegate to the string overload. That overload adds nonce,
 * timestamp and checksum headers from ShaUtil, an MD5 digest of the plain JSON and an optional
 * access token. DesUtil encrypts the JSON into a BodyRequest, and the response is decrypted and
 * stripped of NUL characters. Execute runs shell commands through cmd.exe and is called when
 * writing the body fails.
 */
#region using

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

#endregion const

namespace NORRAREL.SecurityCenter.Core
{
    public class RestHttpUtil
    {
        /// <summary>
        /// rest post请求
        /// </summary>
        /// <typeparam name="T">返回对象</typeparam>
        /// <param name="postData">post对象</param>
        /// <param name="address">请求地址</param>
        /// <returns>返回对象空的时候返回null</returns>
        public static T SendPost<T>(object postData, String address)
        {
            // A null payload returns default(T) without sending any request.
            if (postData != null)
            {
                // The same settings serve both directions: property names become camelCase and
                // null members are left out. Explicit JsonProperty names, such as those on
                // AuthInfo, keep precedence over the camel-case resolver.
                var setting = new JsonSerializerSettings(); 
                setting.NullValueHandling = NullValueHandling.Ignore; 
                setting.ContractResolver = new CamelCasePropertyNamesContractResolver(); 
                return JsonConvert.DeserializeObject<T>(SendPost(JsonConvert.SerializeObject(postData, Formatting.None, setting), address), setting); 
            }
            return default(T);
        }
        /// <summary>
        /// rest post请求
        /// </summary>
        /// <param name="json">json字符串</param>
        /// <param name="address">请求地址</param>
        /// <returns>返回json字符串</returns>
        public static String SendPost(String json, String address)
        {
            // Passes a null token, so no accessToken header is added.
            return SendPost(json, address, null);
        }

          /// <summary>
          /// rest post请求(需要token认证时使用的方法)
          /// </summary>
        /// <typeparam name="T">返回对象</typeparam>
        /// <param name="postData">post对象</param>
        /// <param name="address">请求地址</param>
          /// <param name="accessToken">认证参数（在接收到响应对象中得到）</param> 
        /// <returns>返回对象空的时候返回null</returns>
        public static T SendPost<T>(object postData, String address, String accessToken)
        {
            // Same as the token-less overload, except the token is passed on to the string
            // overload that adds it as a header.
            if (postData != null)
            {
                var setting = new JsonSerializerSettings(); 
                setting.NullValueHandling = NullValueHandling.Ignore; 
                setting.ContractResolver = new CamelCasePropertyNamesContractResolver(); 
                return JsonConvert.DeserializeObject<T>(SendPost(JsonConvert.SerializeObject(postData, Formatting.None, setting), address, accessToken), setting);
            }
            return default(T);
        }

        /// <summary>
        /// rest post请求(需要token认证时使用的方法)
        /// </summary>
        /// <param name="json">json字符串</param>
        /// <param name="address">请求地址</param>
          /// <param name="accessToken">认证参数（在接收到响应对象中得到）</param> 
        /// <returns>返回json字符串</returns>
        public static string SendPost(string json, string address, string accessToken)
        {
            Stream responsestream = null;
            StreamReader responseReader = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            // One timestamp is taken up front so that the curTime header and the checksum come
            // from the same instant.
            DateTime _now = DateTime.Now;
            String responseJson = null;
            String linstr = null;
            string json2;
            try
            {
                // The nonce depends only on the current date and a configured salt, so it repeats
                // for requests made on the same day.
                var nonce = ShaUtil.GetNonce();

                request = (HttpWebRequest)WebRequest.Create(address);
                request.Headers.Add("nonce", nonce);
                request.Headers.Add("curTime", ShaUtil.GetTimeStamp(_now));
                // The checksum is lowercase SHA-1 hex over app secret, nonce and this timestamp.
                request.Headers.Add("checkSum", ShaUtil.GetcheckSum(false, _now, nonce));

                if (!string.IsNullOrEmpty(json))
                {
                    json2 = json;
                    // The digest is the lowercase MD5 hex of the plain JSON, taken before
                    // encryption; it is omitted for null or empty JSON.
                    request.Headers.Add("digest", ShaUtil.GetRemark(json2));
                }

                if (!string.IsNullOrEmpty(accessToken))
                {
                    request.Headers.Add("accessToken", accessToken); 
                }
            }
            catch (Exception ex)
            {
                // Any failure while building headers, such as missing configuration, is rethrown
                // with the original as inner exception.
                throw new Exception("HTTP通讯拼接HEAD错误,错误原因:" + ex.Message, ex);
            }

            request.AllowAutoRedirect = true;
            request.Timeout = 60000; //1分钟
            request.Method = "POST";
            request.ContentType = "application/json; charset=UTF-8;";
            request.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";

            try
            {
                if (!string.IsNullOrEmpty(json))
                {
                    var body = new BodyRequest();
                    // The server receives {"secret": Base64 Triple-DES ciphertext of the JSON}
                    // rather than the JSON itself; BodyRequest's JsonProperty fixes the key name.
                    body.secret = DesUtil.DesEncode(json);
                    var bData = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(JsonConvert.SerializeObject(body));
                    request.ContentLength = bData.Length;
                    // With empty JSON nothing is written, and the request goes out without a body.
                    if (request.ContentLength > 0)
                    {
                        using (var dataStream = request.GetRequestStream())
                        {
                            dataStream.Write(bData, 0, bData.Length);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // If encrypting or writing the body fails, this runs "netsh winsock reset" through
                // Execute (waiting up to 10 seconds) and then throws a general network error
                // without the original cause attached.
                Execute("netsh winsock reset");
                throw new Exception("您的网络异常，请重新登录尊者或者重新启动电脑。");
            }

            try
            {
                // GetResponse throws WebException for error statuses, so the else branch only
                // covers other non-error statuses such as 201.
                response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (responsestream = response.GetResponseStream())
                    {
                        if (responsestream != null)
                            responseReader = new StreamReader(responsestream, System.Text.Encoding.GetEncoding("UTF-8"));
                        if (responseReader != null)
                            responseJson = responseReader.ReadToEnd();
                    }
                }
                else
                {
                    throw new Exception("连接服务器失败,失败状态：" + response.StatusCode);
                }
            }
            catch (Exception ex)
            {
                (ex as WebException)?.Response?.Close();
                if (response != null)
                    response.Close();
                throw new Exception("连接服务器失败,失败原因：" + ex.Message);
            }

            try
            {
                // The whole response body must be Base64 ciphertext made with the same DES key. A
                // null body or plain JSON makes decoding fail, which is reported as a parse error.
                linstr = DesUtil.DesDecode(responseJson);
                // Removes any NUL characters from the decrypted text before it is returned or
                // deserialized.
                linstr = Regex.Replace(linstr, "\0", "");
            }
            catch (Exception ex)
            {
                throw new Exception("通讯接收数据后解析失败,错误原因:" + ex.Message, ex);
            }
            finally
            {
                if (responseReader != null)
                    responseReader.Close();
                if (responsestream != null)
                    responsestream.Close();
                if (response != null)
                    response.Close();
            }

            return linstr;

        }

        /// <summary>
        /// 执行cmd命令。
        /// </summary>
        /// <param name="dosCommand">命令。</param>
        /// <returns>返回执行返回信息。</returns>
        public static string Execute(string dosCommand)
        {

            // Uses a 10-second limit and returns the command's output, or an empty string on
            // failure.
            return Execute(dosCommand, 10);

        }

        public static string Execute(string command, int seconds)
        {
            var output = ""; //输出字符串
            // Null or empty commands return an empty string without starting a process.
            if (command != null && !command.Equals(""))
            {
                var process = new Process();
                var startInfo = new ProcessStartInfo();//创建ProcessStartInfo类的一个新实例
                startInfo.FileName = "cmd.exe";//设置要启动的应用程序
                // "/C" makes cmd run the command and then exit, so WaitForExit can complete.
                startInfo.Arguments = "/C " + command;//设置启动参数
                startInfo.UseShellExecute = false;//是否使用操作系统shell启动
                startInfo.RedirectStandardInput = false;//接受来自调用程序的输入信息
                startInfo.RedirectStandardOutput = true;//输出信息
                startInfo.CreateNoWindow = true;//不显示程序窗口
                process.StartInfo = startInfo;//将startInfo用于新进程

                try
                {
                    if (process.Start())//开始进程
                    {
                        // A limit of 0 waits with no time limit. Otherwise the process is killed
                        // after seconds × 1000 ms; for example, 10 gives 10,000 ms.
                        if (seconds == 0)
                            process.WaitForExit();//等待程序执行完退出进程
                        else if (!process.WaitForExit(seconds * 1000)) //等待N秒，没有执行完，则终止掉
                            process.Kill();
                        // Standard output is read only after the wait. Any exception from start,
                        // wait or read is swallowed, leaving the output empty.
                        output = process.StandardOutput.ReadToEnd();//读取进程的输出
                    }
                }
                catch
                {
                }
                finally
                {
                    process.Close();
                }
            }

            return output;
        }
    }
}
