/*
 * Entity for one record of a machine-code pool: the user and station a MAC value belongs to, a
 * status number, and audit columns saying who created or changed the record, when, and from which
 * org, machine and inner or outer IP. It is marked Serializable, so formatter-based serializers
 * accept it and its auto-property backing fields are written with it. All members are unvalidated
 * auto-properties.
 */
using System;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 机器码池实体
    /// </summary>
    [Serializable]
    public class ScMachineCode
    {
        public String Id
        {
            get;
            set;
        }




        public String User_code
        {
            get;
            set;
        }




        public String Station_code
        {
            get;
            set;
        }




        public String Mac_url
        {
            get;
            set;
        }




        /// <summary>
        /// Status is a plain int with no range check, and it reads as 0 when it was never set.
        /// </summary>
        public int Status
        {
            get;
            set;
        }




        /// <summary>
        /// DateTime is a value type, so an unset time reads as DateTime.MinValue, not null. The
        /// same holds for Modify_time and End_time.
        /// </summary>
        public DateTime Create_time
        {
            get;
            set;
        }




        public String Create_org
        {
            get;
            set;
        }




        public String Create_user
        {
            get;
            set;
        }




        public String Create_mac
        {
            get;
            set;
        }




        public String Create_pc
        {
            get;
            set;
        }




        public String Create_ip_in
        {
            get;
            set;
        }




        public String Create_ip_out
        {
            get;
            set;
        }




        public DateTime Modify_time
        {
            get;
            set;
        }

        /// <summary>
        /// End_time stands alone, with no org, user or machine columns of its own like the create
        /// and modify groups.
        /// </summary>
        public DateTime End_time
        {
            get;
            set;
        }

        public String Modify_org
        {
            get;
            set;
        }




        public String Modify_user
        {
            get;
            set;
        }




        public String Modify_mac
        {
            get;
            set;
        }




        public String Modify_pc
        {
            get;
            set;
        }




        public String Modify_ip_in
        {
            get;
            set;
        }




        public String Modify_ip_out
        {
            get;
            set;
        }




        public String Remark
        {
            get;
            set;
        }




        /// <summary>
        /// Version_no is a decimal, so a record that never had it assigned carries 0.
        /// </summary>
        public decimal Version_no
        {
            get;
            set;
        }


    }
}
