/*
 * Wraps XmlSerializer to turn objects into XML files or strings and back. Each serializing method
 * maps the empty prefix to the empty namespace so the root element carries no xmlns:xsi or
 * xmlns:xsd attributes, and writes UTF-8; one variant also drops the XML declaration and
 * byte-order mark. Reading methods build an XmlSerializer for T and cast the result, so a document
 * whose root does not match T makes Deserialize throw.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// Xml序列化工具类
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// 将对象序列化为xml文本，并保存到文件
        /// </summary>
        /// <typeparam name="T">对象的类型</typeparam>
        /// <param name="obj">要序列化的对象</param>
        /// <param name="xmlFilePath">xml文件路径</param>
        public static void XmlSerializeToFile<T>(T obj, string xmlFilePath)
        {
            var ns = new XmlSerializerNamespaces();
            // Without this empty mapping, the serializer adds the default xsi and xsd namespace
            // declarations to the root.
            ns.Add("", "");

            var xmlSerializer = new XmlSerializer(typeof(T));

            // The writer creates or overwrites the file and is disposed after serializing;
            // Encoding.UTF8 writes a byte-order mark.
            using (var writer = new XmlTextWriter(xmlFilePath, Encoding.UTF8))
            {
                xmlSerializer.Serialize(writer, obj, ns);
            }
        }

        /// <summary>
        /// 将对象序列化为xml文本
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="obj">要序列化为xml文本的对象</param>
        /// <returns>xml文本</returns>
        public static string XmlSerializeToString<T>(T obj)
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("", "");

            var xml = string.Empty;

            var xmlSerializer = new XmlSerializer(typeof(T));

            using (var ms = new MemoryStream())
            {
                xmlSerializer.Serialize(ms, obj, ns);
                // The stream bytes are decoded as UTF-8 into the returned text, which keeps the
                // XML declaration.
                xml = Encoding.UTF8.GetString(ms.ToArray());
            }
            return xml;
        }

        /// <summary>
        /// 将xml文件反序列化为对象
        /// </summary>
        /// <typeparam name="T">要将xml文件反序列化成的对象</typeparam>
        /// <param name="xmlFilePath">xml文件的路径</param>
        /// <returns></returns>
        public static T XmlDeserializeFromFile<T>(string xmlFilePath)
        {
            var obj = default(T);
            var xmlSerializer = new XmlSerializer(typeof(T));

            // The path must name an existing readable file; the reader is closed even when
            // Deserialize throws.
            using (var reader = XmlReader.Create(xmlFilePath))
            {
                obj = (T)(xmlSerializer.Deserialize(reader));
            }
            return obj;
        }

        /// <summary>
        /// 将xml文本反序列化为对象
        /// </summary>
        /// <typeparam name="T">要将xml文本反序列化成的对象类型</typeparam>
        /// <param name="xmlString">xml文本</param>
        /// <returns></returns>
        public static T XmlDeserializeFromString<T>(string xmlString)
        {
            var obj = default(T);

            var xmlSerializer = new XmlSerializer(typeof(T));

            // The text is re-encoded to UTF-8 bytes so XmlReader can read it from a stream.
            using (Stream ms = new MemoryStream(Encoding.UTF8.GetBytes(xmlString)))
            {
                using (XmlReader xmlReader = XmlReader.Create(ms))
                {
                    obj = (T)(xmlSerializer.Deserialize(xmlReader));
                }
            }
            return obj;
        }

        /// <summary>
        /// 将对象序列化为xml文件，但是去除掉<?xml version="1.0" encoding="utf-8"?>这样的头部信息
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="obj">要序列化为xml文本的对象</param>
        /// <returns>xml文本</returns>
        public static string XmlSerializeWithoutHead<T>(T obj)
        {
            var xmlSetting = new XmlWriterSettings();
            xmlSetting.OmitXmlDeclaration = true;
            // UTF8Encoding(false) emits no byte-order mark, so the string does not start with an
            // invisible U+FEFF.
            xmlSetting.Encoding = new UTF8Encoding(false);

            var ms = new MemoryStream();
            using (var xmlWriter = XmlWriter.Create(ms, xmlSetting))
            {
                var xmlSerializerNamespaces = new XmlSerializerNamespaces();
                xmlSerializerNamespaces.Add("", "");
                // Uses the runtime type of obj rather than T, so a derived instance serializes
                // with its own members; a null obj throws here.
                var xmlSerializer = new XmlSerializer(obj.GetType());
                xmlSerializer.Serialize(xmlWriter, obj, xmlSerializerNamespaces);
            }
            // ms is read only after the writer is disposed, which flushes all buffered output into
            // it.
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        /// <summary>
        /// 将xml文本反序列化为对象
        /// </summary>
        /// <typeparam name="T">要将xml文本反序列化成的对象类型</typeparam>
        /// <param name="xmlString">xml文本</param>
        /// <returns></returns>
        public static T XmlDeserialize<T>(string xmlString)
        {
            // Same steps as XmlDeserializeFromString.
            var obj = default(T);

            var xmlSerializer = new XmlSerializer(typeof(T));

            using (Stream ms = new MemoryStream(Encoding.UTF8.GetBytes(xmlString)))
            {
                using (XmlReader xmlReader = XmlReader.Create(ms))
                {
                    obj = (T)(xmlSerializer.Deserialize(xmlReader));
                }
            }
            return obj;
        }
    }
}
