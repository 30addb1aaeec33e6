using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 	[基础接口][1.6.78] 获取快件单号及对应的拦截状态 
    /// </summary>
    public class WantedPieceInfo
    {
        /// <summary>
        /// 主键，由系统生成
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 运单编号
        /// </summary>
        public string WaybillNo { get; set; }
        /// <summary>
        /// 快件类型：国内件/国际件
        /// </summary>
        public string ExpType { get; set; }
        /// <summary>
        /// 拉人类（紧急、普通）
        /// </summary>
        public string WantedType { get; set; }
        /// <summary>
        /// 拦截范围：单号/快件/重量
        /// </summary>
        public string WantedScope { get; set; }
        /// <summary>
        /// 拦截原因（关联OptionCode NpmReason）
        /// </summary>
        public string WantedDesc { get; set; }
        /// <summary>
        /// 拦截失效日期
        /// </summary>
        public DateTime? ExpireTime { get; set; }
        /// <summary>
        /// 索赔网点CODE
        /// </summary>
        public string ClaimOrgCode { get; set; }
        /// <summary>
        /// 索赔网点名称
        /// </summary>
        public string ClaimOrgName { get; set; }
        /// <summary>
        /// 索赔人
        /// </summary>
        public string Claimer { get; set; }
        /// <summary>
        /// 索赔人电话
        /// </summary>
        public string ClaimTel { get; set; }
        /// <summary>
        /// 经办网点CODE
        /// </summary>
        public string DealOrgCode { get; set; }
        /// <summary>
        /// 经办网点名称
        /// </summary>
        public string DealOrgName { get; set; }
        /// <summary>
        /// 拦截备注
        /// </summary>
        public string DealDesc { get; set; }
        /// <summary>
        /// 拦截时间
        /// </summary>
        public DateTime? DealTime { get; set; }
        /// <summary>
        /// 经办人工号
        /// </summary>
        public string DealerCode { get; set; }
        /// <summary>
        /// 经办人姓名
        /// </summary>
        public string DealerName { get; set; }
        /// <summary>
        /// 经办人手机 
        /// </summary>
        public string DealerTel { get; set; }
        /// <summary>
        /// 状态：待派送/已揽收/拦截中/已拦截/已失效/已取消（取消即作废）
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 备注 
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 关联ID（预约单号）
        /// </summary>
        public string RefId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 创建人ID（预约人ID）
        /// </summary>
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 创建人姓名（预约人姓名）
        /// </summary>
        public string CreateUserName { get; set; }
        /// <summary>
        /// 创建网点CODE（预约网点CODE）
        /// </summary>
        public string CreateOrgCode { get; set; }
        /// <summary>
        /// 创建网点名称（预约网点名称）
        /// </summary>
        public string CreateOrgName { get; set; }
        /// <summary>
        /// 预约人手机
        /// </summary>
        public string createUserTel { get; set; }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime? ModifyTime { get; set; }
        /// <summary>
        /// 最后修改人ID
        /// </summary>
        public string ModifyUserCode { get; set; }
        /// <summary>
        /// 最后修改人姓名
        /// </summary>
        public string ModifyUserName { get; set; }
        /// <summary>
        /// 最后修改网点CODE
        /// </summary>
        public string ModifyOrgCode { get; set; }
        /// <summary>
        /// 最后修改网点名称
        /// </summary>
        public string ModifyOrgName { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public Int64 VersionNo { get; set; }

        // 派单所用数据begin
        /// <summary>
        /// 机构代码
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// 状态名
        /// </summary>
        public string StatusStr { get; set; }
        /// <summary>
        /// 经办人code
        /// </summary>
        public string EmpCode { get; set; }
        // 派单所用数据END

        /// <summary>
        /// 拦截信息列表
        /// </summary>
        public List<ExpWaybillWantedScope> WantedScopeList { get; set; }

        #region 流程化4期 增加字段 

        /// <summary>
        /// sourceType : string 拦截来源 042(必填)
        ///（001：预约录单页面，002：揽收核对页面（关闭，4.1无改造），
        ///003：交接核对页面（4.1无改造），004：订单编辑页面（4.2无改造）， 005：派单页面（4.2无改造））
        /// </summary>
        public string SourceType { get; set; }
        /// <summary>
        ///  客户电话 rc_receiverTel
        /// </summary>
        [JsonProperty(PropertyName = "receiverTel")]
        public string receiverTel { get; set; }
        /// <summary>
        ///  客户姓名 rc_receiverName
        /// </summary>
        [JsonProperty(PropertyName = "receiverName")]
        public string receiverName { get; set; }
        /// <summary>
        /// 收件人省编码 rc_receiveProvCode
        /// </summary>
        [JsonProperty(PropertyName = "receiveProvCode")]
        public string receiveProvCode { get; set; }
        /// <summary>
        ///收件人省名称 rc_receiveProvName
        /// </summary>
        [JsonProperty(PropertyName = "receiveProvName")]
        public string receiveProvName { get; set; }
        /// <summary>
        /// 收件人市编码 rc_receiveCityCode
        /// </summary>
        [JsonProperty(PropertyName = "receiveCityCode")]
        public string receiveCityCode { get; set; }
        /// <summary>
        /// 收件人市名称 rc_receiveCityName
        /// </summary>
        [JsonProperty(PropertyName = "receiveCityName")]
        public string receiveCityName { get; set; }
        /// <summary>
        /// 收件人区编码 rc_receiveCountyCode
        /// </summary>
        [JsonProperty(PropertyName = "receiveCountyCode")]
        public string receiveCountyCode { get; set; }
        /// <summary>
        /// 收件人区名称 rc_receiveCountyName
        /// </summary>
        [JsonProperty(PropertyName = "receiveCountyName")]
        public string receiveCountyName { get; set; }
        /// <summary>
        /// 收件人地址 rc_receiveAddress
        /// </summary>
        [JsonProperty(PropertyName = "receiveAddress")]
        public string receiveAddress { get; set; }
        /// <summary>
        /// 拦截类型 rc_interceptType
        /// </summary>
        [JsonProperty(PropertyName = "interceptType")]
        public string interceptType { get; set; }

        #endregion

    }
}
