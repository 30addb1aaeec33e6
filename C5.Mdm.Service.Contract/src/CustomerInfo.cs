/*
 * Holds one customer's master-data record as a plain property bag that extends MdmBaseInfo, with
 * nested lists for addresses, contacts and recipients. Nearly all properties are auto-properties.
 * Three of them are backed by private fields so that the constructor can give them non-empty
 * starting values. No property checks or converts what is stored, so flags and dates go in and out
 * exactly as strings.
 */
using System;
using System.Collections.Generic;

namespace C5.Mdm.Service.Contract
{
	public class CustomerInfo : MdmBaseInfo

	{
		/// <summary>
		/// Backs DiscountRate. The constructor sets it to 1, so a new record starts at 1.0 instead
		/// of the float default 0.
		/// </summary>
		private float discountRate;

		/// <summary>
		/// Backs IsManagerOrg. It starts as "0" instead of null.
		/// </summary>
		private string isManagerOrg;

		/// <summary>
		/// Backs Used. It starts as "1" instead of null.
		/// </summary>
		private string used;

		public string EnterpriceType
		{
		    get;
		    set;
		}
		
		public string MainProduct
		{
		    get;
		    set;
		}
		
		public string ContractStartDate
		{
		    get;
		    set;
		}
		
		public string ContractEndDate
		{
		    get;
		    set;
		}
		
		public string Used
		{
		    get{
				return this.used;
			}
		    set
			{
				this.used = value;
			}
		}
		
		public string UsedName
		{
		    get;
		    set;
		}
		
		public string EmpId
		{
		    get;
		    set;
		}
		
		public string ManageOrgCode
		{
		    get;
		    set;
		}
		
		public string ManageOrgId
		{
		    get;
		    set;
		}
		
		public string ManageOrgName
		{
		    get;
		    set;
		}
		
		public string OperateOrgCode
		{
		    get;
		    set;
		}
		
		public string OperateOrgId
		{
		    get;
		    set;
		}
		
		public string OperateOrgName
		{
		    get;
		    set;
		}
		
		public string IsManagerOrg
		{
		    get{
				return this.isManagerOrg;
			}
		    set
			{
				this.isManagerOrg = value;
			}
		}
		
		public string FullName
		{
		    get;
		    set;
		}
		
		public string EnglishFullName
		{
		    get;
		    set;
		}
		
		public string Type
		{
		    get;
		    set;
		}
		
		public string TypeName
		{
		    get;
		    set;
		}
		
		public string SettleCustomerId
		{
		    get;
		    set;
		}
		
		public string SettleCustomerCode
		{
		    get;
		    set;
		}
		
		public string DispathEmpId
		{
		    get;
		    set;
		}
		
		public string SalesEmpId
		{
		    get;
		    set;
		}
		
		public string Remark
		{
		    get;
		    set;
		}
		
		/// <summary>
		/// Not created by the constructor, so this is null until a caller assigns a list. Callers
		/// must check for null before adding items or looping over it. The same applies to
		/// CustomerContacts and RecipientInfos.
		/// </summary>
		public List<CustomerAddressInfo> CustomerAddresses
		{
		    get;
		    set;
		}
		
		public List<CustomerContactInfo> CustomerContacts
		{
		    get;
		    set;
		}
		
		public string BalanceType
		{
		    get;
		    set;
		}
		
		public int BillDay
		{
		    get;
		    set;
		}
		
		public int LastPayDate
		{
		    get;
		    set;
		}
		
		public float DiscountRate
		{
		    get{
				return this.discountRate;
			}
		    set
			{
				this.discountRate = value;
			}
		}
		
		public string BusinessDistrict
		{
		    get;
		    set;
		}
		
		public string CreditLevel
		{
		    get;
		    set;
		}
		
		public string CreditLevelName
		{
		    get;
		    set;
		}
		
		public string WebSite
		{
		    get;
		    set;
		}
		
		public string Email
		{
		    get;
		    set;
		}
		
		public List<RecipientInfo> RecipientInfos
		{
		    get;
		    set;
		}
		
		public string StationCusCode
		{
		    get;
		    set;
		}
		
		public string CustomerCompany
		{
		    get;
		    set;
		}
		
		public string IsCod
		{
		    get;
		    set;
		}
		
		public string IsAuditPass
		{
		    get;
		    set;
		}
		
		public string IsAuditPassName
		{
		    get;
		    set;
		}
		
		public string CodCustomerFlag
		{
		    get;
		    set;
		}
		
		public double AmountLimit
		{
		    get;
		    set;
		}

		/// <summary>
		/// Runs the base constructor first and then sets the three field-backed defaults. Every
		/// other string property stays null, and the numeric ones stay 0.
		/// </summary>
		public CustomerInfo()
			:base()
		
		{
			this.discountRate = (float)1;
			this.isManagerOrg = "0";
			this.used = "1";
		}
	}
}
