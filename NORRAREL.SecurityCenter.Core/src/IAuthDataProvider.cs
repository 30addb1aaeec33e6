/*
 * Declares the back-end source of authorization data. It covers menus filtered by a criterion,
 * per-page view and function checks, the full right list, and applications, either all of them or
 * those granted to the current or a named user. It also covers sign-in and machine registration.
 * IAuthProvider holds an instance through its AuthDataProvider property, and here sign-in returns
 * an AuthUserInfo record rather than a string.
 */
using System.Collections.Generic;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 获取授权信息的DataProvider
    /// </summary>
    public interface IAuthDataProvider
    {
        /// <summary>
        /// 获取授权的菜单
        /// </summary>
        /// <returns></returns>
        IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion);

        /// <summary>
        /// 当前用户是否有请求页面（url）的查看权限
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        bool HasViewRight(string url);

        /// <summary>
        /// 当前用户是否有请求操作页面（url）的某个操作（key: management right edit)
        /// </summary>
        /// <param name="url"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        bool HasFunctionRight(string url, string key);

        /// <summary>
        /// 获取所有权限
        /// </summary>
        /// <returns></returns>
        IDictionary<string, string> GetAllRights();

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
        /// 根据LoginName获取用户授权应用
        /// </summary>
        /// <param name="loginName"></param>
        /// <returns></returns>
        IList<AuthApplicationInfo> GetAuthorizedApplication(string loginName);

        /// <summary>
        /// Takes no password, so the user record is found from the login name alone.
        /// </summary>
        AuthUserInfo Authenticate(string loginName);

        /// <summary>
        /// Checks the login name and password together and hands back the matching user record.
        /// </summary>
        AuthUserInfo Authenticate(string loginName, string password);

        /// <summary>
        /// Same as the two-argument form, with a station id added to the inputs.
        /// </summary>
        AuthUserInfo Authenticate(string loginName, string password,string stationId);

        /// <summary>
        /// Registers a client machine from an AuthMacInfo and returns a string. AuthMacInfo is also
        /// the type IAuthProvider.AuthenticateClient takes.
        /// </summary>
        string RegistMac(AuthMacInfo authMacInfo);
    }
}
