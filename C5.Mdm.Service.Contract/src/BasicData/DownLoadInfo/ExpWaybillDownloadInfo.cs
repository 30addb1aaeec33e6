using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// 类型：实体类,用途：物流系统运单信息主表
    /// </summary>
    public class ExpWaybillDownloadInfo : BaseInfo
    {
        /// <summary>
        /// 逻辑主键
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        public string WaybillNo { get; set; }

        /// <summary>
        /// 开单网点
        /// </summary>
        public string BillSrcOrg { get; set; }

        /// <summary>
        /// 数据来源
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        /// 发件人姓名
        /// </summary>
        public string SenderName { get; set; }

        /// <summary>
        /// 发件人详细地址
        /// </summary>
        public string SenderAddress { get; set; }

        /// <summary>
        /// 发件人手机号码
        /// </summary>
        public string SenderMobile { get; set; }

        /// <summary>
        /// 发件人固定电话
        /// </summary>
        public string SenderPhone { get; set; }

        /// <summary>
        /// 发件人邮编
        /// </summary>
        public string SenderPostalCode { get; set; }

        /// <summary>
        /// 发件人省份ID
        /// </summary>
        public string SenderProvId { get; set; }

        /// <summary>
        /// 发件人省份编码
        /// </summary>
        public string SenderProvCode { get; set; }

        /// <summary>
        /// 发件省份名称
        /// </summary>
        public string SenderProvName { get; set; }

        /// <summary>
        /// 发件人城市ID
        /// </summary>
        public string SenderCityId { get; set; }

        /// <summary>
        /// 发件人城市编码
        /// </summary>
        public string SenderCityCode { get; set; }

        /// <summary>
        /// 发件城市名
        /// </summary>
        public string SenderCityName { get; set; }

        /// <summary>
        /// 发件人国家ID
        /// </summary>
        public string SenderCountryId { get; set; }

        /// <summary>
        /// 发件人国家编码
        /// </summary>
        public string SenderCountryCode { get; set; }

        /// <summary>
        /// 发件国家名称
        /// </summary>
        public string SenderCountryName { get; set; }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        public string RecipientName { get; set; }

        /// <summary>
        /// 收件人详细地址
        /// </summary>
        public string RecipientAddress { get; set; }

        /// <summary>
        /// 收件人手机号码
        /// </summary>
        public string RecipientMobile { get; set; }

        /// <summary>
        /// 收件人固定电话
        /// </summary>
        public string RecipientPhone { get; set; }

        /// <summary>
        /// 收件人邮编
        /// </summary>
        public string RecipientPostalCode { get; set; }

        /// <summary>
        /// 收件人省份ID
        /// </summary>
        public string RecipientProvId { get; set; }

        /// <summary>
        /// 收件人省份编码
        /// </summary>
        public string RecipientProvCode { get; set; }

        /// <summary>
        /// 收件省份名称
        /// </summary>
        public string RecipientProvName { get; set; }

        /// <summary>
        /// 收件人城市ID
        /// </summary>
        public string RecipientCityId { get; set; }

        /// <summary>
        /// 收件人城市编码
        /// </summary>
        public string RecipientCityCode { get; set; }

        /// <summary>
        /// 收件城市名
        /// </summary>
        public string RecipientCityName { get; set; }

        /// <summary>
        /// 收件人国家ID
        /// </summary>
        public string RecipientCountryId { get; set; }

        /// <summary>
        /// 收件人国家编码
        /// </summary>
        public string RecipientCountryCode { get; set; }

        /// <summary>
        /// 收件国家名称
        /// </summary>
        public string RecipientCountryName { get; set; }

        /// <summary>
        /// 到件网点
        /// </summary>
        public string DesSrcOrg { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 开单时间
        /// </summary>
        [JsonConverter(typeof(ConvertJsonDate))]
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 运单时效
        /// </summary>
        public string WaybillAging { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public decimal? WaybillWeight { get; set; }

        /// <summary>
        /// 目的地
        /// </summary>
        public string WaybillDestination { get; set; }

        public string EffectiveTypeCode { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public decimal? Weight { get; set; }
    }
}
