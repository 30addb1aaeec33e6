/*
 * Request body for saving a user's customer-service and finance roles, keyed by accid. The two
 * role lists are independent and neither is initialised, so each stays null until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.IM {
	/// <summary>
	/// 保存客服、财务角色请求实体
	/// </summary>
	[Serializable]   
	public class SaveRoleReqsInfo // 保存客服、财务角色
	{
		private string _accid;
		/// <summary>
		/// accid
		/// </summary>
		[Newtonsoft.Json.JsonProperty("accid")]
		public string accid
		{
			get { return _accid; }
			set { _accid = value; }
		}

		private List<string> _custServiceRole;
		/// <summary>
		/// custServiceRole
		/// </summary>
		[Newtonsoft.Json.JsonProperty("custServiceRole")]
		public List<string> custServiceRole
		{
			get { return _custServiceRole; }
			set { _custServiceRole = value; }
		}

		private List<string> _financeRole;
		/// <summary>
		/// financeRole
		/// </summary>
		[Newtonsoft.Json.JsonProperty("financeRole")]
		public List<string> financeRole
		{
			get { return _financeRole; }
			set { _financeRole = value; }
		}

	}
}
