/*
 * Wraps an AuthUserInfo and a ticket string as an IPrincipal, with both fixed at construction.
 * IsInRole always answers false, so role checks never pass. The privilege id list and right
 * dictionary are carried for callers to fill.
 */
#region

using System;
using System.Collections.Generic;
using System.Security.Principal;

#endregion

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    ///     当前用户主体对象
    /// </summary>
    public class AuthPrincipal : IPrincipal
    {
        private string ticket;

        public AuthPrincipal(AuthUserInfo identity, string ticket)
        {
            this.identity = identity;
            this.ticket = ticket;
        }

        public string Ticket
        {
            get { return ticket; }
        }

        #region IPrincipal Members

        /// <summary>
        ///     判断是否属于某个角色
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public bool IsInRole(string role)
        {
            // Any role name, null included, gives false.
            return false;
        }

        private IIdentity identity;
        /// <summary>
        /// Starts as an empty list and has only a getter, so callers add to it in place.
        /// </summary>
        private IList<Guid> privilegeIds = new List<Guid>();
        /// <summary>
        /// Stays null until RightDictionary is set.
        /// </summary>
        private IDictionary<string, string> rightDictionary;

        /// <summary>
        ///     权限项
        /// </summary>
        public IList<Guid> PrivilegeIds
        {
            get { return privilegeIds; }
        }

        /// <summary>
        ///     权限字典
        /// </summary>
        public IDictionary<string, string> RightDictionary
        {
            get { return rightDictionary; }
            set { rightDictionary = value; }
        }

        /// <summary>
        ///     用户标识
        /// </summary>
        public IIdentity Identity
        {
            get { return identity; }
        }

        #endregion
    }
}
