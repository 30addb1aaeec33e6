// Stand-in for the NIM SDK: NosAPI, the file store. Uploads go to the stand-in server, which keeps the
// file and answers with its address; downloads fetch an address into a file in the temp folder.
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;

namespace NIM.Nos
{
    public static class NosAPI
    {
        private const int ChunkSize = 64 * 1024;

        public static void Upload(string filePath, UploadResultHandler handler, ProgressResultHandler progress, string jsonExtension)
        {
            NimLink.Run(() =>
            {
                string url;
                ResponseCode code = UploadFile(filePath, progress, out url);
                handler?.Invoke((int)code, url);
            });
        }

        public static void Download(string url, DownloadResultHandler handler, ProgressResultHandler progress, string jsonExtension)
        {
            NimLink.Run(() =>
            {
                string path = Path.Combine(Path.GetTempPath(), "nim_" + Guid.NewGuid().ToString("N") + Path.GetExtension(new Uri(url).AbsolutePath));
                int code = (int)ResponseCode.kNIMResSuccess;
                try
                {
                    var request = WebRequest.Create(url);
                    using (WebResponse response = request.GetResponse())
                    using (Stream input = response.GetResponseStream())
                    using (FileStream output = File.Create(path))
                    {
                        Copy(input, output, response.ContentLength, progress);
                    }
                }
                catch (WebException ex)
                {
                    var response = ex.Response as HttpWebResponse;
                    code = response == null ? (int)ResponseCode.kNIMResConnectionError : (int)response.StatusCode;
                }
                handler?.Invoke(code, path, "", url);
            });
        }

        /// <summary>Sends the file's bytes to the server; the address it is kept under comes back in url.</summary>
        internal static ResponseCode UploadFile(string filePath, ProgressResultHandler progress, out string url)
        {
            url = null;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(NimLink.ServerAddress + "nim/nos/upload?name=" + Uri.EscapeDataString(Path.GetFileName(filePath)));
                request.Method = "POST";
                request.ContentType = "application/octet-stream";
                using (FileStream input = File.OpenRead(filePath))
                {
                    request.ContentLength = input.Length;
                    using (Stream output = request.GetRequestStream())
                    {
                        Copy(input, output, input.Length, progress);
                    }
                }
                using (WebResponse response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    JObject answer = JObject.Parse(reader.ReadToEnd());
                    url = (string)answer["url"];
                    return NimLink.Code(answer);
                }
            }
            catch (IOException)
            {
                return ResponseCode.kNIMResNotExist;
            }
            catch (WebException)
            {
                return ResponseCode.kNIMResConnectionError;
            }
        }

        private static void Copy(Stream input, Stream output, long total, ProgressResultHandler progress)
        {
            var buffer = new byte[ChunkSize];
            long done = 0;
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
                done += read;
                progress?.Invoke(new ProgressData { TotalSize = total, CurrentSize = done });
            }
        }
    }
}
