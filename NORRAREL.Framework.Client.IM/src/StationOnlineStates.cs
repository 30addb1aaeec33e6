/*
 * Holds one station's entry in the online-state response: its code and name, the attached user and
 * role, a block keyword and a state string. Each property maps to a camel-case JSON name and only
 * stores the value it is given.
 */
namespace NORRAREL.Framework.Client.IM {
	/// <summary>
	/// 单个二次站点请求是否禁用实体
	/// </summary>
	public class StationOnlineStates 
	{
		/// <summary>
		/// Block is kept exactly as received; nothing in this class compares against it.
		/// </summary>
		private string block;
		/// <summary>
		/// 站点阻屏关键字
		/// </summary>
		[Newtonsoft.Json.JsonProperty("block")]
		public string Block
		{
			get { return block; }
			set { block = value; }
		}

		/// <summary>
		/// State is a free string; the documented values are OnLine and LineOut, and other values
		/// are not rejected here.
		/// </summary>
		private string state;
		/// <summary>
		/// OnLine:在线；LineOut:掉线
		/// </summary>
		[Newtonsoft.Json.JsonProperty("state")]
		public string State
		{
			get { return state; }
			set { state = value; }
		}

		private string stationCode;
		[Newtonsoft.Json.JsonProperty("stationCode")]
		public string StationCode //站点编码
		{
			get { return stationCode; }
			set { stationCode = value; }
		}

		private string stationName;
		[Newtonsoft.Json.JsonProperty("stationName")]
		public string StationName //站点名称
		{
			get { return stationName; }
			set { stationName = value; }
		}

		private string userCode;
		[Newtonsoft.Json.JsonProperty("userCode")]
		public string UserCode  //用户编码
		{
			get { return userCode; }
			set { userCode = value; }
		}

		private string userName;
		[Newtonsoft.Json.JsonProperty("userName")]
		public string UserName  //用户名
		{
			get { return userName; }
			set { userName = value; }
		}

		private string role;
		[Newtonsoft.Json.JsonProperty("role")]
		public string Role  //用户角色
		{
			get { return role; }
			set { role = value; }
		}

		/// <summary>
		/// StationOnlineStates构造函数
		/// </summary>
		public StationOnlineStates()
		{
		}
	}
}
