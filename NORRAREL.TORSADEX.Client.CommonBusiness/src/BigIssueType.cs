using Newtonsoft.Json;
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    /// <summary>
    /// 大问题类型接收类
    /// </summary>
    public class BigIssueType
    {
        /// <summary>
        /// 问题件大类标识
        /// </summary>
        [JsonProperty("id")]
        public string ID { get; set; }

        /// <summary>
        /// 大类编码
        /// </summary>
        [JsonProperty("bigCode")]
        public string BigCode { get; set; }

        /// <summary>
        /// 大类明细
        /// </summary>
        [JsonProperty("bigName")]
        public string BigName { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        [JsonProperty("showOrder")]
        public string ShowOrder { get; set; }

        /// <summary>
        /// 显示/隐藏
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [JsonProperty("versionNo")]
        public string VersionNo { get; set; }

        /// <summary>
        /// 是否停用（T/F）
        /// </summary>
        [JsonProperty("isDisable")]
        public string IsDisable { get; set; }

        /// <summary>
        /// 是否显示（T/F）
        /// </summary>
        [JsonProperty("isShow")]
        public string IsShow { get; set; }

        /// <summary>
        /// 大类编码
        /// </summary>
        [JsonIgnore]
        public string BigTypeCode { get { return BigCode; } set { BigCode = value; } }

        /// <summary>
        /// 大类名称
        /// </summary>
        [JsonIgnore]
        public string BigTypeName { get { return BigName; } set { BigName = value; } }

        /// <summary>
        /// 下拉框显示的文字（大类名称）
        /// </summary>
        [JsonIgnore]
        public string Key { get { return BigName; } set { BigName = value; } }

        /// <summary>
        /// 下拉框的值（大类编码）
        /// </summary>
        [JsonIgnore]
        public string Value { get { return BigCode; } set { BigCode = value; } }
    }
}
