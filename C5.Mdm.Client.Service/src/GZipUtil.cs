/*
 * Packs a string as UTF-8 bytes, gzip-compresses them and Base64-encodes the result, then reverses
 * that chain to unpack. Output of CompressString is the expected input of DecompressString.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// Gzip压缩辅助类
    /// </summary>
    public static class GZipUtil
    {
        /// <summary>
        /// 压缩字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CompressString(string str)
        {
            var retString = "";
            using (var ms = new MemoryStream())
            {
                // The GZipStream must be disposed before ms.ToArray() is read, because disposal
                // flushes the last compressed block and the gzip footer; reading inside this using
                // would give truncated data.
                using (var compressedzipStream = new GZipStream(ms, CompressionMode.Compress))
                {
                    // A null str throws here.
                    var bytes = Encoding.UTF8.GetBytes(str);
                    compressedzipStream.Write(bytes, 0, bytes.Length);
                }

                retString = Convert.ToBase64String(ms.ToArray());
            }

            return retString;
        }

        /// <summary>
        /// 解压字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecompressString(string str)
        {
            string outStr = string.Empty;
            // Input that is not valid Base64 throws at this line, and bytes that are not a gzip
            // stream throw during the read below.
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(str)))
            {
                using (GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Decompress))
                {
                    using (StreamReader outFile = new StreamReader(compressedzipStream, Encoding.UTF8))
                    {
                        outStr = outFile.ReadToEnd();
                    }
                }
            }

            return outStr;
        }
    }
}
