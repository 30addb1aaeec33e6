/*
 * Request body carrying the station codes whose online state is asked for. The constructor presets
 * a two-slot array whose entries stay null until they are assigned.
 */
using System;

namespace NORRAREL.Framework.Client.IM {
	/// <summary>
	/// 二层站点是否在线请求实体
	/// </summary>
	[Serializable]   
	public class HttpStationOnlneReqsInfo // 请求二次站点是否禁用传入参数实体
	{
		private string[] stationCodes;
		[Newtonsoft.Json.JsonProperty("stationCodes")]
		public string[] StationCodes //站点编号
		{
			get { return stationCodes; }
			set { stationCodes = value; }
		}


		/// <summary>
		/// HttpStationOnlneReqsInfo构造函数;
		/// </summary>
		public HttpStationOnlneReqsInfo()
		{
			StationCodes = new string[2];
		}
		
	}
}
