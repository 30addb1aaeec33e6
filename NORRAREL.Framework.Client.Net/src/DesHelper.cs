/*
 * Encrypts and decrypts strings with Triple DES in CBC mode and PKCS7 padding, exchanging
 * ciphertext as Base64. DesEncode and DesDecode take a Base64 key from service configuration
 * through GetDesKey and share the same fixed IV, then pass the bytes to the private CBC helpers. A
 * string therefore decodes back only under the same key setting it was encoded with.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.Net
{
    public class DesHelper
    {
        /// <summary>
        /// 获取KEY（密钥取自 ServiceSettings.xml）
        /// </summary>
        /// <returns></returns>
        private static string GetDesKey()
        {
            // With no IsDebug entry the debug key is used. Otherwise only the value "produce"
            // selects the production key, and any other value falls back to the debug key. Each
            // key is read from the element's ServiceAddress.
            if (ServiceConfigs.GetServiceElement("IsDebug") == null) return ServiceConfigs.GetServiceElement("DebugDesKey").ServiceAddress;
            string deskey = ServiceConfigs.GetServiceElement("IsDebug").ServiceAddress; ;

            if (deskey == "produce")
            {
                return ServiceConfigs.GetServiceElement("ProduceDesKey").ServiceAddress; //正式环境KEY
            }
            else
            {
                return ServiceConfigs.GetServiceElement("DebugDesKey").ServiceAddress; //开发
            }
        }

        /// <summary>
        /// DES加密数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string DesEncode(string data)
        {
            // Null is treated as empty. Empty input still yields one full padding block: 8 bytes,
            // or 12 Base64 characters.
            if (data == null) data = "";
            byte[] iv = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            // The decoded key must be 16 or 24 bytes long for Triple DES, or creating the
            // encryptor throws.
            byte[] key = Convert.FromBase64String(GetDesKey());

            return Convert.ToBase64String(Des3EncodeCBC(key, iv, Encoding.UTF8.GetBytes(data)));
        }

        /// <summary>
        /// DES解密数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string DesDecode(string data)
        {
            byte[] iv = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            byte[] key = Convert.FromBase64String(GetDesKey());
            // The input must be Base64 made under the same key and IV, or the conversion or the
            // padding check throws.
            return Encoding.UTF8.GetString(Des3DecodeCBC(key, iv, Convert.FromBase64String(data)));
        }


        /// <summary>
        /// 3DES CBC模式加密
        /// </summary>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private static byte[] Des3EncodeCBC(byte[] key, byte[] iv, byte[] data)
        {
            byte[] bOut = null;
            MemoryStream ms = new MemoryStream();
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            CryptoStream cs = new CryptoStream(ms,
                            des.CreateEncryptor(key, iv), CryptoStreamMode.Write);
            try
            {
                cs.Write(data, 0, data.Length);
                // FlushFinalBlock writes the padded last block; without it ToArray would miss that
                // block.
                cs.FlushFinalBlock();
                bOut = ms.ToArray();
            }
            finally
            {
                cs.Close();
                ms.Close();
            }
            return bOut;
        }

        /// <summary>
        /// 3DES CBC模式解密
        /// </summary>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private static byte[] Des3DecodeCBC(byte[] key, byte[] iv, byte[] data)
        {
            byte[] bOut = null;
            MemoryStream ms = new MemoryStream(data);
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            CryptoStream cs = new CryptoStream(ms,
                des.CreateDecryptor(key, iv), CryptoStreamMode.Read);
            try
            {
                // PKCS7 plaintext is never longer than its ciphertext, so a buffer of data.Length
                // is enough. The loop reads until the stream ends, and only the total bytes read
                // are kept. For example, 8 cipher bytes from a 3-byte plaintext give a total of 3.
                byte[] buffer = new byte[data.Length];
                int total = 0, read;
                while ((read = cs.Read(buffer, total, buffer.Length - total)) > 0) total += read;
                bOut = new byte[total];
                Array.Copy(buffer, bOut, total);
            }
            finally
            {
                ms.Close();
                cs.Close();
            }
            return bOut;
        }
    }
}
