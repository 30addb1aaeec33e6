/*
 * Request shapes for adding and revoking waybill subscriptions. They carry no JsonProperty
 * attributes, so default serialization writes member names exactly as declared.
 */
using System.Collections.Generic;


namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class SubscribeAddInfo
    {

        public IList<string> waybillNoSet { get; set; }

        public IList<SubscribeRuleInfo> subscribeRule { get; set; }

        public string remark { get; set; }

        public int subscribeStatus { get; set; }

        public string subscribeRemark { get; set; }


    }


    public class SubscribeRevoke
    {

        public string businessType { get; set; }

        public string waybillNo { get; set; }

    }


    public class SubscribeRuleInfo
    {

        public string code { get; set; }

        /// <summary>
        /// A public field rather than a property, letting rule codes nest into a tree of any depth.
        /// </summary>
        public IList<SubscribeRuleInfo> children;

    }


    public class BaseExpuzClassInfo
    {
        public string EmpCode { get; set; }

        public string SourceType { get; set; }
    }



}
