/*
 * Encrypts and decrypts strings with Triple DES in CBC mode and PKCS7 padding, using a fixed
 * eight-byte IV and a Base64 key. The key is read from the address field of a named service entry,
 * and which entry supplies it depends on the configured AccountService address. DesEncode turns
 * UTF-8 text into Base64 ciphertext and DesDecode reverses it, so both directions must resolve the
 * same key entry.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;

namespace NORRAREL.SecurityCenter.Core.StationManger
{
	/// <summary>
	/// 加解密方法
	/// </summary>
	public class DesHelper
	{
		/// <summary>
		/// 得到DesKey
		/// </summary>
		/// <returns>加解密的KEY</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetDesKey()
		{
			// Without an AccountService entry, the AccountDesKey entry is used. If the
			// AccountService address equals one specific value, the AltAccountDesKey entry is
			// used; otherwise AccountDesKey again. A null lookup for the chosen key entry throws
			// when its address is read.
			if (ServiceConfigs.GetServiceElement("AccountService") == null)
			{
				return ServiceConfigs.GetServiceElement("AccountDesKey").ServiceAddress;
			}
			if (ServiceConfigs.GetServiceElement("AccountService").ServiceAddress == "http://203.0.113.31:8008/PortalService/AccountService/lb-account")
			{
				return ServiceConfigs.GetServiceElement("AltAccountDesKey").ServiceAddress;
			}
			return ServiceConfigs.GetServiceElement("AccountDesKey").ServiceAddress;
		}

		/// <summary>
		/// Des加密
		/// </summary>
		/// <param name="data">原始数据</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DesEncode(string data)
		{
			byte[] iv = new byte[8]
			{
				1,
				2,
				3,
				4,
				5,
				6,
				7,
				8
			};
			// The key text must be Base64 and decode to a length TripleDES accepts (16 or 24
			// bytes), or creating the transform throws.
			byte[] key = System.Convert.FromBase64String(GetDesKey());
			return System.Convert.ToBase64String(Des3EncodeCBC(key, iv, Encoding.UTF8.GetBytes(data)));
		}

		/// <summary>
		/// Des解密
		/// </summary>
		/// <param name="data">密文</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DesDecode(string data)
		{
			byte[] iv = new byte[8]
			{
				1,
				2,
				3,
				4,
				5,
				6,
				7,
				8
			};
			byte[] key = System.Convert.FromBase64String(GetDesKey());
			return Encoding.UTF8.GetString(Des3DecodeCBC(key, iv, System.Convert.FromBase64String(data)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Des3EncodeCBC(byte[] key, byte[] iv, byte[] data)
		{
			byte[] result = null;
			MemoryStream memoryStream = new MemoryStream();
			TripleDESCryptoServiceProvider tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
			tripleDESCryptoServiceProvider.Mode = CipherMode.CBC;
			tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
			ICryptoTransform encryptor = tripleDESCryptoServiceProvider.CreateEncryptor(key, iv);
			CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
			try
			{
				cryptoStream.Write(data, 0, data.Length);
				// FlushFinalBlock writes the PKCS7 padding, so output length is the input rounded
				// up to the next multiple of 8, e.g. 5 bytes become 8 and 8 bytes become 16.
				cryptoStream.FlushFinalBlock();
				result = memoryStream.ToArray();
			}
			finally
			{
				cryptoStream.Close();
				memoryStream.Close();
				encryptor.Dispose();
				tripleDESCryptoServiceProvider.Clear();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Des3DecodeCBC(byte[] key, byte[] iv, byte[] data)
		{
			byte[] result = null;
			MemoryStream memoryStream = new MemoryStream(data);
			TripleDESCryptoServiceProvider tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
			tripleDESCryptoServiceProvider.Mode = CipherMode.CBC;
			tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
			ICryptoTransform decryptor = tripleDESCryptoServiceProvider.CreateDecryptor(key, iv);
			CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
			try
			{
				// PKCS7 padding makes the plaintext shorter than the ciphertext, so a buffer of
				// the ciphertext's length is enough. The buffer is then trimmed to the count Read
				// reports, e.g. 16 cipher bytes holding 11 plain bytes are resized to 11.
				result = new byte[data.Length];
				int length = cryptoStream.Read(result, 0, result.Length);
				Array.Resize(ref result, length);
			}
			finally
			{
				memoryStream.Close();
				cryptoStream.Close();
				decryptor.Dispose();
				tripleDESCryptoServiceProvider.Clear();
			}
			return result;
		}
	}
}
