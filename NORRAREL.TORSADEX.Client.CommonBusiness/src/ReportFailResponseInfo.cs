/*
 * Holds one waybill number and its failure message as settable strings.
 */
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
	public class ReportFailResponseInfo
	{
		public string WaybillNo
		{
			get;
			set;
		}

		public string FailMsg
		{
			get;
			set;
		}

		public ReportFailResponseInfo()
		{
		}
	}
}
