/*
 * Carries a logged-in user's identity together with the access ticket used for later service
 * calls, and implements IPrincipal so that it can be passed to code that expects a principal. The
 * privilege list starts empty and callers fill it through the list PrivilegeIds returns. The right
 * dictionary is only stored, for callers to set and read.
 */
namespace NORRAREL.SecurityCenter.Core.StationManger
{
    using System;
    using System.Collections.Generic;
    using System.Security.Principal;

    /// <summary>
    /// 系统登录用户.用户权限用ticket可在services上拿到其实际权限
    /// </summary>
    public class AuthPrincipal : IPrincipal
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="identity">登录用户的个人信息(AuthUserInfo)</param>
        /// <param name="ticket">访问ticket</param>
        public AuthPrincipal(AuthUserInfo identity,String ticket)
        {
            // The AuthUserInfo is kept only through its IIdentity view, so Identity returns it
            // typed as IIdentity.
            this.identity = identity;
            this.ticket = ticket;
        }

        #endregion

        #region 成员变量

        /// <summary>
        /// 用于指向services的访问ticket
        /// </summary>
        private string ticket;

        /// <summary>
        /// 当前用户信息的对象
        /// </summary>
        private IIdentity identity;

        /// <summary>
        /// 授权信息（授权凭证、权限拥有的执行后权限）
        /// </summary>
        private IList<Guid> privilegeIds = new List<Guid>();

        /// <summary>
        /// 授权码和授权描述
        /// </summary>
        private IDictionary<string, string> rightDictionary;

        #endregion

        #region 成员属性
        /// <summary>
        /// 业务连接用的ticket
        /// </summary>
        public string Ticket { get { return this.ticket; } }

        /// <summary>
        /// 权限ID表
        /// </summary>
        public IList<Guid> PrivilegeIds { get { return this.privilegeIds; } }
        #endregion
        #region 成员方法

        /// <summary>
        /// 判断当前用户是否被指定用户组包含
        /// 该方法暂不提供实现
        /// </summary>
        public bool IsInRole(string role)
        {
            // Every role check returns false, so any IsInRole-based authorization denies this
            // principal.
            return false;
        }

        /// <summary>
        /// 授权码数据字典（PrivilegeName作为主关键字）
        /// </summary>
        public IDictionary<string, string> RightDictionary
        {
            set { this.rightDictionary = value; }
            get { return this.rightDictionary; }
        }

        /// <summary>
        /// 获取身份对象
        /// </summary>
        public IIdentity Identity
        {
            get { return this.identity; }
        }

        #endregion
    }
}
