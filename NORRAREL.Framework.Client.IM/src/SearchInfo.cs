/*
 * One row of a user or station search result, used in both lists of UserStationSearchResp. It
 * carries user and station identity, a role string and two integer counts. The string fields stay
 * null when the JSON leaves them out, while the counts default to 0.
 */
using System;

namespace NORRAREL.Framework.Client.IM {
	/// <summary>
	/// 个人或站点实体
	/// </summary>
	[Serializable]   
	public class SearchInfo   
	{
		private string _userCode;
		[Newtonsoft.Json.JsonProperty("userCode")]
		public string userCode
		{
			get { return _userCode; }
			set { _userCode = value; }
		}

		private string _userName;
		[Newtonsoft.Json.JsonProperty("userName")]
		public string userName
		{
			get { return _userName; }
			set { _userName = value; }
		}

		private string _stationName;
		[Newtonsoft.Json.JsonProperty("stationName")]
		public string stationName
		{
			get { return _stationName; }
			set { _stationName = value; }
		}

		private string _stationCode;
		[Newtonsoft.Json.JsonProperty("stationCode")]
		public string stationCode
		{
			get { return _stationCode; }
			set { _stationCode = value; }
		}

		private string _role;
		[Newtonsoft.Json.JsonProperty("role")]
		public string role
		{
			get { return _role; }
			set { _role = value; }
		}

		/// <summary>
		/// numberOnLine and numberAmount are separate fields; nothing here keeps one no larger than
		/// the other.
		/// </summary>
		private int _numberOnLine;
		[Newtonsoft.Json.JsonProperty("numberOnLine")]
		public int numberOnLine
		{
			get { return _numberOnLine; }
			set { _numberOnLine = value; }
		}

		private int _numberAmount;
		[Newtonsoft.Json.JsonProperty("numberAmount")]
		public int numberAmount
		{
			get { return _numberAmount; }
			set { _numberAmount = value; }
		}

	}
}
