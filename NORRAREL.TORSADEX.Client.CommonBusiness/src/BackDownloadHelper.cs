/*
 * Downloads one file over HTTP into a local folder, skipping it if a file of that name already
 * exists there. The whole body is read into a byte array before anything is written, so a short
 * read leaves no partial file. Any exception is shown to the user in a message box and then thrown
 * again to the caller.
 */
using System;
using System.Net;
using System.IO;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 下载文件
    /// </summary>
    public static class BackDownloadHelper
    {
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="fileName">全网升级包的名称</param>
        /// <param name="url">全网升级文件所在目录</param>
        /// <param name="localPath">下载更新包保存在本地的路径</param>
        /// <param name="timeout">请求超时时间（毫秒）</param>
        public static void DownloadHttpFile(string fileName, string url, string localPath, int timeout)
        {
            try
            {
                // The same file name is appended to both the remote directory and the local
                // folder, so the saved file keeps the remote name.
                string filesrc = Path.Combine(url, fileName);
                string filedes = Path.Combine(localPath, fileName);

                // An existing local copy counts as already downloaded; its size and content are
                // not checked.
                if (File.Exists(filedes))
                {
                    return;
                }

                HttpWebRequest hr = (HttpWebRequest)WebRequest.Create(filesrc);
                hr.Timeout = timeout;
                using (HttpWebResponse response = (HttpWebResponse)hr.GetResponse())
                using (Stream m2 = response.GetResponseStream())
                {
                int length = int.Parse(response.ContentLength.ToString());
                byte[] fr;
                int offset = 0;
                // ContentLength is -1 when the server sends no length. The stream is then copied
                // whole into memory, and offset is set equal to length, so the read loop is
                // skipped and the completeness check passes.
                if (length < 0)
                {
                    MemoryStream ms = new MemoryStream();
                    m2.CopyTo(ms);
                    fr = ms.ToArray();
                    length = fr.Length;
                    offset = length;
                }
                else
                {
                    fr = new byte[length];
                }
                // Read may return fewer bytes than asked, so this loops until the declared length
                // is filled; a return of zero ends it early. Example: a length of 1000 read as 600
                // then 400 ends with offset 1000.
                while (offset < length)
                {
                    int read = m2.Read(fr, offset, length - offset);
                    if (read <= 0)
                    {
                        break;
                    }
                    offset += read;
                }
                // An offset below the declared length means the stream ended early, so nothing is
                // saved.
                if (offset < length)
                {
                    throw new IOException("下载文件不完整");
                }

                string savePath = Path.Combine(localPath, fileName);
                savePath = Path.GetDirectoryName(savePath);
                if (!Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }
                if (!Directory.Exists(localPath))
                {
                    Directory.CreateDirectory(localPath);
                }

                using (FileStream fs = File.Create(filedes))
                {
                    fs.Write(fr, 0, length);

                }
                }
                
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("错误："+e.Message);
                throw e;
            }

        }



    }
}
