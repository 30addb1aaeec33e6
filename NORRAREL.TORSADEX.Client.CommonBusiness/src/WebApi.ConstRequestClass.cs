using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 千米库Service接口 ， 批量上报请求参数
    /// </summary>
    public class BatchReportRequestInfo
    {
        /// <summary>
        /// 超区异议情况, 批量上报数据集
        /// </summary>
        public List<OverRangeReportInfo> ExpuzList { get; set; }

        /// <summary>
        /// 员工编码
        /// </summary>
        public string EmpCode { get; set; }

        /// <summary>
        /// 同步来源
        /// 公告码： 
        /// 002 pda报单, 003 小票打印, 004 大票打印, 005 拍照签收, 007 取消异议
        /// 006 批量上报
        /// </summary>
        public string SourceType { get; set; }
    }

    /// <summary>
    ///  千米库Service接口， 批量上报响应对象
    /// </summary>
    public class BatchReportResponseInfo
    {
        /// <summary>
        /// 成功集合
        /// </summary>
        public List<string> SucList { get; set; }

        /// <summary>
        /// 失败集合
        /// </summary>
        public List<ReportFailResponseInfo> FailList { get; set; }
    }


    /// <summary>
    /// 超区异议处理  (老的接口)
    /// </summary>
    public class OverRangeDealRequestInfo : BaseExpuzClassInfo
    {
        /// <summary>
        /// 超区异议ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 超区异议状态
        /// （15）PROVCANCEL    ----省公司取消
        /// （21）MODIFY            ----修改地址
        /// （23）SJAPPROVALSUCESS      ----省公司审批成功
        /// （24）SJAPPROVALFAIL                ----省公司审批失败
        /// （25）REVOKE-REQ              ----打回客户修改
        /// （30）VALID  ----有效
        /// （39）CHECKFAIL  ----审计不通过
        /// （50）INVALID  ----被取消
        /// （55）NOTOVERRANGE  ----揽件未超区
        /// （57）NEWORDER----超区未处理
        /// （59）CALLSERVICE ----拨打给客户服务中心
        /// （60）REASSIGN----重新分派
        /// （61）WBDONE（揽件成功）
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 异议对象，默认为   C （省公司）
        /// </summary>
        public string DestAmt { get; set; }

        /// <summary>
        /// 上传的源  torsadex
        /// </summary>
        public string SourceContent { get; set; }

        /// <summary>
        /// 异议对象状态ID或异议小件状态ID
        /// （57）NEWORDER  超区未处理             
        /// （60）REASSIGN    重新分派             
        /// （65）WBDONE  揽件成功
        /// </summary>
        public string StatusId { get; set; }

        /// <summary>
        /// 查询条件-异议编号
        /// </summary>
        public string DealNumber { get; set; }

        /// <summary>
        /// 创建时间，yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 受理部门营业部
        /// </summary>
        public string dealOrgCode { get; set; }
    }

    /// <summary>
    /// 区域网点变更上下文
    /// </summary>
    public class OverRangeDescRequestInfo
    {
        /// <summary>
        ///城市编码
        /// </summary>
        public string CityCode
        {
            get; set;
        }

        /// <summary>
        ///城市名称
        /// </summary>
        public string CityName
        {
            get; set;
        }

        /// <summary>
        ///操作站点编码
        /// </summary>
        public string CreateStationCode
        {
            get; set;
        }

        /// <summary>
        ///操作站点名称
        /// </summary>
        public string CreateStationName
        {
            get; set;
        }

        /// <summary>
        ///创建时间
        /// </summary>
        public string CreateTime
        {
            get; set;
        }

        /// <summary>
        ///工号
        /// </summary>
        public string CreateUserCode
        {
            get; set;
        }

        /// <summary>
        ///工号
        /// </summary>
        public string CreateUserName
        {
            get; set;
        }

        /// <summary>
        ///0没有删除1被删除
        /// </summary>
        public Int32 DeleteTag
        {
            get; set;
        }

        public string Id
        {
            get; set;
        }

        /// <summary>
        ///页面大小
        /// </summary>
        public Int32 Limit
        {
            get; set;
        }

        public Int32 PageNo
        {
            get; set;
        }

        /// <summary>
        ///省份编码
        /// </summary>
        public string ProvinceCode
        {
            get; set;
        }

        /// <summary>
        ///省份名称
        /// </summary>
        public string ProvinceName
        {
            get; set;
        }

        /// <summary>
        ///备注
        /// </summary>
        public string Remark
        {
            get; set;
        }

        /// <summary>
        ///标识区分46超区26jdw
        /// </summary>
        public string RequestId
        {
            get; set;
        }

        /// <summary>
        /// 对象标签
        /// </summary>
        public string Source
        {
            get; set;
        }

        /// <summary>
        ///标准话术
        /// </summary>
        public string StandardSpeech
        {
            get; set;
        }

        /// <summary>
        ///起始页
        /// </summary>
        public Int32 Start
        {
            get; set;
        }

        /// <summary>
        ///区县编码
        /// </summary>
        public string TownCode
        {
            get; set;
        }

        /// <summary>
        ///区县名称
        /// </summary>
        public string TownName
        {
            get; set;
        }

        /// <summary>
        ///校正扫描点ID
        /// </summary>
        public string UzPointId
        {
            get; set;
        }

        /// <summary>
        ///校正扫描点名称
        /// </summary>
        public string UzPointName
        {
            get; set;
        }

        /// <summary>
        ///更新站点code
        /// </summary>
        public string UpdateStationCode
        {
            get; set;
        }

        /// <summary>
        ///更新站点名称
        /// </summary>
        public string UpdateStationName
        {
            get; set;
        }

        /// <summary>
        ///更新时间
        /// </summary>
        public string UpdateTime
        {
            get; set;
        }

        /// <summary>
        ///更新人
        /// </summary>
        public string UpdateUserCode
        {
            get; set;
        }

        /// <summary>
        ///更新人
        /// </summary>
        public string UpdateUserName
        {
            get; set;
        }

        /// <summary>
        ///对应的url
        /// </summary>
        public string Url
        {
            get; set;
        }

        /// <summary>
        ///供应商编码
        /// </summary>
        public string VenderCode
        {
            get; set;
        }

        /// <summary>
        ///版本
        /// </summary>
        public string Version
        {
            get; set;
        }

        /// <summary>
        ///异议处理标识:老的员工编码，仍然使用
        /// </summary>
        public string EmpCode { get; set; }

        /// <summary>
        /// 异议来源，追踪接口数据是否有入库权限
        /// </summary>
        public string SourceType { get; set; }
    }

}
