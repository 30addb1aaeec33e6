/*
 * Maps an XML response element with success, errorCode and errorMsg children onto three string
 * properties for XmlSerializer, which relies on the public parameterless constructor and public
 * get/set present here.
 */
using System.Xml.Serialization;

namespace C5.Exp.Client.BillInput
{
    [XmlRoot("response")]
    public class OrgResponseInfo
    {
        /// <summary>
        /// Success is read as text, not bool, so any element content is accepted; XmlSerializer
        /// matches element names case-sensitively, and a child absent from the XML leaves its
        /// property null.
        /// </summary>
        [XmlElement(ElementName = "success")]
        public string Success
        {
            get
            {
                return success;
            }
            set
            {
                success = value;
            }
        }
        [XmlElement(ElementName = "errorCode")]
        public string ErrorCode
        {
            get
            {
                return errorCode;
            }
            set
            {
                errorCode = value;
            }
        }
        [XmlElement(ElementName = "errorMsg")]
        public string ErrorMsg
        {
            get
            {
                return errorMsg;
            }
            set
            {
                errorMsg = value;
            }
        }
        string success;
        string errorCode;
        string errorMsg;
    }
}
