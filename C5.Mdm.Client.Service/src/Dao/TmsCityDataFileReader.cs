/*
 * Reads a region data file in which each GBK text line is Base64 of AES-CBC ciphertext. Decrypted
 * lines are split on &batchID into records. The first record's pipe-separated fields name the
 * DataTable columns, and every later record becomes a row. The constructor opens the file, ReadAll
 * consumes it forward once, and Dispose closes the streams, so create one reader per read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;

namespace C5.Mdm.Client.Service.Dao
{
	/// <summary>
	/// 功能描述:TmsCityData文件读取器
	/// </summary>
	public class TmsCityDataFileReader : IDisposable
	{
		private FileStream m_objFileStream;	//文件流
		private StreamReader m_objStreamReader;	//流读取器
		private ICryptoTransform m_objDecryptTransform;		//解密项

		/// <summary>
		/// 初始化TmsCityDataFileReader
		/// </summary>
		/// <param name="filePath">文件路径</param>
		/// <param name="encryptKey">秘钥</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TmsCityDataFileReader(string filePath, string encryptKey)
		{
			m_objFileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
			m_objStreamReader = new StreamReader(m_objFileStream, Encoding.GetEncoding("GBK"));
			//初始化加密处理项
			RijndaelManaged objRijndaelManaged = new RijndaelManaged();
			// RijndaelManaged uses a 128-bit block, so the IV, taken from the same UTF-8 bytes as
			// the key, must be exactly 16 bytes, which fixes the key at AES-128.
			objRijndaelManaged.Key = Encoding.UTF8.GetBytes(encryptKey);
			objRijndaelManaged.Mode = CipherMode.CBC;
			objRijndaelManaged.Padding = PaddingMode.PKCS7;
			objRijndaelManaged.IV = Encoding.UTF8.GetBytes(encryptKey);
			m_objDecryptTransform = objRijndaelManaged.CreateDecryptor();
		}
        /// <summary>
        /// 读取所有行
        /// </summary>
        /// <returns>城市数据</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable ReadAll()
		{
			DataTable dtCity = RestoreDataTableStructure();
			if (dtCity != null)
			{
				List<string> lstItems = ReadLine();
				while (lstItems != null)
				{
					FillCityData(dtCity, lstItems);
					lstItems = ReadLine();
				}
			}
			return dtCity;
		}

		//根据文件第一行还原城市数据表结构
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable RestoreDataTableStructure()
		{
			// The first decrypted line may hold the header plus further records:
			// id|pid|name&batchID1|0|Foo&batchID2|1|Bar yields columns id, pid, name and two rows.
			List<string> lstItems = ReadLine();
			if (lstItems == null)
			{
				return null;
			}
			string[] fieldNames = lstItems[0].Split('|');
			DataTable dtCity = new DataTable();
			foreach (string fieldName in fieldNames)
			{
				dtCity.Columns.Add(fieldName);
			}
			//若数据中有其它行则作为城市数据
			if (lstItems.Count > 1)
			{
				lstItems.RemoveAt(0);	//去掉第一行
				FillCityData(dtCity, lstItems);
			}
			return dtCity;
		}

		//填充城市数据
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillCityData(DataTable dtCity, List<string> lines)
		{
			foreach (string line in lines)
			{
				// Rows.Add throws if a line has more fields than there are columns; fewer fields
				// leave the rest unset.
				dtCity.Rows.Add(line.Split('|'));
			}
		}

		//读取一行
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> ReadLine()
		{
			//若读取完成返回null
			if (m_objStreamReader.EndOfStream)
			{
				return null;
			}
			string str = m_objStreamReader.ReadLine();
			//解密处理
			string strDecrypt = Decrypt(str);
			// The &batchID separator is removed; a line without it gives a one-item list.
			return strDecrypt.Split(new string[] { "&batchID" }, StringSplitOptions.None).ToList();
		}

		//解密
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Decrypt(string str)
		{
			try
			{
				if (string.IsNullOrEmpty(str))
				{
					return str;
				}
				byte[] byEncrypt = Convert.FromBase64String(str);
				// Each line is decrypted as a complete message with TransformFinalBlock; malformed
				// Base64 or padding throws.
				return Encoding.UTF8.GetString(m_objDecryptTransform.TransformFinalBlock(byEncrypt, 0, byEncrypt.Length));
			}
			catch (Exception)
			{
				throw;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
		{
			try
			{
				if (m_objStreamReader != null)
				{
					m_objStreamReader.Close();
				}
				if (m_objFileStream != null)
				{
					m_objFileStream.Close();
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}
	}
}
