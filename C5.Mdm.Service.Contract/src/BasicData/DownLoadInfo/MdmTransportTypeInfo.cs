/*
 * Carries one transport type master-data record on top of BaseInfo as plain settable properties,
 * plus a fixed Type tag.
 */
using System;
namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
	
	public class MdmTransportTypeInfo: BaseInfo
	{
		
		public string Id
		{
			get;
			set;
		}

		
		public string Code
		{
			get;
			set;
		}

		
		public string Name
		{
			get;
			set;
		}

		
		public string Priority
		{
			get;
			set;
		}

		
		public string IsThridPart
		{
			get;
			set;
		}

		
		public string Description
		{
			get;
			set;
		}

		
		public string CodeAndName
		{
			get;
			set;
		}

		
		public string EnglishName
		{
			get;
			set;
		}

		
		/// <summary>
		/// Nullable, so a missing order number stays null rather than becoming zero.
		/// </summary>
		public int? OrderNumber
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

		
		public DateTime? CreateTime
		{
			get;
			set;
		}

		
		public string CreateUserCode
		{
			get;
			set;
		}

		
		public string CreateOrgCode
		{
			get;
			set;
		}

		
		public DateTime? ModifyTime
		{
			get;
			set;
		}

		
		public string ModifyOrgCode
		{
			get;
			set;
		}

		
		/// <summary>
		/// Get-only, so input cannot assign it; every instance reports "MdmTransportType".
		/// </summary>
		public string Type
		{
			get
			{
				return "MdmTransportType";
			}
		}
	}
}
