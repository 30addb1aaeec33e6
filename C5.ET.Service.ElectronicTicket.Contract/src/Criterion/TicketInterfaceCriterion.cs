/*
 * Holds the filter values for a lookup of interface-source records: an id, the source id and name,
 * a delete tag, a remark, creator and modifier details with their times, and one extension string.
 * Each property reads and writes its own private field with no checks, so everything is null until
 * set and values come back exactly as stored.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Criterion
{
    /// <summary>
    /// 短信接口查询条件
    /// </summary>
    public class TicketInterfaceCriterion
    {
        private string id;
        private string interfaceSourceId;
        private string interfaceSourceName;
        /// <summary>
        /// DeleteTag is a string rather than a bool, so it can be left null as well as hold any tag
        /// value the caller supplies.
        /// </summary>
        private string deleteTag;
        private string remark;
        private string createUserCode;
        private string createUserName;
        private string createOrgCode;
        /// <summary>
        /// CreateTime and ModifyTime are single nullable values, not ranges, so this criterion can
        /// carry one exact time for each but not a from/to window.
        /// </summary>
        private DateTime? createTime;
        private string modifyUserCode;
        private string modifyUserName;
        private string modifyOrgCode;
        private DateTime? modifyTime;
        /// <summary>
        /// Extend is a single spare string with no meaning fixed by this class.
        /// </summary>
        private string extend;


        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string InterfaceSourceId
        {
            get { return this.interfaceSourceId; }
            set { this.interfaceSourceId = value; }
        }

        public string InterfaceSourceName
        {
            get { return this.interfaceSourceName; }
            set { this.interfaceSourceName = value; }
        }

        public string DeleteTag
        {
            get { return this.deleteTag; }
            set { this.deleteTag = value; }
        }

        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }

        public string CreateUserCode
        {
            get { return this.createUserCode; }
            set { this.createUserCode = value; }
        }

        public string CreateUserName
        {
            get { return this.createUserName; }
            set { this.createUserName = value; }
        }

        public string CreateOrgCode
        {
            get { return this.createOrgCode; }
            set { this.createOrgCode = value; }
        }

        public DateTime? CreateTime
        {
            get { return this.createTime; }
            set { this.createTime = value; }
        }

        public string ModifyUserCode
        {
            get { return this.modifyUserCode; }
            set { this.modifyUserCode = value; }
        }

        public string ModifyUserName
        {
            get { return this.modifyUserName; }
            set { this.modifyUserName = value; }
        }

        public string ModifyOrgCode
        {
            get { return this.modifyOrgCode; }
            set { this.modifyOrgCode = value; }
        }

        public DateTime? ModifyTime
        {
            get { return this.modifyTime; }
            set { this.modifyTime = value; }
        }

        public string Extend
        {
            get { return this.extend; }
            set { this.extend = value; }
        }
    }
}
