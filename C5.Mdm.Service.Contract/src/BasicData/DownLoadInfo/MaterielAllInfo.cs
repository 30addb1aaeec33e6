/*
 * Holds one material-number record as plain get/set properties over private fields, with no
 * validation, defaults or logic between them. Because of [Serializable], runtime formatters copy
 * the private fields, so the field names, not the property names, define the serialized shape, and
 * renaming a field changes that shape. Everything except three counters is a string, so callers
 * own all parsing and format checks.
 */
using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// 物料编号下载相关信息
    /// </summary>
    [Serializable]
    public class MaterielAllInfo : BaseInfo
    {
        #region 成员

        private string id;    		//备用

        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        private string materialCode;

        public string MaterialCode
        {
            get { return materialCode; }
            set { materialCode = value; }
        }
        /// <summary>
        /// StartNo and EndNo are free-form strings; nothing here checks that they bound a range or
        /// agree with Qty, so any such rule lives in the code that fills the record.
        /// </summary>
        private string startNo;

        public string StartNo
        {
            get { return startNo; }
            set { startNo = value; }
        }
        private string endNo;

        public string EndNo
        {
            get { return endNo; }
            set { endNo = value; }
        }
        /// <summary>
        /// Qty, SpecQty and Steps are int fields, so a record built without them reads back as 0
        /// rather than null, and callers cannot tell an absent count from a real zero.
        /// </summary>
        private int qty;

        public int Qty
        {
            get { return qty; }
            set { qty = value; }
        }
        private int specQty;

        public int SpecQty
        {
            get { return specQty; }
            set { specQty = value; }
        }
        private string orgCode;    		//备用

        public string OrgCode
        {
            get { return orgCode; }
            set { orgCode = value; }
        }
        private string orgName;    		//备用

        public string OrgName
        {
            get { return orgName; }
            set { orgName = value; }
        }
        private string orgType;    		//备用

        public string OrgType
        {
            get { return orgType; }
            set { orgType = value; }
        }
        private string createUserCode;

        public string CreateUserCode
        {
            get { return createUserCode; }
            set { createUserCode = value; }
        }

        private string createUserName;

        public string CreateUserName
        {
            get { return createUserName; }
            set { createUserName = value; }
        }
        /// <summary>
        /// CreateTime, like ExpireTime and ModifyTime, is stored as a string, so no date format or
        /// time zone is enforced, and any ordering or expiry check needs the caller to parse it
        /// first.
        /// </summary>
        private string createTime;

        public string CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        private int steps;

        public int Steps
        {
            get { return steps; }
            set { steps = value; }
        }
        private string parentOrgCode;

        public string ParentOrgCode
        {
            get { return parentOrgCode; }
            set { parentOrgCode = value; }
        }
        private string expireTime;

        public string ExpireTime
        {
            get { return expireTime; }
            set { expireTime = value; }
        }
        /// <summary>
        /// Status, ActivedType, InvalidType and UsedStatus are stored and returned unchanged;
        /// unlike the Status getter of MdmAviationLoginInfoForPDA, no code-to-label mapping happens
        /// here.
        /// </summary>
        private string status;
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        private string activedType;

        public string ActivedType
        {
            get { return activedType; }
            set { activedType = value; }
        }
        private string materialName;

        public string MaterialName
        {
            get { return materialName; }
            set { materialName = value; }
        }
        /// <summary>
        /// IsOpen is a string rather than a bool, so its accepted values are whatever the filling
        /// code sends, and an unset record returns null.
        /// </summary>
        private string isOpen;

        public string IsOpen
        {
            get { return isOpen; }
            set { isOpen = value; }
        }
        private string invalidType;

        public string InvalidType
        {
            get { return invalidType; }
            set { invalidType = value; }
        }
        private string memo;

        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }
        private string modifyUserCode;

        public string ModifyUserCode
        {
            get { return modifyUserCode; }
            set { modifyUserCode = value; }
        }
        private string modifyUserName;

        public string ModifyUserName
        {
            get { return modifyUserName; }
            set { modifyUserName = value; }
        }
        private string modifyTime;

        public string ModifyTime
        {
            get { return modifyTime; }
            set { modifyTime = value; }
        }
        private string usedStatus;

        public string UsedStatus
        {
            get { return usedStatus; }
            set { usedStatus = value; }
        }
        #endregion
    }
}
