namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
	/// <summary>
	/// 价格规则(MdmIntPriceInfo.PriceRule)
	/// </summary>
	public class MdmPriceRuleInfo : BaseInfo
	{
	}
}
