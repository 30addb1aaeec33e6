/*
 * Settings holds key/value pairs in a Hashtable, loaded from and saved to an XML file encrypted
 * with DES, under a config folder beside the assembly. A subclass sets ConfigName, m_defaultValues
 * and m_filePath, then calls Read. Read first loads the defaults and then takes from the file only
 * keys that have a default. Write rewrites the whole file from the table, and SetValue calls Write
 * whenever AutoWrite is true.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace NORRAREL.Framework.Client.CoreManager
{
    public abstract partial class Settings
    {
        public string ConfigName { get; set; }

        //配置属性 HashList保存
        private readonly Hashtable m_list = new Hashtable();

        //设置自动写入
        private bool m_autoWrite = true;

        // Internal values
        protected string m_filePath = string.Empty;
        /// <summary>
        /// Two columns: column 0 is the key and column 1 its default. For example,
        /// Properties.Settings gives one row, Skins with RoyalGirth, so GetLength(0) is 1. It must
        /// be set before Read, SetDefaultValue or GetDefaultValue runs.
        /// </summary>
        protected string[,] m_defaultValues;

        /// <summary>
        /// Every encrypt and decrypt step here uses these ASCII bytes as both DES key and IV, so a
        /// file written by Write can be read by Read or DecryptFile. If it changes, existing files
        /// no longer decrypt.
        /// </summary>
        protected const string SKey = "\\L??}???";


        public bool AutoWrite
        {
            get { return m_autoWrite; }
            set { m_autoWrite = value; }
        }

        public string FilePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }

        #region				Public propreties

        /// <summary>
        /// Each call rewrites the whole file while AutoWrite is true. To batch several changes, set
        /// AutoWrite to false and call Write once at the end.
        /// </summary>
        public void SetValue(string key, object value)
        {
            m_list[key] = value;
            if (m_autoWrite) Write();
        }

        /// <summary>
        /// Resets only the listed keys in memory and does not write. A key with no default gets
        /// null, which GetString returns as an empty string.
        /// </summary>
        public void SetDefaultValue(string[] keys)
        {
            var defHash = new Hashtable();
            for (int i = 0; i < m_defaultValues.GetLength(0); i++)
                defHash[m_defaultValues[i, 0]] = m_defaultValues[i, 1];

            foreach (var key in keys)
            {
                m_list[key] = defHash[key];
            }
        }

        /// <summary>
        /// Returns the default for the key, or "" when the key has no default row.
        /// </summary>
        public string GetDefaultValue(string keys)
        {
            var defHash = new Hashtable();
            for (int i = 0; i < m_defaultValues.GetLength(0); i++)
                defHash[m_defaultValues[i, 0]] = m_defaultValues[i, 1];

            foreach (string key in defHash.Keys)
            {
                if (key == keys)
                {
                    return defHash[key].ToString();
                }
            }
            return "";
        }


        /// <summary>
        /// A missing key or a null value gives string.Empty.
        /// </summary>
        public string GetString(string key)
        {
            var sValue = m_list[key];

            return sValue == null ? string.Empty : sValue.ToString();
        }

        /// <summary>
        /// Empty gives 0. For example, "12" gives 12, while text that is not a number makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        public int GetInt(string key)
        {
            string sValue = GetString(key);

            return sValue == string.Empty ? 0 : Convert.ToInt32(sValue);
        }

        /// <summary>
        /// Empty gives false. Only text that Convert.ToBoolean accepts, such as "True" or "false",
        /// parses; anything else throws FormatException.
        /// </summary>
        public bool GetBool(string key)
        {
            string sValue = GetString(key);
            if (sValue == string.Empty) return false;

            return Convert.ToBoolean(sValue);
        }

        #endregion

        /// <summary>
        /// 加密文件
        /// </summary>
        public static void EncryptFile(Stream stream, string sOutputFilename)
        {
            // The whole stream is read into one buffer of stream.Length bytes and encrypted into
            // the output file, which is overwritten. The using block disposes the passed stream.
            var des = new DESCryptoServiceProvider
            {
                Key = Encoding.ASCII.GetBytes(SKey),
                IV = Encoding.ASCII.GetBytes(SKey)
            };

            var desencrypt = des.CreateEncryptor();

            using (stream)
            {
                {
                    using (var fsEncrypted = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write))
                    {
                        //DES 加密文件
                        using (var cryptostream = new CryptoStream(fsEncrypted, desencrypt, CryptoStreamMode.Write))
                        {
                            //从文件中读取信息
                            var array = new byte[(int)stream.Length];
                            stream.Read(array, 0, array.Length);
                            cryptostream.Write(array, 0, array.Length);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 解密文件
        /// </summary>
        public static void DecryptFile(string sInputFilename, string sOutputFilename)
        {
            // Decrypts the input file as text and writes it to the output file, replacing what was
            // there.
            var DES = new DESCryptoServiceProvider
            {
                Key = Encoding.ASCII.GetBytes(SKey),
                IV = Encoding.ASCII.GetBytes(SKey)
            };

            var fsread = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);

            var desdecrypt = DES.CreateDecryptor();

            var cryptostreamDecr = new CryptoStream(fsread, desdecrypt, CryptoStreamMode.Read);

            var fsDecrypted = new StreamWriter(sOutputFilename);

            fsDecrypted.Write(new StreamReader(cryptostreamDecr).ReadToEnd());

            fsDecrypted.Flush();

            fsDecrypted.Close();
        }

        /// <summary>
        /// When the file is missing, the table is set to the defaults and written out, so the first
        /// call creates the file.
        /// </summary>
        public void Read()
        {
            //如果文件不存在
            if (!File.Exists(m_filePath))
            {
                m_list.Clear();

                //创建内存默认配置项
                for (int i = 0; i < m_defaultValues.GetLength(0); i++)
                    m_list[m_defaultValues[i, 0]] = m_defaultValues[i, 1];

                Write();
                return;
            }

            try
            {
                // Defaults are loaded first, so keys absent from the file keep their default
                // values.
                m_list.Clear();

                //创建内存默认配置项
                for (int i = 0; i < m_defaultValues.GetLength(0); i++)
                    m_list[m_defaultValues[i, 0]] = m_defaultValues[i, 1];

                //解密文件读取
                var DES = new DESCryptoServiceProvider
                {
                    Key = Encoding.ASCII.GetBytes(SKey),
                    IV = Encoding.ASCII.GetBytes(SKey)
                };
                var desdecrypt = DES.CreateDecryptor();

                using (var fsread = new FileStream(m_filePath, FileMode.Open, FileAccess.Read))
                {
                    using (var cryptostreamDecr = new CryptoStream(fsread, desdecrypt, CryptoStreamMode.Read))
                    {
                        using (var reader = new XmlTextReader(cryptostreamDecr))
                        {
                            // With no resolver, the reader does not load external resources named
                            // in the document.
                            reader.XmlResolver = null;
                            while (reader.Read())
                            {
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == "add")
                                {
                                    var val = reader.GetAttribute("value");
                                    // An add element with no value attribute stores an empty
                                    // string.
                                    val = (val == null ? "" : val);

                                    // Keys with no default are ignored. Write saves only the
                                    // table, so they vanish from the file at the next write. For
                                    // example, a file with Skins=Blue and Foo=1 leaves only
                                    // Skins=Blue.
                                    if (m_list.ContainsKey(reader.GetAttribute("key")))
                                        m_list[reader.GetAttribute("key")] = val;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On a decrypt or parse error, the table keeps the defaults plus any entries read
                // before the failure.
                CommonUI.HandleUIException(ex);
            }
        }

        public void Write()
        {
            try
            {
                var DES = new DESCryptoServiceProvider
                {
                    Key = Encoding.ASCII.GetBytes(SKey),
                    IV = Encoding.ASCII.GetBytes(SKey)
                };

                var desencrypt = DES.CreateEncryptor();

                // FileMode.Create replaces the file. If the config folder does not exist,
                // FileStream throws, and the catch reports the error.
                using (var fsencrypt = new FileStream(m_filePath, FileMode.Create, FileAccess.Write))
                {
                    using (var cryptostream = new CryptoStream(fsencrypt, desencrypt, CryptoStreamMode.Write))
                    {
                        using (var Writer = new StreamWriter(cryptostream))
                        {
                            Writer.WriteLine("<configuration>");
                            Writer.WriteLine("\t<appSettings>");

                            var iter = m_list.GetEnumerator();

                            // Hashtable order is not defined, so lines can come out in any order.
                            // Read matches entries by key, so order does not matter. A null value
                            // is written as an empty string.
                            while (iter.MoveNext())
                            {
                                var sValue = (iter.Value == null ? "" : iter.Value.ToString());
                                Writer.WriteLine("\t\t<add key=\"{0}\" value=\"{1}\" />", iter.Key, sValue);
                            }

                            Writer.WriteLine("\t</appSettings>");
                            Writer.WriteLine("</configuration>");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        public void RestoreDefaults()
        {
            try
            {
                // File.Delete does not throw when the file is missing. Read then finds no file,
                // loads the defaults and writes them.
                File.Delete(FilePath);
                Read();
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        protected string GetFilePath()
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();

            // Takes the assembly's folder up to and including its last separator, then appends the
            // path text and ConfigName. For example, C:\App\X.dll gives C:\App\ + \config\ +
            // CoreManagerSettings.config, which has two separators in a row. ConfigName must be
            // set first.
            return assembly.Location.Substring(0, assembly.Location.LastIndexOf(Path.DirectorySeparatorChar) + 1) +
                   "\\config\\" + ConfigName;
        }
    }
}
