using System;
using System.ServiceModel;
using Newtonsoft.Json;

namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 简易组织信息
    /// </summary>
    public class OrgSimpleInfo:MdmBaseInfo
    {
        /// <summary>
        /// 父节点ID
        /// </summary>
        public string ParentOrgId { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int DisplayOrder { get; set; }

        /// <summary>
        /// 显示
        /// </summary>
        public string Display { get; set; }

        /// <summary>
        /// 层级
        /// </summary>
        public int Level { get; set; } 

        /// <summary>
        /// 组织全路径ID
        /// </summary>
        public string WholeOrgId { get; set; }

        /// <summary>
        /// 组织全路径名称
        /// </summary>
        public string WholeOrgName { get; set; }

        /// <summary>
        /// 组织类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 组织类型
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 组织所在区县ID
        /// </summary>
        public string DistrictId { get; set; }
        /// <summary>
        /// 组织所在区县国家中文名称
        /// </summary>
        public string DistrictNation { get; set; }
        /// <summary>
        /// 组织所在区县国家ID
        /// </summary>
        public string DistrictNationId { get; set; }
        /// <summary>
        /// 组织所在区县国家编码
        /// </summary>
        public string DistrictNationCode { get; set; }
        /// <summary>
        /// 组织所在区县省中文名称
        /// </summary>
        public string DistrictProvince { get; set; }
        /// <summary>
        /// 组织所在区县省ID
        /// </summary>
        public string DistrictProvinceId { get; set; }
        /// <summary>
        /// 组织所在区县省编码
        /// </summary>
        public string DistrictProvinceCode { get; set; }
        /// <summary>
        /// 组织所在区县市中文名称
        /// </summary>
        public string DistrictCity { get; set; }
        /// <summary>
        /// 组织所在区县市ID
        /// </summary>
        public string DistrictCityId { get; set; }
        /// <summary>
        /// 组织所在区县市编码
        /// </summary>
        public string DistrictCityCode { get; set; }
        /// <summary>
        /// 组织所在区县中文名称
        /// </summary>
        public string DistrictCountry { get; set; }
        /// <summary>
        /// 组织所在区县Id
        /// </summary>
        public string DistrictCountryId { get; set; }
        /// <summary>
        /// 组织所在区县编码
        /// </summary>
        public string DistrictCountryCode { get; set; }

        /// <summary>
        /// 职能ID
        /// </summary>
        public string FunctionNames { get; set; }

        /// <summary>
        /// 启用标识
        /// </summary>
        public string Used { get; set; }

        /// <summary>
        /// 启用标识
        /// </summary>
        public string UsedName { get; set; }

        /// <summary>
        /// 拼音（中文名称）
        /// </summary>
        public string PinYin { get; set; }

        /// <summary>
        /// 结算中心
        /// </summary>
        public string SettlementCcenter { get; set; }

        /// <summary>
        /// 职能中文名称
        /// </summary>
        public string Function { get; set; }

        /// <summary>
        /// 下级组织数
        /// </summary>
        public int SubOrgCount { get; set; }

        /// <summary>
        /// 组织所在县(QP_DISTRICT)中，启用状态为“是”时为上级区县
        /// </summary>
        public string IsUpperCounty { get; set; }
        /// <summary>
        ///  组织所在县(QP_DISTRICT)中，启用状态为“是”时为上级区县
        /// </summary>
        public string IsUpperCountyName { get; set; }

        /// <summary>
        /// 组织类型ID
        /// </summary>
        public string TypeId { get; set; }
    }
}
