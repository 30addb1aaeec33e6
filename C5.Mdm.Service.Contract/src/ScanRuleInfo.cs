using System.ServiceModel;

namespace C5.Mdm.Service.Contract
{
    public class ScanRuleInfo : MdmBaseInfo
    {
        /// <summary>
        /// 前缀
        /// </summary>	
        public string Prefix { get; set; }
        /// <summary>
        /// 后缀
        /// </summary>	
        public string Postfix { get; set; }
        /// <summary>
        /// 长度
        /// </summary>	
        public string ScanLength { get; set; }
        /// <summary>
        /// 字符类型
        /// </summary>	
        public string CharType { get; set; }
        /// <summary>
        /// 规则说明
        /// </summary>	
        public string Remark { get; set; }
        /// <summary>
        /// 是否可用
        /// </summary>	
        public string Used { get; set; }
        /// <summary>
        /// 物料编码
        /// </summary>	
        public string MatCode { get; set; }
    }
}
