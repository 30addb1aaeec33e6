using System;

namespace NORRAREL.Framework.Client.IM {
	/// <summary>
	/// 系统通知实体
	/// </summary>
	[Serializable]
	public class SysNotify   
	{
		/// <summary>
		/// 创建时间：时间戳，必填
		/// </summary>
		private string _issueCreateTime;
		/// <summary>
		/// 创建时间戳
		/// </summary>
		[Newtonsoft.Json.JsonProperty("issueCreateTime")]
		public string issueCreateTime
		{
			get { return _issueCreateTime; }
			set { _issueCreateTime = value; }
		}
		/// <summary>
		/// 问题ID，必填
		/// </summary>
		private string _issueId;
		/// <summary>
		/// 问题ID
		/// </summary>
		[Newtonsoft.Json.JsonProperty("issueId")]
		public string issueId
		{
			get { return _issueId; }
			set { _issueId = value; }
		}
		/// <summary>
		/// 发送时间：时间戳，必填
		/// </summary>
		private string _sendTimestamp;
		/// <summary>
		/// 发送时间戳
		/// </summary>
		[Newtonsoft.Json.JsonProperty("sendTimestamp")]
		public string sendTimestamp
		{
			get { return _sendTimestamp; }
			set { _sendTimestamp = value; }
		}
		/// <summary>
		/// 消息类型，ISSUE中的ISSUE().TYPE(3         问题请求 ,       "CUSTOMERISSUE",
		//        4           问题答复    "CUSTOMERISSUEREPLY" ),必填
		/// </summary>
		private string _type;
		/// <summary>
		/// 消息类型
		/// </summary>
		[Newtonsoft.Json.JsonProperty("type")]
		public string type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// 运单号，必填
		/// </summary>
		private string _waybillNo;
		[Newtonsoft.Json.JsonProperty("waybillNo")]
		public string waybillNo
		{
			get { return _waybillNo; }
			set { _waybillNo = value; }
		}
		/// <summary>
		/// noticeId
		/// </summary>
		private string _noticeId;
		/// <summary>
		/// noticeId
		/// </summary>
		[Newtonsoft.Json.JsonProperty("noticeId")]
		public string noticeId
		{
			get { return _noticeId; }
			set { _noticeId = value; }
		}
	}
}
