using System;

namespace NORRAREL.Framework.Client.IM {
	/// <summary>
	/// 登出请求实体
	/// </summary>
	[Serializable]   
	public class LogoutReqsInfo   
	{
		private string _accid;
		/// <summary>
		/// IM注册账号，采用工号
		/// </summary>
		[Newtonsoft.Json.JsonProperty("accid")]
		public string accid
		{
			get { return _accid; }
			set { _accid = value; }
		}

		/// <summary>
		/// LogoutReqsInfo构造函数
		/// </summary>
		public LogoutReqsInfo()
		{
		}
		
	}
}
