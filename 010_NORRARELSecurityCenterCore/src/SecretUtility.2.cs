namespace NORRAREL.SecurityCenter.Core
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Runtime.CompilerServices;
    using System.Text;

    public class SecretUtility
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DesEncrypt(string sourceString)
        {
            string encryptValue;
            if (string.IsNullOrEmpty(sourceString))
            {
                return string.Empty;
            }
            using (DESCryptoServiceProvider Des = new DESCryptoServiceProvider())
            {
                byte[] bytes = Encoding.UTF8.GetBytes(sourceString);
                Des.Key = Encoding.ASCII.GetBytes("DES_KEY_PLACEHOLDER".Substring(0, 8));
                Des.IV = Encoding.ASCII.GetBytes("DES_KEY_PLACEHOLDER".Substring(0, 8));
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, Des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytes, 0, bytes.Length);
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    encryptValue = Convert.ToBase64String(ms.ToArray());
                    ms.Close();
                }
            }
            return encryptValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DesDecrypt(string sourceString)
        {
            string decValue;
            if (string.IsNullOrEmpty(sourceString))
            {
                return string.Empty;
            }

            using (DESCryptoServiceProvider Des = new DESCryptoServiceProvider())
            {
                byte[] bytes = Convert.FromBase64String(sourceString);
                Des.Key = Encoding.ASCII.GetBytes("DES_KEY_PLACEHOLDER".Substring(0, 8));
                Des.IV = Encoding.ASCII.GetBytes("DES_KEY_PLACEHOLDER".Substring(0, 8));
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, Des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytes, 0, bytes.Length);
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    decValue = Encoding.UTF8.GetString(ms.ToArray());
                    ms.Close();
                }
            }
            return decValue;
        }
    }
}
