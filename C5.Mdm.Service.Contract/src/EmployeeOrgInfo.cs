/*
 * Links an employee to an organization record, optionally carrying the full EmployeeInfo in Emp.
 * Name and Code prefer their own stored values but fall back to Emp's when those are null or
 * empty; Type is fixed.
 */
using System;


namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 员工类（带组织属性）
    /// </summary>
    public class EmployeeOrgInfo : BaseInfo
    {
        /// <summary>
        /// These hold only explicitly set values; the Code and Name getters read Emp instead while
        /// these are empty.
        /// </summary>
        private string code;
        private string name;

        /// <summary>
        /// 员工信息
        /// </summary>
        public EmployeeInfo Emp { get; set; }

        /// <summary>
        /// 员工ID
        /// </summary>
        public string EmpId { get; set; }

        /// <summary>
        /// 组织ID
        /// </summary>
        public string OrgId { get; set; }

        /// <summary>
        /// 所属部门ID
        /// </summary>
        public string BelongOrgId { get; set; }

        /// <summary>
        /// 是否主岗
        /// </summary>
        public string IsMaster { get; set; }

        /// <summary>
        /// 直接领导
        /// </summary>
        public string DirectConnect { get; set; }

        /// <summary>
        /// 相当于员工ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 员工名称(可为空)
        /// </summary>
        public string Name
        {
            get
            {
                // An empty string counts as unset, so setting Name to "" still yields Emp.Name
                // when Emp exists; with Emp null the stored value, possibly null, is returned.
                if (string.IsNullOrEmpty(this.name) && this.Emp != null)
                {
                    return this.Emp.Name;
                }
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// 联系电话（以员工优先）
        /// </summary>
        public string Phone
        {
            get;
            set;
        }

        /// <summary>
        /// 编码（可为空!）
        /// </summary>
        public string Code
        {
            get
            {
                // For example, with code null and Emp.Code "E01" this returns "E01"; after setting
                // Code to "X" it returns "X".
                if (string.IsNullOrEmpty(this.code) && this.Emp != null)
                {
                    return this.Emp.Code;
                }
                return this.code;

            }
            set
            {
                this.code = value;
            }
        }

        /// <summary>
        ///状态
        /// </summary>
        public string Status
        {
            get;
            set;
        }

        public string Type
        {
            // There is no setter, so every instance reports "Emp" whatever its contents.
            get { return "Emp"; }
        }
    }
}
