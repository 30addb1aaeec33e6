/*
 * Computes MD5 digests of strings as Base64 text and checks a payload against a supplied digest by
 * recomputing its UTF-8 hash. The two hashing methods differ only in how the text becomes bytes.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security;

namespace C5.Framework.Service.Updater
{
    public class SecurityHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncryptMd5(string input)
        {
            MD5CryptoServiceProvider mD5 = new MD5CryptoServiceProvider();
            // Uses the system default encoding, so for non-ASCII text the digest can differ from
            // EncryptMd5Utf8.
            byte[] inputBytes = System.Text.Encoding.Default.GetBytes(input);
            byte[] encryptResult = mD5.ComputeHash(inputBytes);
            // The 16-byte digest always becomes 24 Base64 characters ending in "==".
            return Convert.ToBase64String(encryptResult);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncryptMd5Utf8(string input)
        {
            MD5CryptoServiceProvider mD5 = new MD5CryptoServiceProvider();
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
            byte[] encryptResult = mD5.ComputeHash(inputBytes);
            return Convert.ToBase64String(encryptResult);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ValidateRequest(string data, string dataDisgest)
        {
           try
           {
               // Exact, case-sensitive string match, so the digest must include its "==" padding.
               return (EncryptMd5Utf8(data) == dataDisgest);
           }
           catch(Exception e)
           {
              throw e;
           }
        }
        
      
    }
}
