/*
 * Sends JSON GET and POST requests with the given token in a YT-Authorization header, and returns
 * the response body as text. A 200 response has its body returned; any other status that does not
 * throw returns an empty string. When an HTTP error carries a response, its error body is returned
 * instead of an exception, so callers get a string for both success and server errors. Only
 * failures without a response are rethrown.
 */
using System.Text;
using System.IO;
using System.Net;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
	public static class SubscribeHttpUtils
	{
		public static string SendGetRequest(string url, string accessToken)
		{
			HttpWebRequest httpWebRequest = null;
			HttpWebResponse httpWebResponse = null;
			string text = string.Empty;
			try
			{
				httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
				httpWebRequest.Headers.Add("YT-Authorization", accessToken);
				httpWebRequest.Method = "GET";
				httpWebRequest.AllowAutoRedirect = true;
				// Timeout is in milliseconds, so the call waits up to 60 seconds for a response.
				httpWebRequest.Timeout = 60000;
				httpWebRequest.ContentType = "application/json; charset=utf-8";
				httpWebRequest.Accept = "application/json, application/json, application/*+xml, text/plain, text/html, */*";
				httpWebRequest.UserAgent = "CompatibleMSIE7.0(WindowsNT5.1);.NETCLRl.1.32152";
				httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				// A success status other than 200, such as 204, leaves the result as an empty
				// string.
				if (httpWebResponse.StatusCode == HttpStatusCode.OK)
				{
					using (Stream responseStream = httpWebResponse.GetResponseStream())
					{
						using (StreamReader streamReader = new StreamReader(responseStream, Encoding.GetEncoding("UTF-8")))
						{
							text = streamReader.ReadToEnd();
						}
					}
				}
			}
			catch (WebException ex)
			{
				// GetResponse throws WebException for error statuses such as 404 or 500. The error
				// body is read here and returned like a normal result.
				httpWebResponse = (HttpWebResponse)ex.Response;
				if (httpWebResponse == null)
				{
					// A null response means a connection-level failure such as a timeout or a name
					// lookup error, so the exception is rethrown to the caller.
					throw;
				}
				using (Stream responseStream2 = httpWebResponse.GetResponseStream())
				{
					using (StreamReader streamReader2 = new StreamReader(responseStream2, Encoding.GetEncoding("UTF-8")))
					{
						text = streamReader2.ReadToEnd();
					}
				}
			}
			finally
			{
				// Closing the response releases the connection on both the success path and the
				// error path.
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
				httpWebRequest = null;
			}
			return text;
		}
		public static string SendPostRequest(string data, string url, string accessToken)
		{
			HttpWebRequest httpWebRequest = null;
			HttpWebResponse httpWebResponse = null;
			string text = string.Empty;
			try
			{
				httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
				httpWebRequest.Headers.Add("YT-Authorization", accessToken);
				httpWebRequest.Method = "POST";
				httpWebRequest.AllowAutoRedirect = true;
				httpWebRequest.Timeout = 60000;
				httpWebRequest.ContentType = "application/json; charset=utf-8";
				httpWebRequest.Accept = "application/json, application/json, application/*+xml, text/plain, text/html, */*";
				httpWebRequest.UserAgent = "CompatibleMSIE7.0(WindowsNT5.1);.NETCLRl.1.32152";
				httpWebRequest.ContentType = "application/json; charset=utf-8";
				// The writer is closed when its using block ends, before GetResponse, so the full
				// body has been written before the response is requested.
				using (Stream requestStream = httpWebRequest.GetRequestStream())
				{
					using (StreamWriter streamWriter = new StreamWriter(requestStream, Encoding.UTF8))
					{
						streamWriter.Write(data);
					}
				}
				httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				// A success status other than 200 returns an empty string, as in SendGetRequest.
				if (httpWebResponse.StatusCode == HttpStatusCode.OK)
				{
					using (Stream responseStream = httpWebResponse.GetResponseStream())
					{
						// This reader uses StreamReader's default UTF-8 decoding with
						// byte-order-mark detection, while the error path names UTF-8 explicitly.
						using (StreamReader streamReader = new StreamReader(responseStream))
						{
							text = streamReader.ReadToEnd();
						}
					}
				}
			}
			catch (WebException ex)
			{
				// An error status with a body returns that body, so callers such as
				// CancelSubscribe parse error replies just like successful ones.
				httpWebResponse = (HttpWebResponse)ex.Response;
				if (httpWebResponse == null)
				{
					throw;
				}
				using (Stream responseStream2 = httpWebResponse.GetResponseStream())
				{
					using (StreamReader streamReader2 = new StreamReader(responseStream2, Encoding.GetEncoding("UTF-8")))
					{
						text = streamReader2.ReadToEnd();
					}
				}
			}
			finally
			{
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
				httpWebRequest = null;
			}
			return text;
		}
	}
}
