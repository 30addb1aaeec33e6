/*
 * Describes one ticket source interface type as master data: its interface source id and name, a
 * delete tag, a remark, create and modify audit details and an extension field. Each property is a
 * plain get/set pair over a private field with no validation, so every string starts null and both
 * times start null.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    /// <summary>
    /// 优惠券来源接口类型信息实体信息
    /// </summary>
    public class TicketInterfaceInfo
    {
        /// <summary>
        /// id and interfaceSourceId are stored separately, and neither is derived from the other.
        /// </summary>
        private string id;
        private string interfaceSourceId;
        private string interfaceSourceName;
        /// <summary>
        /// The delete tag is a string, not a bool, so deleted rows are told apart by text. This
        /// class fixes no values for it.
        /// </summary>
        private string deleteTag;
        private string remark;
        /// <summary>
        /// Creation is recorded as a user code, name and org code plus createTime. The three
        /// strings are set independently and may disagree.
        /// </summary>
        private string createUserCode;
        private string createUserName;
        private string createOrgCode;
        private DateTime? createTime;
        /// <summary>
        /// The modify fields mirror the create ones. Nothing here sets modifyTime automatically or
        /// requires it to follow createTime.
        /// </summary>
        private string modifyUserCode;
        private string modifyUserName;
        private string modifyOrgCode;
        private DateTime? modifyTime;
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
        /// 优惠券来源接口类型ID
        /// </summary>
        public string InterfaceSourceId
        {
            get { return interfaceSourceId; }
            set { interfaceSourceId = value; }
        }
        /// <summary>
        /// 优惠券来源接口类型名称
        /// </summary>
        public string InterfaceSourceName
        {
            get { return interfaceSourceName; }
            set { interfaceSourceName = value; }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        public string DeleteTag
        {
            get { return deleteTag; }
            set { deleteTag = value; }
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
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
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
        /// 修改时间
        /// </summary>
        public DateTime? ModifyTime
        {
            get { return modifyTime; }
            set { modifyTime = value; }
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
