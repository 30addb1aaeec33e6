using Newtonsoft.Json;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class IssueMobileInfo
    {
        /// <summary>
        /// 问题件联系方式
        /// </summary>
        [JsonProperty("mobile")]
        public string Mobile {get; set;}
        /// <summary>
        /// 问题件联系方式
        /// </summary>
        [JsonProperty("mobile2")]
        public string Mobile2 {get; set;}
        /// <summary>
        /// 问题件联系方式
        /// </summary>
        [JsonProperty("mobile3")]
        public string Mobile3 {get; set;}
        /// <summary>
        /// 问题件联系方式
        /// </summary>
        [JsonProperty("mobile4")]
        public string Mobile4 {get; set;}
        /// <summary>
        /// 发件人，收件人列表
        /// </summary>
        [JsonProperty("mobileList")]
        public List<string> MobileList {get; set;}
        /// <summary>
        /// 用户电话
        /// </summary>
        public string UserMobile {get; set;}
        /// <summary>
        /// 接口调用当前次数
        /// </summary>
        [JsonProperty("visitCount")]
        public int VisitCount {get; set;}
        /// <summary>
        /// 是否可以查询问题件手机号
        /// </summary>
        public bool CanQuery {get; set;}
        /// <summary>
        /// 可调用接口次数
        /// </summary>
        public int SmsSendCount {get; set;}

        /// <summary>
        /// 状态 1.调用成功  0：调用失败
        /// </summary>
        public int Status {get; set;}
        /// <summary>
        /// 操作结果提示
        /// </summary>
        public string Message {get; set;}
        [JsonProperty("empCode")]
        public string EmpCode {get; set;}
        [JsonProperty("msg")]
        public string Msg {get; set;}
        /// <summary>
        /// 访问手机号时所需要的参数
        /// </summary>
        public string CopyMobileId { get; set; }
    }
}
