using System.Collections.Generic;
using System.ServiceModel;
using NORRAREL.Framework.Wcf;

namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 为国际系统提供的用户的类
    /// </summary>
    public class ForeignCustomerInfo
    {
        /// <summary>
        /// 请求是否成功
        /// </summary>
        public string Success { get; set; }
        
        /// <summary>
        /// 返回信息的代码
        /// </summary>
        public string Code { get; set; }
        
        /// <summary>
        /// 代码对应的文本信息（错误提示等)
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 返回信息：用户列表
        /// </summary>
        public IList<AboardCustomerInfo> CustomerList { get; set; }
    }

    /// <summary>
    /// 国际系统 客户类库
    /// </summary>
    public class AboardCustomerInfo
    {
        /// <summary>
        /// 客户编号
        /// </summary>
        public string CustomerCode { get; set; }

        /// <summary>
        /// 客户简称
        /// </summary>
        public string CustomerShortName { get; set; }

        /// <summary>
        /// 客户全称
        /// </summary>
        public string CustomerFullName { get; set; }

        /// <summary>
        /// 管理部门编号
        /// </summary>
        public string ManageOrgCode { get; set; }
    }
}
