using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 问题件Model
    /// </summary>
    [Serializable]
    public class IssueExpressInfo
    {
        /// <summary>
        /// 唯一编码
        /// </summary>
        [JsonProperty("id")]
        public string ID { get; set; }
        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }    
        /// <summary>
        /// 问题件类型
        /// </summary>
        [JsonProperty("expType")]
        public string ExeType { get; set; }
        /// <summary>
        /// 问题件类型权重
        /// </summary>
        [JsonProperty("expTypeName")]
        public string ExeTypeName { get; set; }
        /// <summary>
        /// 问题件状态
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
        /// <summary>
        /// 问题件状态
        /// </summary>
        public string StatusName { get; set; }

        /// <summary>
        /// 问题件处理结果Code
        /// </summary>
        [JsonProperty("effectiveTypeCode")]
        public string EffectiveTypeCode { get; set; }
        /// <summary>
        /// 问题件处理结果Name
        /// </summary>
        [JsonProperty("effectiveTypeName")]
        public string EffectiveTypeName { get; set; }
        /// <summary>
        /// 取件员工工号
        /// </summary>
        [JsonProperty("takingEmpCode")]
        public string TakingEmpCode { get; set; }
        /// <summary>
        /// 取件员工姓名
        /// </summary>
        [JsonProperty("takingEmpName")]
        public string TakingEmpName { get; set; }
        /// <summary>
        /// 问题件类型
        /// </summary>
        [JsonProperty("issueType")]
        public string IssueType { get; set; }
        /// <summary>
        /// 问题件类型描述
        /// </summary>
        [JsonProperty("issueTypeName")]
        public string IssueTypeName { get; set; }
        /// <summary>
        /// 问题件描述
        /// </summary>
        [JsonProperty("issueDesc")]
        public string IssueDesc { get; set; }
        /// <summary>
        /// 录入问题件登陆网点标识
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// 录入问题件登陆网点标识
        /// </summary>
        [JsonProperty("orgName")]
        public string OrgName { get; set; }
        /// <summary>
        /// 退网点标识
        /// </summary>
        [JsonProperty("recOrgCode")]
        public string RecOrgCode { get; set; }
        /// <summary>
        /// 退网点标识
        /// </summary>
        [JsonProperty("recOrgName")]
        public string RecOrgName { get; set; }
        /// <summary>
        /// 问题件创建人
        /// </summary>
        [JsonProperty("createUserCode")]
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 问题件创建人
        /// </summary>
        [JsonProperty("createUserName")]
        public string CreateUserName { get; set; }
        /// <summary>
        /// 录入时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// 问题件处理机构编码
        /// </summary>
        [JsonProperty("dealOrgCode")]
        public string DealOrgCode { get; set; }
        /// <summary>
        /// 最后问题件处理机构编码
        /// </summary>
        [JsonProperty("lastDealOrgCode")]
        public string LastDealOrgCode { get; set; }
        /// <summary>
        /// 客户编号
        /// </summary>
        [JsonProperty("customerCode")]
        public string CustomerCode { get; set; }
        /// <summary>
        /// 图片id 接口用得到 
        /// </summary>
        [JsonProperty("mediaId")]
        public string MediaId { get; set; }

        /// <summary>
        /// 问题件状态编码 新建问题件用到
        /// </summary>
        [JsonProperty("statusId")]
        public string StatusId { get; set; }

        /// <summary>
        /// 取件人-优派
        /// </summary>
        [JsonProperty("handonEmpCode")]
        public string HandonEmpCode { get; set; }

        /// <summary>
        /// 取件人-优派
        /// </summary>
        [JsonProperty("handonEmpName")]
        public string HandonEmpName { get; set; }

        /// <summary>
        /// 问题件处理结果
        /// </summary>
        [JsonProperty("dealList")]
        public List<ProblemPieceReplyRecordsInfo> DealList { get; set; }

        /// <summary>
        /// 图片列表
        /// </summary>
        [JsonProperty("mediaList")]
        public List<ProblemPiecePictureInfo> mediaList;

        /// <summary>
        /// 运单问题件小类
        /// </summary>
        [JsonProperty("issueSmallType")]
        public string IssueSmallType { get; set; }
        /// <summary>
        /// 图片Id
        /// </summary>
        [JsonProperty("files")]
        public List<string> Images { get; set; }
        /// <summary>
        /// 问题件去向
        /// </summary>
        [JsonProperty("issueDistr")]
        public string IssueDistr { get; set; }
        /// <summary>
        /// 客户分部编号
        /// </summary>
        [JsonProperty("desOrgCode")]
        public string DesOrgCode { get; set; }
        /// <summary>
        /// 创建人工号
        /// </summary>
        [JsonProperty("empCode")]
        public string EmpCode { get; set; }
        /// <summary>
        /// 问题件来源
        /// </summary>
        [JsonProperty("sourceType")]
        public string SourceType { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary> 
        [JsonProperty("mobile")]
        public string Mobile { get; set; }
        /// <summary>
        /// 分部编码
        /// </summary>
        [JsonProperty("stationCode")]
        public string StationCode { get; set; }

        /// <summary>
        /// 联系电话2
        /// </summary>
        [JsonProperty("mobile2")]
        public string Mobile2 { get; set; }
        /// <summary>
        /// 联系电话3
        /// </summary> 
        [JsonProperty("mobile3")]
        public string Mobile3 { get; set; }
        /// <summary>
        /// 联系电话4
        /// </summary>
        [JsonProperty("mobile4")]
        public string Mobile4 { get; set; }
        /// <summary>
        /// 运单
        /// </summary>
        [JsonProperty("account")]
        public string Account { get; set; }
        /// <summary>
        /// 运单
        /// </summary>
        [JsonProperty("currOrg")]
        public string CurrentOrgCode { get; set; }

        /// <summary>
        /// 其他联系电话
        /// </summary>
        [JsonProperty("mobileList")]
        public List<string> MobileList { get; set; }
        /// <summary>
        /// 推送数据
        /// </summary>
        [JsonProperty("push")]
        public bool push { get; set; }
        /// <summary>
        /// 物品名称
        /// </summary>
        [JsonProperty("matCus")]
        public string matCus { get; set; }

        /// <summary>
        /// 物品名称Name
        /// </summary>
        [JsonProperty("matCusName")]
        public string matCusName { get; set; }

        /// <summary>
        /// 进出港标记，In入港  Out出港
        /// </summary>
        [JsonProperty("inOrOutPort")]
        public string inOrOutPort { get; set; }

        /// <summary>
        /// 短信编码
        /// </summary>
        [JsonProperty("smsCode")]
        public string SmsCode { get; set; }

        /// <summary>
        /// 分享手机号Id
        /// </summary>
        [JsonProperty("copyMobileId")]
        public string CopyMobileId { get; set; }


        /// <summary>
        /// 处理时限 改为文本 20220204 租户
        /// </summary>
        [JsonProperty("processTimeLimit")]
        public string processTimeLimit { get; set; }

        /// <summary>
        /// 自定义处理结果 前端录入
        /// </summary>
        [JsonProperty("customDealEffective")]
        public string customDealEffective { get; set; }

        /// <summary>
        /// 自定义处理结果 前端展示
        /// </summary>
        [JsonProperty("customDealEffectiveName")]
        public string customDealEffectiveName { get; set; }

        /// <summary>
        /// 问题件回复类型:complaint-上级投诉  normal-普通回复
        /// </summary>
        [JsonProperty("problemReplyType")]
        public string problemReplyType { get; set; }

        /// <summary>
        /// 剩余处理时间（单位：分钟）
        /// </summary>
        [JsonProperty("remainDealTime")]
        public int remainDealTime { get; set; }

        /// <summary>
        /// 剩余处理时间（单位：分钟 格式化为天 小时 。。。）
        /// </summary>
        [JsonProperty("strRemainDealTime")]
        public string strRemainDealTime { get; set; }


        /// <summary>
        /// 处理明细
        /// </summary>
        [JsonProperty("dealDetail")]
        public string dealDetail { get; set; }


        /// <summary>
        /// 接收处理明细 
        /// </summary>
        [JsonProperty("recDealDetail")]
        public string recDealDetail { get; set; }

        /// <summary>
        /// 处理明细描述
        /// </summary>
        [JsonProperty("detailText")]
        public string detailText { get; set; }

        /// <summary>
        /// 是否拼图
        /// </summary>
        [JsonProperty("isPuzzle")]
        public string isPuzzle { get; set; }

        /// <summary>
        /// 收件人电话
        /// </summary>
        [JsonProperty("payeeMobile")]
        public string payeeMobile { get; set; }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        [JsonProperty("payeeName")]
        public string payeeName { get; set; }

        /// <summary>
        /// 收件人省
        /// </summary>
        [JsonProperty("payeeProvCode")]
        public string payeeProvCode { get; set; }

        /// <summary>
        /// 收件人市code
        /// </summary>
        [JsonProperty("payeeCityCode")]
        public string payeeCityCode { get; set; }

        /// <summary>
        /// 收件人区县code
        /// </summary>
        [JsonProperty("payeeCountyCode")]
        public string payeeCountyCode { get; set; }

        /// <summary>
        /// 收件详细地址
        /// </summary>
        [JsonProperty("payeeAddress")]
        public string payeeAddress { get; set; }
    }
}
