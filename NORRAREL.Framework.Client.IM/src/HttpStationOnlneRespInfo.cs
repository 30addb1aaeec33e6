/*
 * Response body for the station online query. OnlineStates holds one StationOnlineStates entry per
 * station, and orignOrgName is a separate string field. Both are filled from JSON under their
 * camel-case names.
 */
using System;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.IM {
	/// <summary>
	/// 二层站点是否在线反馈实体
	/// </summary>
	[Serializable]   
	public class HttpStationOnlneRespInfo    //二次站点是否禁用  返回结果实体
	{
		private List<StationOnlineStates> onlineStates;
		[Newtonsoft.Json.JsonProperty("onlineStates")]
		public List<StationOnlineStates> OnlineStates  // 返回参数
		{
			get { return onlineStates; }
			set { onlineStates = value; }
		}

		private string _orignOrgName;
		[Newtonsoft.Json.JsonProperty("orignOrgName")]
		public string orignOrgName // 返回结果
		{
			get { return _orignOrgName; }
			set { _orignOrgName = value; }
		}

		/// <summary>
		/// HttpStationOnlneRespInfo构造函数
		/// </summary>
		public HttpStationOnlneRespInfo()
		{
		}
	}
}
