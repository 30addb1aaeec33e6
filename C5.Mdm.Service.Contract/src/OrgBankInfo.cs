/*
 * Holds one bank account record for an organization as a plain mutable data object. Each public
 * property reads and writes its own private backing field directly, with no validation, conversion
 * or cross-field checks. Nothing links the properties to each other, so callers must fill OrgId,
 * Bank, Account and AccountName consistently themselves.
 */
using System;

namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 机构银行账号
    /// </summary>
    public class OrgBankInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        private string id;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 版本号
        /// </summary>
        private long versionNo;

        /// <summary>
        /// VersionNo is a long that starts at 0 on a new instance, while every other field here is
        /// a string reference that stays null until it is set.
        /// </summary>
        public long VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }
        /// <summary>
        /// 是否有效
        /// </summary>
        private string status;

        /// <summary>
        /// Status is kept as free text rather than a bool, so whatever value the caller assigns is
        /// stored unchanged.
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// 机构编码
        /// </summary>
        private string orgId;

        public string OrgId
        {
            get { return orgId; }
            set { orgId = value; }
        }
        /// <summary>
        /// 银行名称
        /// </summary>
        private string bank;

        public string Bank
        {
            get { return bank; }
            set { bank = value; }
        }
        /// <summary>
        /// 帐号
        /// </summary>
        private string account;

        public string Account
        {
            get { return account; }
            set { account = value; }
        }
        /// <summary>
        /// 帐号名称
        /// </summary>
        private string accountName;

        public string AccountName
        {
            get { return accountName; }
            set { accountName = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string memo;

        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }
        /// <summary>
        /// 可用类型
        /// </summary>
        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// 可用类型名称
        /// </summary>
        private string typeName;

        /// <summary>
        /// TypeName is not derived from Type, and assigning Type leaves TypeName as it was, so both
        /// must be set together.
        /// </summary>
        public string TypeName
        {
            get { return typeName; }
            set { typeName = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        private string remark;

        /// <summary>
        /// Remark and Memo are separate fields with the same description, and writing one does not
        /// change the other.
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
