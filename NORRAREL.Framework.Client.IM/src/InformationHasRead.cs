using System;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.IM {
	/// <summary>
	/// 云消息已读请求实体
	/// </summary>
	[Serializable]   
	public class InformationHasRead  // 云消息已读请求实体
	{
		private List<HasReadRequst> _list;  // 列表集合
		/// <summary>
		/// 已读列表
		/// </summary>
		[Newtonsoft.Json.JsonProperty("list")]
		public List<HasReadRequst> list
		{
			get { return _list; }
			set { _list = value; }
		}

		/// <summary>
		/// InformationHasRead构造函数;
		/// </summary>
		public InformationHasRead()
		{
		}
	}
}
