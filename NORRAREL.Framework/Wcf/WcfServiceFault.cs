/*
 * Data contract for the error detail a WCF service returns in a declared fault, holding only a
 * message.
 */
using System.Runtime.Serialization;

namespace NORRAREL.Framework.Wcf
{
    /// <summary>
    /// WCF 服务契约声明的错误信息（FaultContract）
    /// </summary>
    [DataContract]
    public class WcfServiceFault
    {
        [DataMember]
        public string Message { get; set; }
    }
}
