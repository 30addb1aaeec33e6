/*
 * Declares a smaller set of authorization calls where sign-in yields an AuthInfo instead of a user
 * record or string. The menu, function-right, application and all-rights lookups match those of
 * IAuthDataProvider. It has no view-right check, no lookup of applications by login name and no
 * machine registration.
 */
using System.Collections.Generic;

namespace NORRAREL.SecurityCenter.Core
{
    public interface IAuthDataService
    {
        /// <summary>
        /// 认证
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        AuthInfo Authenticate(string loginName, string password);

        /// <summary>
        /// Station-aware sign-in that matches the IAuthDataProvider overload but returns AuthInfo.
        /// </summary>
        AuthInfo Authenticate(string loginName, string password,string stationId);

        /// <summary>
        /// 获取授权的菜单
        /// </summary>
        /// <returns></returns>
        IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion);

        /// <summary>
        /// 获取用户可操作的权限
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        IDictionary<string, bool> HasFunctionRight(string url);

        /// <summary>
        /// 获取用户授权应用
        /// </summary>
        /// <returns></returns>
        IList<AuthApplicationInfo> GetAuthorizedApplication();

        /// <summary>
        /// 获取应用
        /// </summary>
        /// <returns></returns>
        IList<AuthApplicationInfo> GetApplication();

        /// <summary>
        /// 获取所有权限
        /// </summary>
        /// <returns></returns>
        IDictionary<string, string> GetAllRights();
    }
}
