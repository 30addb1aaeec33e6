/*
 * Holds one platform on which tickets can be used, as master data: its platform id and name, a
 * remark, create and modify audit data, a delete tag and an extension field. Each property is a
 * plain get/set pair over a private field with no validation, so strings start null and both times
 * start null.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    /// <summary>
	/// 优惠券使用平台实体类
	/// </summary>
	public class TicketUserPlatformInfo
	{       
		/// <summary>
		/// id and ticketUseplatformId are stored separately, and neither is derived from the other.
		/// </summary>
		private string id;

        /// <summary>
        /// The platform id and name are independent strings, so setting a new name leaves the id
        /// unchanged.
        /// </summary>
        private string ticketUseplatformId;

        private string ticketUseplatformName;

        private string createOrgCode;

        private string remark;

        /// <summary>
        /// Creator code, name and org code are set independently and may disagree, and createTime
        /// is not filled automatically.
        /// </summary>
        private string createUserCode;

        private string createUserName;

        private DateTime? createTime;

        /// <summary>
        /// The modifier name, code, org code and modifyTime mirror the create fields and are
        /// likewise never set automatically.
        /// </summary>
        private string modifyUserName;

        private string modifyUserCode;

        private DateTime? modifyTime;

        private string modifyOrgCode;

        /// <summary>
        /// deleteTag is text, so callers compare strings to tell deleted rows apart. No values are
        /// fixed here.
        /// </summary>
        private string deleteTag;

        /// <summary>
        /// extend is a single free-text slot with no fixed format.
        /// </summary>
        private string extend;
		/// <summary>
		/// ID
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 优惠券使用平台ID
        /// </summary>
        public string TicketUseplatformId
        {
            get { return ticketUseplatformId; }
            set { ticketUseplatformId = value; }
        }
        /// <summary>
        /// 优惠券使用平台名称
        /// </summary>
        public string TicketUseplatformName
        {
            get { return ticketUseplatformName; }
            set { ticketUseplatformName = value; }
        }
        /// <summary>
        /// 创建机构代码
        /// </summary>
        public string CreateOrgCode
        {
            get { return createOrgCode; }
            set { createOrgCode = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        /// <summary>
        /// 创建人代码
        /// </summary>
        public string CreateUserCode
        {
            get { return createUserCode; }
            set { createUserCode = value; }
        }
        /// <summary>
        /// 创建人名称
        /// </summary>
        public string CreateUserName
        {
            get { return createUserName; }
            set { createUserName = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        /// <summary>
        /// 修改人名称
        /// </summary>
        public string ModifyUserName
        {
            get { return modifyUserName; }
            set { modifyUserName = value; }
        }
        /// <summary>
        /// 修改人代码
        /// </summary>
        public string ModifyUserCode
        {
            get { return modifyUserCode; }
            set { modifyUserCode = value; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifyTime
        {
            get { return modifyTime; }
            set { modifyTime = value; }
        }
        /// <summary>
        /// 修改机构代码
        /// </summary>
        public string ModifyOrgCode
        {
            get { return modifyOrgCode; }
            set { modifyOrgCode = value; }
        }
        /// <summary>
        /// 数据是否已删除
        /// </summary>
        public string DeleteTag
        {
            get { return deleteTag; }
            set { deleteTag = value; }
        }
        /// <summary>
        /// 扩展字段
        /// </summary>
        public string Extend
        {
            get { return extend; }
            set { extend = value; }
        }
	}
}
