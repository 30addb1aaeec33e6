using NORRAREL.Framework.Utility;

namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 基础数据类型
    /// </summary>
    public enum BasicDataType
    {
        /// <summary>
        /// 快件内容
        /// </summary>
        [EnumDescription("快件内容")]
        EXPRESS_CONTENT = 0,
        /// <summary>
        /// 时效
        /// </summary>
        [EnumDescription("时效")]
        EFFECTIVE_TYPE = 1,
        /// <summary>
        /// 员工数据
        /// </summary>
        [EnumDescription("员工")]
        EMP = 2,
        /// <summary>
        /// 扫描类型数据
        /// </summary>
        [EnumDescription("条码类型")]
        SCAN_RULE = 3,
        /// <summary> 
        /// 数据字典
        /// </summary>
        [EnumDescription("数据字典")]
        DICT=4,
        /// <summary> 
        /// 组织机构
        /// </summary>
        [EnumDescription("组织机构")]
        ORG=5,

        /// <summary>
        /// 行政区域
        /// </summary>
        [EnumDescription("行政区域")] 
        DISTRICT=6,
        /// <summary>
        /// 客户
        /// </summary>
        [EnumDescription("客户")]
        CUS=7,  
        /// <summary>
        /// 物料
        /// </summary>
        [EnumDescription("物料")]
        MATERIEL = 8,

        /// <summary>
        /// 客户(即 CUS；JGZXKH 为客户资料的下载模块)
        /// </summary>
        Customer = CUS,
        JGZXKH = CUS,

        [EnumDescription("运单办理")]
        WaybillTransact = 9,
        [EnumDescription("运单到件")]
        WaybillCome = 10,
        [EnumDescription("运单扫描")]
        WaybillScium = 11
    }
}
