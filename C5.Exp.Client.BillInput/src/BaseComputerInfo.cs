/*
 * Plain data holders for record audit fields: BaseCreateInfo carries a key plus who, when and from
 * which organization a record was created and last modified, and BaseComputerInfo adds terminal
 * and CPU fields on top. Every property is a bare get/set over a private string field, with no
 * validation, defaulting or change tracking, so callers fill and read all values themselves.
 */
using C5.Exp.Service.Contract;
using NORRAREL.Framework.Client.BaseConfig;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 所有表中包含终端信息的表继承这个类
    /// </summary>
    public class BaseComputerInfo : BaseCreateInfo
    {
        /// <summary>
        /// These backing fields stay null until assigned, and nothing here ties ModifyTerminal to
        /// CreateTerminal.
        /// </summary>
        string modifyTerminal;
        string cpuId;
        string createTerminal;
        /// <summary>
        /// 创建终端
        /// </summary>
        public string CreateTerminal { get { return createTerminal; } set { createTerminal = value; } }
        /// <summary>
        /// 修改终端
        /// </summary>
        public string ModifyTerminal { get { return modifyTerminal; } set { modifyTerminal = value; } }
        /// <summary>
        /// CPU唯一标识
        /// </summary>
        public string CpuId { get { return cpuId; } set { cpuId = value; } }
    }
    /// <summary>
    /// Base of BaseComputerInfo, which inherits these members unchanged.
    /// </summary>
    public class BaseCreateInfo
    {
        /// <summary>
        /// Id is a plain string that the class neither generates nor checks, so null or duplicate
        /// keys pass through.
        /// </summary>
        string id;
        /// <summary>
        /// Times are held as strings, not DateTime, so their format is whatever the setter supplies
        /// and no parsing or ordering check happens here.
        /// </summary>
        string createTime;
        string createUserCode;
        string createUserName;
        string createOrgCode;
        string modifyTime;
        string modifyUserCode;
        string modifyUserName;
        string modifyOrgCode;
        /// <summary>
        /// 主键
        /// </summary>
        public string Id { get { return id; } set { id = value; } }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get { return createTime; } set { createTime = value; } }
        /// <summary>
        /// 创建员工编号
        /// </summary>
        public string CreateUserCode { get { return createUserCode; } set { createUserCode = value; } }
        /// <summary>
        /// 创建员工名称
        /// </summary>
        public string CreateUserName { get { return createUserName; } set { createUserName = value; } }
        /// <summary>
        /// 创建网络组织
        /// </summary>
        public string CreateOrgCode { get { return createOrgCode; } set { createOrgCode = value; } }
        /// <summary>
        /// 最后操作时间
        /// </summary>
        public string ModifyTime { get { return modifyTime; } set { modifyTime = value; } }
        /// <summary>
        /// 最后操作员工编码
        /// </summary>
        public string ModifyUserCode { get { return modifyUserCode; } set { modifyUserCode = value; } }
        /// <summary>
        /// 最后操作员工名称
        /// </summary>
        public string ModifyUserName { get { return modifyUserName; } set { modifyUserName = value; } }
        /// <summary>
        /// 最后操作网点号
        /// </summary>
        public string ModifyOrgCode { get { return modifyOrgCode; } set { modifyOrgCode = value; } }
    }
}
