/*
 * Search response body that splits matches into userList and stationList, both of SearchInfo rows;
 * either list stays null if the JSON leaves it out.
 */
using System;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.IM {
	/// <summary>
	/// 查询搜索结果实体
	/// </summary>
	[Serializable]   
	public class UserStationSearchResp  
	{
		private List<SearchInfo> _userList;
		/// <summary>
		/// 用户集合
		/// </summary>
		[Newtonsoft.Json.JsonProperty("userList")]
		public List<SearchInfo> userList
		{
			get { return _userList; }
			set { _userList = value; }
		}

		private List<SearchInfo> _stationList;
		/// <summary>
		/// 站点集合
		/// </summary>
		[Newtonsoft.Json.JsonProperty("stationList")]
		public List<SearchInfo> stationList
		{
			get { return _stationList; }
			set { _stationList = value; }
		}
	}
}
