/*
 * Wraps a list of SuperAreaInfo records, which stays null until assigned.
 */
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
	public class SearchExpuzResponseInfo
	{
		public List<SuperAreaInfo> ExpuzList
		{
			get;
			set;
		}

		public SearchExpuzResponseInfo()
		{
		}
	}
}
