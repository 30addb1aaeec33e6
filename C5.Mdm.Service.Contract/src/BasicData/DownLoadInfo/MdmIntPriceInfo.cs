using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
	public class MdmIntPriceInfo : BaseInfo
	{
		/// <summary>
		/// 运营商组名称
		/// </summary>
		public string CarrierGroupId { get; set; }

		/// <summary>
		/// 托运人组名称
		/// </summary>
		public string ForwarderGroupId { get; set; }

		/// <summary>
		/// 开始时间
		/// </summary>
		public DateTime? StartDate { get; set; }

		/// <summary>
		/// 结束时间
		/// </summary>
		public DateTime? EndDate { get; set; }

		/// <summary>
		/// 固定值价格
		/// </summary>
		public double? FixPrice { get; set; }

		/// <summary>
		/// 快递类型
		/// 查找字典项
		/// </summary>
		public string CarryType { get; set; }

		/// <summary>
		/// 价格类型
		/// </summary>
		public string PriceType { get; set; }

		/// <summary>
		/// 价格类型编码
		/// </summary>
		public string PriceTypeCode { get; set; }

		/// <summary>
		/// 价格类型ID
		/// </summary>
		public string PriceTypeId { get; set; }

		/// <summary>
		/// 公式备用参数一
		/// </summary>
		public double? Parm1 { get; set; }

		/// <summary>
		/// 公式备用参数二
		/// </summary>
		public double? Parm2 { get; set; }

		/// <summary>
		/// 公式备用参数三
		/// </summary>
		public double? Parm3 { get; set; }

		/// <summary>
		/// 公式备用参数四 
		/// </summary>
		public double? Parm4 { get; set; }

		/// <summary>
		/// 公式备用参数五
		/// </summary>
		public double? Parm5 { get; set; }

		public MdmPriceRuleInfo PriceRule { get; set; }

		public string Expression { get; set; }

		/// <summary>
		/// 价格规则代码
		/// </summary>
		public string PriceRuleCode { get; set; }

		/// <summary>
		/// 价格规则Id
		/// </summary>
		public string PriceRuleId { get; set; }

		/// <summary>
		/// 折扣比例
		/// </summary>
		public double? DiscountRate { get; set; }

		/// <summary>
		/// 首重价格
		/// </summary>
		public double? FirstWeightPrice { get; set; }

		/// <summary>
		/// 首重量
		/// </summary>
		public double? FirstWeight { get; set; }

		/// <summary>
		/// 增重步长
		/// </summary>
		public double? AddWeightStep { get; set; }

		/// <summary>
		/// 增重价格
		/// </summary>
		public double? AddWeightPrice { get; set; }

		/// <summary>
		/// 单价
		/// </summary>
		public double? UnitPrice { get; set; }

		/// <summary>
		/// 重量左区间
		/// </summary>
		public double? WeightLeftRange { get; set; }

		/// <summary>
		/// 重量右区间
		/// </summary>
		public double? WeightRightRange { get; set; }

		/// <summary>
		/// 价格左区间
		/// </summary>
		public double? PriceLeftRange { get; set; }

		/// <summary>
		/// 价格右区间
		/// </summary>
		public double? PriceRightRange { get; set; }

		/// <summary>
		/// 计费机构ID
		/// </summary>
		public string ChargeOrgId { get; set; }

		/// <summary>
		/// 快件状态编码
		/// </summary>
		public string ExpressStatusCode { get; set; }

		/// <summary>
		/// 扫描规则类型编码
		/// </summary>
		public string ScanRuleTypeCode { get; set; }

		/// <summary>
		/// 扫描规则类型
		/// 查找字典项
		/// </summary>
		public string ScanRuleTypeId { get; set; }

		/// <summary>
		/// 机构编码
		/// </summary>
		public string OrgCode { get; set; }

		/// <summary>
		/// 快件内容编码
		/// </summary>
		public string ExpressContentCode { get; set; }

		/// <summary>
		/// the id of express statusconfig of express
		/// 查找字典项
		/// </summary>
		public string ExpressStatusId { get; set; }

		/// <summary>
		/// 时效类型编码
		/// </summary>
		public string EffectiveTypeCode { get; set; }

		/// <summary>
		/// 业务类型编码
		/// </summary>
		public string BusinessTypeCode { get; set; }

		/// <summary>
		/// 保低价格
		/// </summary>
		public double? PriceBottomLine { get; set; }

		/// <summary>
		/// 编码
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// 名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 编码和名称
		/// </summary>
		public string CodeAndName { get; set; }

		/// <summary>
		/// 英文名称
		/// </summary>
		public string EnglishName { get; set; }

		/// <summary>
		/// 描述
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// 状态
		/// </summary>
		public string Status { get; set; }

		/// <summary>
		/// 状态名称
		/// </summary>
		public string StatusName { get; set; }

		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime? CreateTime { get; set; }

		/// <summary>
		/// 修改时间
		/// </summary>
		public DateTime? ModifyTime { get; set; }

		/// <summary>
		/// 创建用户编码
		/// </summary>
		public string CreateUserCode { get; set; }

		/// <summary>
		/// 修改用户编码
		/// </summary>
		public string ModifyUserCode { get; set; }

		/// <summary>
		/// 创建组织编码
		/// </summary>
		public string CreateOrgCode { get; set; }

		/// <summary>
		/// 修改组织编码
		/// </summary>
		public string ModifyOrgCode { get; set; }

		public string Id { get; set; }

		public MdmIntPriceInfo()
		{
		}
	}
}
