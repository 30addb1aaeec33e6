/*
 * Holds one SMS message definition for a ticket type: the message text, a message type marker, the
 * ticket type it belongs to, create and modify audit data, a delete tag and an extension field.
 * Unlike the other master-data models in this namespace, it stores both the org code and the org
 * name for creator and modifier. All members are unchecked get/set pairs.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    /// <summary>
	/// 优惠券短信信息实体类
	/// </summary>  
    public class TicketMsgInfo
    {
        private string id;
        /// <summary>
        /// msgConment backs MsgConment and holds the message body as free text, with no length
        /// limit applied here.
        /// </summary>
        private string msgConment;
        /// <summary>
        /// msgType is a string marker with no fixed set of values in this class.
        /// </summary>
        private string msgType;
        private DateTime? createTime;
        private string createUserCode;
        private string createUserName;
        private string createOrgCode;
        /// <summary>
        /// Links the message to a ticket type through a string id. Nothing here checks that the
        /// type exists, and several messages can carry the same id.
        /// </summary>
        private string ticketSourceId;
        /// <summary>
        /// modifyTime is independent of createTime, and no ordering between them is enforced.
        /// </summary>
        private DateTime? modifyTime;
        private string modifyUserCode;
        private string modifyUserName;
        private string modifyOrgCode;
        private string extend;
        /// <summary>
        /// deleteTag is text, so callers compare strings to tell deleted rows apart.
        /// </summary>
        private string deleteTag;
        /// <summary>
        /// The org names sit beside createOrgCode and modifyOrgCode but are set separately, so a
        /// code and its name can drift apart if only one is updated.
        /// </summary>
        private string createOrgName;
        private string modifyOrgName;

        /// <summary>
        /// ID
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 短信内容
        /// </summary>
        public string MsgConment
        {
            get { return msgConment; }
            set { msgConment = value; }
        }
        /// <summary>
        /// 短信类型（标记）
        /// </summary>
        public string MsgType
        {
            get { return msgType; }
            set { msgType = value; }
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
        /// 创建人工号
        /// </summary>
        public string CreateUserCode
        {
            get { return createUserCode; }
            set { createUserCode = value; }
        }
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string CreateUserName
        {
            get { return createUserName; }
            set { createUserName = value; }
        }
        /// <summary>
        /// 创建人所在机构代码
        /// </summary>
        public string CreateOrgCode
        {
            get { return createOrgCode; }
            set { createOrgCode = value; }
        }
        /// <summary>
        /// 优惠券类型ID
        /// </summary>
        public string TicketSourceId
        {
            get { return ticketSourceId; }
            set { ticketSourceId = value; }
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
        /// 修改人工号
        /// </summary>
        public string ModifyUserCode
        {
            get { return modifyUserCode; }
            set { modifyUserCode = value; }
        }
        /// <summary>
        /// 修改人姓名
        /// </summary>
        public string ModifyUserName
        {
            get { return modifyUserName; }
            set { modifyUserName = value; }
        }
        /// <summary>
        /// 修改人所在机构代码
        /// </summary>
        public string ModifyOrgCode
        {
            get { return modifyOrgCode; }
            set { modifyOrgCode = value; }
        }
        /// <summary>
        /// 扩展字段
        /// </summary>
        public string Extend
        {
            get { return extend; }
            set { extend = value; }
        }
        /// <summary>
        /// 是否已删除
        /// </summary>
        public string DeleteTag
        {
            get { return deleteTag; }
            set { deleteTag = value; }
        }
        /// <summary>
        /// 创建人机构名称
        /// </summary>
        public string CreateOrgName
        {
            get { return createOrgName; }
            set { createOrgName = value; }
        }
        /// <summary>
        /// 修改人机构名称
        /// </summary>
        public string ModifyOrgName
        {
            get { return modifyOrgName; }
            set { modifyOrgName = value; }
        }

    }
}
