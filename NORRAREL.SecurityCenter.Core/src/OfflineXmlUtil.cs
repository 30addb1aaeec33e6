/*
 * Converts objects to and from XML text with XmlSerializer, for the offline login file. On the
 * read side, empty input gives null or the type's default. On the write side, a null object gives
 * an empty string. Malformed XML is not caught here and reaches the caller as an exception.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 离线XML个工具类
    /// </summary>
    public class OfflineXmlUtil
    {
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlData"></param>
        /// <returns></returns>
        public static T Deserialize<T>(string xmlData)
        {
            if (string.IsNullOrEmpty(xmlData))
            {
                return default(T);
            }
            return (T)OfflineXmlUtil.Deserialize(xmlData, typeof(T));
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="xmlData"></param>
        /// <param name="returnType"></param>
        /// <returns></returns>
        public static object Deserialize(string xmlData, Type returnType)
        {
            if (string.IsNullOrEmpty(xmlData))
            {
                return null;
            }
            using (TextReader textReader = new StringReader(xmlData))
            {
                // A serializer is built for the runtime type passed in, so a type XmlSerializer
                // cannot handle fails on this line.
                return new XmlSerializer(returnType)
                    .Deserialize(textReader);
            }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string Serialize<T>(T obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }
            // Writing through a StringWriter makes the XML declaration name UTF-16, which causes
            // no mismatch because the text is read back through a StringReader.
            StringBuilder result = new StringBuilder();
            using (TextWriter txtWriter = new StringWriter(result))
            {
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(txtWriter, obj);
            }
            return result.ToString();
        }
    }
}
