/*
 * Builds SOAP 1.1 request envelopes as XML strings, posts them over HTTP and reads single values
 * out of XML. Each Build method writes the same skeleton: namespace declarations, an optional
 * soap:Header holding one HeaderInfo element, then a soap:Body with one element named after
 * methodName. The builders differ in that element's namespace and children. Output goes through
 * StringWriterWithEncoding, so the XML declaration names utf-8 instead of the StringWriter
 * default. GetSoapData posts such a string and returns the raw reply text, and the Node overloads
 * read one element's inner XML from a parsed XmlDocument by XPath.
 */
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class SoapHelper
    {
        /// <summary>
        ///构建soap请求的报文
        /// </summary>
        /// <param name="methodName">调用的函数名.相当于类名.方法名中的方法名.参考函数的定义</param>
        /// <param name="pars">调用的函数参数.参考函数的定义</param>
        /// <param name="header">soap头</param>
        /// <returns>经格式化后的可发送到servie的soap报文</returns>
        public static string BuildSoapMessage(string methodName, Hashtable pars, string header)
        {
            try
            {
                // StringWriter reports UTF-16 by default and XmlTextWriter copies the writer's
                // Encoding into the XML declaration; this subclass makes it say utf-8, matching
                // the charset GetSoapData sends.
                using (StringWriterWithEncoding writer = new StringWriterWithEncoding(new System.Text.UTF8Encoding()))
                {
                    XmlTextWriter textWriter = new XmlTextWriter(writer);

                    textWriter.WriteStartDocument();

                    textWriter.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                    textWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                    textWriter.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                    textWriter.WriteAttributeString("xmlns", "soap", null, "http://schemas.xmlsoap.org/soap/envelope/");

                    // A null or empty header omits soap:Header entirely rather than writing an
                    // empty one.
                    if (!string.IsNullOrEmpty(header))
                    {
                        textWriter.WriteStartElement("soap", "Header", "http://schemas.xmlsoap.org/soap/envelope/");
                        textWriter.WriteElementString("HeaderInfo", "http://soap.example/", header);
                        textWriter.WriteEndElement();
                    }

                    textWriter.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                        textWriter.WriteStartElement(null, methodName, "http://soap.example/");
                            if (pars != null) 
                            {
                                // Hashtable order is not defined, so parameter elements may come
                                // out in any order; a null value or a key that is not a valid XML
                                // name throws, and the exception reaches the caller.
                                foreach (DictionaryEntry de in pars)
                                {
                                    textWriter.WriteElementString(de.Key.ToString(), de.Value.ToString());
                                }    
                            }
                        textWriter.WriteEndElement();
                    textWriter.WriteEndElement();

                    textWriter.WriteEndDocument();
                    // Flush pushes buffered output into the StringWriter so that ToString returns
                    // the whole envelope.
                    textWriter.Flush();

                    return writer.ToString();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        ///构建soap请求的报文
        /// </summary>
        /// <param name="methodName">调用的函数名.相当于类名.方法名中的方法名.参考函数的定义</param>
        /// <param name="header">soap头</param>
        /// <returns>经格式化后的可发送到servie的soap报文</returns>
        public static string BuildServiceTimeMessage(string methodName, string startCity, string endCity,string startCounty,string endCounty, string header)
        {
            try
            {
                using (StringWriterWithEncoding writer = new StringWriterWithEncoding(new System.Text.UTF8Encoding()))
                {
                    XmlTextWriter textWriter = new XmlTextWriter(writer);

                    textWriter.WriteStartDocument();

                    textWriter.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                    textWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                    textWriter.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                    textWriter.WriteAttributeString("xmlns", "soap", null, "http://schemas.xmlsoap.org/soap/envelope/");


                    if (!string.IsNullOrEmpty(header))
                    {
                        textWriter.WriteStartElement("soap", "Header", "http://schemas.xmlsoap.org/soap/envelope/");
                        textWriter.WriteElementString("HeaderInfo", "http://soap.example/", header);
                        textWriter.WriteEndElement();
                    }

                    textWriter.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                    textWriter.WriteStartElement(null, methodName, "http://soap.example/");
                    // Child order is fixed (startCity, startCounty, endCity, endCounty) whatever
                    // the signature order; a null argument is written as an empty element.
                    textWriter.WriteElementString("startCity", startCity);
                    textWriter.WriteElementString("startCounty", startCounty);
                    textWriter.WriteElementString("endCity", endCity);
                    textWriter.WriteElementString("endCounty", endCounty);                   
                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();

                    textWriter.WriteEndDocument();
                    textWriter.Flush();

                    return writer.ToString();
                }
            }
            catch
            {
                throw;
            }
        }

        public static string BuildLoginMessage(string methodName, string username, string password, string header)
        {
            try
            {
                using (StringWriterWithEncoding writer = new StringWriterWithEncoding(new System.Text.UTF8Encoding()))
                {
                    XmlTextWriter textWriter = new XmlTextWriter(writer);

                    textWriter.WriteStartDocument();

                    textWriter.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                    textWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                    textWriter.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                    textWriter.WriteAttributeString("xmlns", "soap", null, "http://schemas.xmlsoap.org/soap/envelope/");

                    if (!string.IsNullOrEmpty(header))
                    {
                        textWriter.WriteStartElement("soap", "Header", "http://schemas.xmlsoap.org/soap/envelope/");
                        // This builder uses NORRAREL-USER as the namespace for both the header and
                        // the method element.
                        textWriter.WriteElementString("HeaderInfo", "NORRAREL-USER", header);
                        textWriter.WriteEndElement();
                    }

                    textWriter.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                    textWriter.WriteStartElement(null, methodName, "NORRAREL-USER");

                    // The username goes into wddm and the password into ks.
                    textWriter.WriteElementString("wddm", username);
                    textWriter.WriteElementString("ks", password);

                    textWriter.WriteEndElement();
                    textWriter.WriteEndElement();

                    textWriter.WriteEndDocument();
                    textWriter.Flush();

                    return writer.ToString();
                }
            }
            catch 
            {
                // The other two builders rethrow, but a failure here yields an empty string.
                return string.Empty;
            }
        }

        public static string GetSoapData(string url, string action, string content, string pdaToken)
        {
            Stream stream;
            string html = "";
            try
            {
                System.Net.HttpWebRequest http = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                // Headers.Add(string) splits at the first colon, so this adds a header named
                // NORRAREL-USER whose value is NORRAREL-USER/ followed by the action.
                string headerAction = "NORRAREL-USER:NORRAREL-USER/" + action + "";
                http.Headers.Add(headerAction);
                http.ContentType = "text/xml; charset=utf-8";
                http.Method = "POST";
                // Empty content sends a POST with no body; null content throws here and the catch
                // returns "".
                if (content.Length > 0)
                {
                    // ContentLength must be the UTF-8 byte count, not the character count, e.g.
                    // "é" counts as 2. StreamWriter's default encoding is UTF-8 without a
                    // preamble, so the bytes written match this length.
                    http.ContentLength = Encoding.UTF8.GetByteCount(content);
                    stream = http.GetRequestStream();
                    using (System.IO.StreamWriter streamWritter = new System.IO.StreamWriter(stream))
                    {
                        streamWritter.Write(content);
                        streamWritter.Close();
                    }
                }
                // An HTTP error status makes GetResponse throw, so the caller receives "", the
                // same value as an empty reply.
                using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)http.GetResponse())
                {
                    stream = response.GetResponseStream();
                    using (System.IO.StreamReader readers = new System.IO.StreamReader(stream))
                    {
                        html = readers.ReadToEnd();
                    }
                    response.Close();
                }
                http.Abort();
                return html;
            }
            catch 
            {
                return string.Empty;
            }
        }

        public static string Node(System.Xml.XmlDocument document, string xpath)
        {
            // The XPath is evaluated from the root element, and a document with no root throws. A
            // missing node returns "". A found node returns InnerXml, so child markup is kept and
            // text stays escaped, e.g. a&amp;b.
            System.Xml.XmlNode node = document.DocumentElement.SelectSingleNode(xpath);
            return node == null ? "" : node.InnerXml;
        }

        public static string Node(System.Xml.XmlDocument document, string xpath, System.Xml.XmlNamespaceManager namespaceMgt)
        {
            // Needed when the XPath uses prefixes such as soap:, which must be registered in
            // namespaceMgt to resolve.
            System.Xml.XmlNode node = document.DocumentElement.SelectSingleNode(xpath, namespaceMgt);
            return node == null ? "" : node.InnerXml;
        }
    }

    public class StringWriterWithEncoding : StringWriter
    {
        /// <summary>
        /// Reported by the Encoding override; it labels the output only and does not change how the
        /// string stores characters.
        /// </summary>
        private Encoding encoding;
        public StringWriterWithEncoding(Encoding encoding)
        {
            this.encoding = encoding;
        }

        public override Encoding Encoding
        {
            get { return encoding; }
        }
    }
}
