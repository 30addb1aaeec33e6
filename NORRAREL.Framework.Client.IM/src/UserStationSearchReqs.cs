/*
 * Search request body that sends a single keyword under the JSON name keyWord; an unset keyword
 * stays null.
 */
using System;

namespace NORRAREL.Framework.Client.IM {
	/// <summary>
	/// 查询搜索请求实体
	/// </summary>
	[Serializable]   
	public class UserStationSearchReqs  
	{
		private string _keyWord;
		/// <summary>
		/// 关键字
		/// </summary>
		[Newtonsoft.Json.JsonProperty("keyWord")]
		public string keyWord
		{
			get { return _keyWord; }
			set { _keyWord = value; }
		}
	}
}
