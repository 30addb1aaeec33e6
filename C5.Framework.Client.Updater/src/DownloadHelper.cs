/*
 * Downloads single update files into a local folder by one of two routes. The first is a plain
 * HTTP request against a DownloadFile.ashx handler; the second is a call to IUpdateService through
 * ServiceInvoker, which can return a deflate-compressed stream. Both routes build a time-stamped
 * MD5 auth key from Config.AuthSalt, send the NeedLoad values from Config, and map the requested
 * name under localPath with ResolveLocalFile before writing. Failures are logged through Logger
 * and rethrown.
 */
using System;
using System.Net;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using System.Web;
using C5.Framework.Client.Updater.Service;

namespace C5.Framework.Client.Updater
{
    public class DownloadHelper
    {
        /// <summary>
        /// Server-supplied path prefix, fetched by the first DownloadHttpFile call and reused by
        /// every later call in the process; nothing here clears it, so a different url does not
        /// refresh it.
        /// </summary>
        private static string reallyPath = null;

        /// <summary>
        /// Resolves fileName under localPath (or the current directory when localPath is null or
        /// empty) and throws UnauthorizedAccessException when the result leaves that folder. For
        /// example, base C:\app with "lib\a.dll" gives C:\app\lib\a.dll, while "..\a.dll"
        /// normalises to C:\a.dll, fails the prefix test and throws.
        /// </summary>
        private static string ResolveLocalFile(string localPath, string fileName)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(localPath) ? "." : localPath);
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            // The trailing separator keeps a sibling such as C:\app2 from passing a prefix test
            // against C:\app.
            string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("Invalid file path: " + fileName);
            }
            return fullPath;
        }

        /// <summary>
        /// http download file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="localPath"></param>
        /// <param name="timeout"></param>
        public static void DownloadHttpFile(string fileName, string url, string localPath, int timeout)
        {
            try
            {
                // The key is the MD5 of the local time, to the second, plus the salt; it therefore
                // changes every second and depends on the client clock.
                string authKey = AppUpdatePresenter.EncryptMd5Utf8(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Config.AuthSalt);
                authKey = HttpUtility.UrlEncode(authKey);

                // Only authKey is URL-encoded; fileName and the NeedLoad values are appended as
                // they are.
                string realUrl = url + "DownloadFile.ashx?path=" + fileName + "&authKey=" + authKey + "&NeedLoadUserCode=" + Config.NeedLoadUserCode + "&NeedLoadStationId=" + Config.NeedLoadStationId;
                string target = ResolveLocalFile(localPath, fileName);
                string temp = target;
                Stream stream;

                // This first request only reads the response body as text into reallyPath; no file
                // is written from it.
                if (string.IsNullOrEmpty(reallyPath))
                {
                    HttpWebRequest realRequest = (HttpWebRequest) WebRequest.Create(realUrl);
                    realRequest.Timeout = timeout;
                    //response
                    using (StreamReader Reader = new StreamReader(((HttpWebResponse) realRequest.GetResponse()).GetResponseStream()))
                    {
                        reallyPath = Reader.ReadToEnd();
                    }
                }

                if (!Directory.Exists(localPath))
                {
                    Directory.CreateDirectory(localPath);
                }

                // Creates the file's own folder, which is deeper than localPath when fileName
                // contains subfolders.
                temp = Path.GetDirectoryName(target);
                if (!Directory.Exists(temp))
                {
                    Directory.CreateDirectory(temp);
                }

                // The file itself comes from a second request on a rewritten base URL, whose path
                // parameter is reallyPath joined with fileName; this request sets no Timeout.
                stream = ((HttpWebResponse) ((HttpWebRequest) WebRequest.Create(url.Replace("OSP_V3/slbg", "OSP-WEB") + "DownloadFile.ashx?path=" + reallyPath + fileName)).GetResponse()).GetResponseStream();

                using (stream)
                {
                    using (FileStream outStream = File.Create(target))
                    {
                        int length;
                        long totalSize = 0;
                        byte[] buffer = new byte[10000];

                        // Copies in 10,000-byte chunks until Read returns 0; that last pass writes
                        // zero bytes.
                        do
                        {
                            length = stream.Read(buffer, 0, buffer.Length);
                            outStream.Write(buffer, 0, length);
                            totalSize += length;
                        }
                        while (length > 0);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.WriteLog(e.Message);
                throw e;
            }
        }


        /// <summary>
        /// The download runs inside the callback passed to ServiceInvoker.Invoke, which supplies
        /// the service instance.
        /// </summary>
        public static void DownloadFile(string fileName, string url, string localPath, int timeout)
        {
            try
            {
                ServiceInvoker.Invoke<IUpdateService>(
                    (service) =>
                    {
                        // Base64 MD5 of the time stamp plus salt, not URL-encoded because it
                        // travels in the request object; unlike the HTTP route, StationId is sent
                        // as well.
                        string authKey = SecurityHelper.EncryptMd5Utf8(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Config.AuthSalt);
                        VersionRequestInfo request = new VersionRequestInfo()
                        {
                            Path = fileName,
                            AuthKey = authKey,
                            StationId = Config.StationId,
                            NeedLoadStationId = Config.NeedLoadStationId,
                            NeedLoadUserCode = Config.NeedLoadUserCode
                        };

                        string target = ResolveLocalFile(localPath, fileName);
                        string temp = Path.GetDirectoryName(target);
                        if (!Directory.Exists(temp))
                        {
                            Directory.CreateDirectory(temp);
                        }

                        UpdateFileInfo fileInfo;
                        // The same Config.Compress flag chooses both the service call here and the
                        // inflating wrapper below, so the two choices stay paired.
                        if (Config.Compress)
                        {
                            fileInfo = service.GetFileCompress(request);
                        }
                        else
                        {
                            fileInfo = service.GetFile(request);
                        }


                        Stream stream;
                        if (Config.Compress)
                        {
                            // The compressed stream is decompressed on the fly while it is copied
                            // to disk.
                            stream = new InflaterInputStream(fileInfo.Stream);
                        }
                        else
                        {
                            stream = fileInfo.Stream;
                        }

                        using (stream)
                        {
                            using (FileStream outStream = File.Create(target))
                            {
                                int length;
                                long totalSize = 0;
                                byte[] buffer = new byte[10000];

                                do
                                {
                                    length = stream.Read(buffer, 0, buffer.Length);
                                    outStream.Write(buffer, 0, length);
                                    totalSize += length;
                                } while (length > 0);
                            }
                        }
                    }, "http");
            }
            catch (Exception e)
            {
                // The log line carries the file name and stack trace before the exception is
                // rethrown.
                Logger.WriteLog("下载文件" + fileName + "异常：" + e.Message + e.StackTrace);
                throw e;
            }
        }
    }
}
