/*
 * Describes one problem-piece subcategory as read from JSON, with every value kept as a string,
 * including the 1/0 enable flag, the show order and the processing time limit. The properties
 * marked JsonIgnore at the end are aliases that read and write the same backing properties. A
 * drop-down list or a report form can bind to whichever name it expects, and the JSON output gains
 * no duplicate keys. Serializable marks the type for .NET binary serialization as well.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 问题件小类
    /// </summary>
    [Serializable]
    public class SmallIssueType
    {
        /// <summary>
        ///     ID
        /// </summary>
        [JsonProperty("id")]
        public string ID { get; set; }

        /// <summary>
        ///     问题件小类编码
        /// </summary>
        [JsonProperty("smallCode")]
        public string SmallCode { get; set; }

        /// <summary>
        ///     问题件小类业务模板
        /// </summary>
        [JsonProperty("smallTemplet")]
        public string SmallTemplet { get; set; }

        /// <summary>
        ///     是否启用（1启用0停用）
        /// </summary>
        [JsonProperty("smallIsusing")]
        public string SmallIssuing { get; set; }

        /// <summary>
        ///     状态
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        ///     大类编码
        /// </summary>
        [JsonProperty("bigCode")]
        public string BigCode { get; set; }

        /// <summary>
        ///     显示顺序
        /// </summary>
        [JsonProperty("showOrder")]
        public string ShowOrder { get; set; }

        /// <summary>
        ///     来源（1营业员问题件2统计问题件3退货4遗撒破损)
        /// </summary>
        [JsonProperty("source")]
        public string Source { get; set; }

        /// <summary>
        ///     版本号
        /// </summary>
        [JsonProperty("versionNo")]
        public string VersionNo { get; set; }

        /// <summary>
        ///     smallPush
        /// </summary>
        [JsonProperty("smallPush")]
        public string smallPush { get; set; }

        /// <summary>
        ///     强制上传图片
        /// </summary>
        [JsonProperty("forceUploadImage")]
        public string forceUploadImage { get; set; }

        /// <summary>
        ///     处理时限
        /// </summary>
        [JsonProperty("processTimeLimit")]
        public string processTimeLimit { get; set; }

        /// <summary>
        /// 问题件小类回复类型
        /// </summary>
        [JsonProperty("problemReplyType")]
        public string problemReplyType { get; set; }

        /// <summary>
        ///     问题件小类名称
        /// </summary>
        [JsonProperty("smallName")]
        public string smallName { get; set; }

        /// <summary>
        /// Lower-case alias of BigCode; both names read and write the same value, and only BigCode
        /// reaches the JSON.
        /// </summary>
        [JsonIgnore]
        public string bigCode { get { return BigCode; } set { BigCode = value; } }

        /// <summary>
        ///     下拉框显示的文字（小类名称）
        /// </summary>
        [JsonIgnore]
        public string Code { get { return smallName; } set { smallName = value; } }

        /// <summary>
        ///     下拉框的值（小类编码）
        /// </summary>
        [JsonIgnore]
        public string CodeName { get { return SmallCode; } set { SmallCode = value; } }

        /// <summary>
        /// Returns SmallCode, whereas the capitalised Code returns smallName, so the casing alone
        /// decides which value a binding receives.
        /// </summary>
        [JsonIgnore]
        public string code { get { return SmallCode; } set { SmallCode = value; } }

        /// <summary>
        /// Returns smallName, the reverse of the capitalised CodeName, which returns SmallCode;
        /// problemType below is another SmallCode alias.
        /// </summary>
        [JsonIgnore]
        public string codeName { get { return smallName; } set { smallName = value; } }

        /// <summary>
        ///     问题件小类（上报时的 IssueSmallType）
        /// </summary>
        [JsonIgnore]
        public string problemType { get { return SmallCode; } set { SmallCode = value; } }
    }
}
