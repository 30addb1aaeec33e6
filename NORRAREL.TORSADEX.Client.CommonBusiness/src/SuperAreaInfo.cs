/*
 * Carries one record as mutable properties: an Id and WaybillNo, source and destination values,
 * judged and final values, receiver location, staff and status fields. Nearly every value is a
 * string, so amounts, weights and times arrive unparsed and unchecked. Only UzStatus and the
 * UzDeal list have their own types. The parameterless constructor sets nothing, so each property
 * starts null until a caller assigns it.
 */
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
	public class SuperAreaInfo
	{
		public string Id
		{
			get;
			set;
		}

		public string WaybillNo
		{
			get;
			set;
		}

		public string SourceOrgCode
		{
			get;
			set;
		}

		public string SourceOrgName
		{
			get;
			set;
		}

		public string SourceContent
		{
			get;
			set;
		}

		public string DestOrgCode
		{
			get;
			set;
		}

		public string DestOrgName
		{
			get;
			set;
		}

		/// <summary>
		/// The amount is held as text, so callers must parse it themselves and no format is
		/// enforced here.
		/// </summary>
		public string DestAmt
		{
			get;
			set;
		}

		public string DestWeight
		{
			get;
			set;
		}

		public string DestContent
		{
			get;
			set;
		}

		public string Reporter
		{
			get;
			set;
		}

		/// <summary>
		/// The time is held as text in whatever format the sender supplied, and nothing here parses
		/// it.
		/// </summary>
		public string CreateTime
		{
			get;
			set;
		}

		public string VenderCode
		{
			get;
			set;
		}

		public string VenderName
		{
			get;
			set;
		}

		public string ReceiverAddr
		{
			get;
			set;
		}

		public string UzPointId
		{
			get;
			set;
		}

		public string UzPoint
		{
			get;
			set;
		}

		public string StatusId
		{
			get;
			set;
		}

		public string Status
		{
			get;
			set;
		}

		public string StatusName
		{
			get;
			set;
		}

		public string JudgeWeight
		{
			get;
			set;
		}

		public string JudgeAmt
		{
			get;
			set;
		}

		public string JudgeContent
		{
			get;
			set;
		}

		public string DealStatus
		{
			get;
			set;
		}

		public string FinalAmt
		{
			get;
			set;
		}

		public string ExchWaybillNo
		{
			get;
			set;
		}

		public UzStatus UzStatus
		{
			get;
			set;
		}

		public string ReceiverProv
		{
			get;
			set;
		}

		public string ReceiverCity
		{
			get;
			set;
		}

		public string ReceiverTown
		{
			get;
			set;
		}

		public string TakingEmpCode
		{
			get;
			set;
		}

		public string TakingEmpName
		{
			get;
			set;
		}

		public string StatusInName
		{
			get;
			set;
		}

		public string ReceiverProvName
		{
			get;
			set;
		}

		public string ReceiverCityName
		{
			get;
			set;
		}

		public string ReceiverTownName
		{
			get;
			set;
		}

		public string EmpCode
		{
			get;
			set;
		}

		public string SourceType
		{
			get;
			set;
		}

		/// <summary>
		/// This list stays null, not empty, until assigned, so callers that iterate it need a null
		/// check.
		/// </summary>
		public List<UzDealItem> UzDeal
		{
			get;
			set;
		}

		public string dealOrgCode
		{
			get;
			set;
		}

		public SuperAreaInfo()
		{
		}
	}
}
