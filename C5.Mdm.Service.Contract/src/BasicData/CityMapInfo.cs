/*
 * Holds one city record as a mutable set of values. Each public property reads and writes its own
 * private backing field directly, with no validation, conversion or change tracking, so whatever a
 * caller sets comes back unchanged. No property depends on another, so they can be set in any
 * order.
 */
using System;

namespace C5.Mdm.Service.Contract.BasicData
{
	public class CityMapInfo : BaseInfo
	{
		/// <summary>
		/// Every string field starts as null until it is assigned. Nothing here turns null into an
		/// empty string.
		/// </summary>
		private string cityAreaCodeValue;
		private string cityCodeValue;
		private string cityLevelValue;
		private string cityNameValue;
		private string cityPinYinValue;
		/// <summary>
		/// coreVersionNo and pdaVersionNo are strings that are independent of the numeric
		/// versionNo, and setting one never updates the others.
		/// </summary>
		private string coreVersionNoValue;
		private string createUserIdValue;
		/// <summary>
		/// Nullable DateTime fields start as null, so an unset time stays distinct from
		/// DateTime.MinValue.
		/// </summary>
		private DateTime? createUserTimeValue;
		private string fullPathIdValue;
		private string fullPathNameValue;
		private string idValue;
		private string isDeletedValue;
		private string lastUpdateIdValue;
		private DateTime? lastUpdateTimeValue;
		private string parentCityCodeValue;
		private string pdaVersionNoValue;
		private string postalCodeValue;
		private string statusValue;
		private string transferCenterCodeValue;
		private string transferCenterNameValue;
		/// <summary>
		/// Unlike the nullable fields, this long starts at 0, so an unset version cannot be told
		/// apart from an explicit 0.
		/// </summary>
		private long versionNoValue;

		public string cityAreaCode
		{
			get
			{
				return this.cityAreaCodeValue;
			}
			set
			{
				this.cityAreaCodeValue = value;
			}
		}

		public string cityCode
		{
			get
			{
				return this.cityCodeValue;
			}
			set
			{
				this.cityCodeValue = value;
			}
		}

		public string cityLevel
		{
			get
			{
				return this.cityLevelValue;
			}
			set
			{
				this.cityLevelValue = value;
			}
		}

		public string cityName
		{
			get
			{
				return this.cityNameValue;
			}
			set
			{
				this.cityNameValue = value;
			}
		}

		public string cityPinYin
		{
			get
			{
				return this.cityPinYinValue;
			}
			set
			{
				this.cityPinYinValue = value;
			}
		}

		public string coreVersionNo
		{
			get
			{
				return this.coreVersionNoValue;
			}
			set
			{
				this.coreVersionNoValue = value;
			}
		}

		public string createUserId
		{
			get
			{
				return this.createUserIdValue;
			}
			set
			{
				this.createUserIdValue = value;
			}
		}

		/// <summary>
		/// Callers reading this must check HasValue before using Value, because it stays null until
		/// it is assigned.
		/// </summary>
		public DateTime? createUserTime
		{
			get
			{
				return this.createUserTimeValue;
			}
			set
			{
				this.createUserTimeValue = value;
			}
		}

		/// <summary>
		/// Neither full-path value is built from parentCityCode here, so whoever fills them must
		/// keep the three consistent.
		/// </summary>
		public string fullPathId
		{
			get
			{
				return this.fullPathIdValue;
			}
			set
			{
				this.fullPathIdValue = value;
			}
		}

		public string fullPathName
		{
			get
			{
				return this.fullPathNameValue;
			}
			set
			{
				this.fullPathNameValue = value;
			}
		}

		public string id
		{
			get
			{
				return this.idValue;
			}
			set
			{
				this.idValue = value;
			}
		}

		/// <summary>
		/// Because this is a string rather than a bool, no accepted text for deleted or not deleted
		/// is enforced here. Callers compare the raw value.
		/// </summary>
		public string isDeleted
		{
			get
			{
				return this.isDeletedValue;
			}
			set
			{
				this.isDeletedValue = value;
			}
		}

		public string lastUpdateId
		{
			get
			{
				return this.lastUpdateIdValue;
			}
			set
			{
				this.lastUpdateIdValue = value;
			}
		}

		public DateTime? lastUpdateTime
		{
			get
			{
				return this.lastUpdateTimeValue;
			}
			set
			{
				this.lastUpdateTimeValue = value;
			}
		}

		/// <summary>
		/// The value is stored as given, with no check that it names another cityCode or differs
		/// from this record's own code.
		/// </summary>
		public string parentCityCode
		{
			get
			{
				return this.parentCityCodeValue;
			}
			set
			{
				this.parentCityCodeValue = value;
			}
		}

		public string pdaVersionNo
		{
			get
			{
				return this.pdaVersionNoValue;
			}
			set
			{
				this.pdaVersionNoValue = value;
			}
		}

		public string postalCode
		{
			get
			{
				return this.postalCodeValue;
			}
			set
			{
				this.postalCodeValue = value;
			}
		}

		public string status
		{
			get
			{
				return this.statusValue;
			}
			set
			{
				this.statusValue = value;
			}
		}

		public string transferCenterCode
		{
			get
			{
				return this.transferCenterCodeValue;
			}
			set
			{
				this.transferCenterCodeValue = value;
			}
		}

		public string transferCenterName
		{
			get
			{
				return this.transferCenterNameValue;
			}
			set
			{
				this.transferCenterNameValue = value;
			}
		}

		public long versionNo
		{
			get
			{
				return this.versionNoValue;
			}
			set
			{
				this.versionNoValue = value;
			}
		}
	}
}
