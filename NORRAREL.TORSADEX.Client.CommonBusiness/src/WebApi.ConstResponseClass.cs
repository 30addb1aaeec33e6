using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 处理结论异议 (老的接口，不确定是否还在使用)
    /// </summary>
    public class OverRangeDealResponseInfo
    {
        /// <summary>
        /// 异议ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 处理的异议类型
        /// </summary>
        public string DealType { get; set; }

        /// <summary>
        /// 异议状态,具体参照requestInfo 内类枚举
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 异议编号
        /// </summary>
        public string DealNumber { get; set; }

        /// <summary>
        /// 揽件站点
        /// </summary>
        public string DealOrgCode { get; set; }

        /// <summary>
        /// 揽件站点名称
        /// </summary>
        public string DealOrgName { get; set; }

        /// <summary>
        /// 异议创建时间
        /// </summary>
        public string CreateTime { get; set; }

        /// <summary>
        /// 异议来源
        /// </summary>
        public string SourceContent { get; set; }
    }

    /// <summary>
    /// 查询区域网点变更记录上下文
    /// </summary>
    public partial class OverRangeDescResponseInfo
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
        ///对象标签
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
    }
}
