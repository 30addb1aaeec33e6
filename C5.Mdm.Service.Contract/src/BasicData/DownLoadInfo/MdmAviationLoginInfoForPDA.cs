/*
 * Carries one login record as plain get/set properties over private fields, with two exceptions.
 * Type is a read-only constant with no backing field, so it is not part of the state that
 * field-based serialization copies, and every instance reports the same label. Status is the only
 * property whose getter transforms the stored value: it turns two status codes into display text,
 * while the setter stores input untouched. All timestamps and identifiers are strings, so parsing
 * is left to callers.
 */
using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// PDA航空公司登录表下载
    /// </summary>
    [Serializable]
    public class MdmAviationLoginInfoForPDA : BaseInfo
    {
        /// <summary>
        /// Computed on every read and has no setter, so assigning Type is a compile error and
        /// deserializers that write through properties cannot set it; the literal is the row's
        /// table label.
        /// </summary>
        public string Type
        {
            get { return "航空公司登录表"; }
        }

        private string createCode;

        public string CreateCode
        {
            get { return createCode; }
            set { createCode = value; }
        }
        private string createId;

        public string CreateId
        {
            get { return createId; }
            set { createId = value; }
        }
        private string createTm;

        public string CreateTm
        {
            get { return createTm; }
            set { createTm = value; }
        }
        private string creator;

        public string Creator
        {
            get { return creator; }
            set { creator = value; }
        }
        private string defaultLocate;

        public string DefaultLocate
        {
            get { return defaultLocate; }
            set { defaultLocate = value; }
        }
        private string description;

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        private string displayName;

        public string DisplayName
        {
          get { return displayName; }
          set { displayName = value; }
        }
        private string id;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        private string lastLoginIp;

        public string LastLoginIp
        {
            get { return lastLoginIp; }
            set { lastLoginIp = value; }
        }
        private string lastLoginTm;

        public string LastLoginTm
        {
            get { return lastLoginTm; }
            set { lastLoginTm = value; }
        }
        private string lastUpdateCode;

        public string LastUpdateCode
        {
            get { return lastUpdateCode; }
            set { lastUpdateCode = value; }
        }
        private string lastUpdateId;

        public string LastUpdateId
        {
            get { return lastUpdateId; }
            set { lastUpdateId = value; }
        }
        private string lastUpdator;

        public string LastUpdator
        {
            get { return lastUpdator; }
            set { lastUpdator = value; }
        }
        private string masterOrg;

        public string MasterOrg
        {
            get { return masterOrg; }
            set { masterOrg = value; }
        }
        private string orgCode;

        public string OrgCode
        {
            get { return orgCode; }
            set { orgCode = value; }
        }
        private string orgName;

        public string OrgName
        {
            get { return orgName; }
            set { orgName = value; }
        }
        private string orgType;

        public string OrgType
        {
            get { return orgType; }
            set { orgType = value; }
        }
        /// <summary>
        /// PwdUpdateDate, like CreateTm and LastLoginTm, is a string, so any age or expiry check on
        /// it needs the caller to parse it in the format the source supplies.
        /// </summary>
        private string pwdUpdateDate;

        public string PwdUpdateDate
        {
            get { return pwdUpdateDate; }
            set { pwdUpdateDate = value; }
        }
        private string status;

        /// <summary>
        /// The getter maps "00" to the invalid label and "01" to the valid label, and returns any
        /// other value, including null, as stored. Because the setter keeps its input as is,
        /// copying Status from one instance to another stores the label text rather than the code.
        /// A later read then returns that label unchanged, so code that needs the raw "00" or "01"
        /// cannot get it back through this property.
        /// </summary>
        public string Status
        {
          get 
            {
                if (status == "00")
                {
                    return "无效";
                }
                else if (status == "01")
                {
                    return "有效";
                }
                return status; 
            }
            set { status = value; }
        }
        private string used;

        public string Used
        {
            get { return used; }
            set { used = value; }
        }
        private string userCode;

        public string UserCode
        {
            get { return userCode; }
            set { userCode = value; }
        }
        private string userName;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        private string userPwd;

        public string UserPwd
        {
            get { return userPwd; }
            set { userPwd = value; }
        }
        private string userType;

        public string UserType
        {
            get { return userType; }
            set { userType = value; }
        }
    }
}
