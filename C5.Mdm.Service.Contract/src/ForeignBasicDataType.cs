using NORRAREL.Framework.Utility;

namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 基础数据类型
    /// </summary>
    public enum ForeignBasicDataType
    {
       /// <summary>
        ///  销售产品 
       /// </summary>
        [EnumDescription("销售产品")]
        SALSE_PRODUCT=0,
        /// <summary>
        /// 大客户
        /// </summary>
        [EnumDescription("大客户")]
        FOREIGN_CUS=1
    }
}
