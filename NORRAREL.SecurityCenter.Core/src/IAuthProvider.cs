/*
 * Declares the authorization contract callers work with. It holds an IAuthDataProvider through a
 * settable property and offers the same menu, right and application queries. Its sign-in overloads
 * return a string rather than a user record, and they accept a login name alone, name and
 * password, name, password and station, name and station details with no check, or client
 * credentials with a machine. The read-only IsAuthenticated, AuthUserInfo and AuthTicket
 * properties and the two sign-out methods cover the session side. Right names use the
 * function_right form given in the summary below, for example 菜单管理_管理权限.
 */
using System.Collections.Generic;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 格式：功能_权限
    /// 功能：菜单管理
    /// 权限：管理权限
    /// 
    /// 本系统给大家提供的Authority取名为：菜单管理_管理权限
    /// </summary> 
    public partial interface IAuthProvider
    {
        /// <summary>
        /// 获取授权信息的Provider
        /// </summary>
        IAuthDataProvider AuthDataProvider { get; set; }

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
        /// 获取用户可操作的权限
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        IDictionary<string, bool> HasFunctionRight(string url);

        /// <summary>
        /// 获取所有权限
        /// </summary>
        /// <returns></returns>
        IDictionary<string, string> GetAllRights();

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
        /// 根据LoginName认证
        /// </summary>
        /// <param name="loginName"></param>
        /// <returns></returns>
        string Authenticate(string loginName);

        /// <summary>
        /// 用口令认证
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        string Authenticate(string loginName, string password);

        /// <summary>
        /// 根据站点认证
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="password"></param>
        /// <param name="stationId"></param>
        /// <returns></returns>
        string Authenticate(string loginName, string password, string stationId);

        /// <summary>
        /// 单点登录后获取用户权限列表，不经过认证
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="loginName"></param>
        /// <param name="stationId"></param>
        /// <param name="stationName"></param>
        /// <returns></returns>
        string Authenticate(string loginId, string loginName, string stationId, string stationName);

        /// <summary>
        /// 客户端认证
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="userPwd"></param>
        /// <param name="scMachine"></param>
        /// <returns></returns>
        string AuthenticateClient(string userCode, string userPwd, AuthMacInfo scMachine);

        /// <summary>
        /// Read-only here, so a caller cannot set it and has no setter on this interface to change
        /// it.
        /// </summary>
        bool IsAuthenticated { get; }

        /// <summary>
        /// Gives the same AuthUserInfo type that IAuthDataProvider.Authenticate returns, while this
        /// interface's own Authenticate overloads return only a string.
        /// </summary>
        AuthUserInfo AuthUserInfo { get; }

        /// <summary>
        /// A string, like the Authenticate results, though nothing in this interface ties the two
        /// values together.
        /// </summary>
        string AuthTicket { get; }

        /// <summary>
        /// Returns nothing, unlike CasSignOut, which hands a string back to the caller.
        /// </summary>
        void SignOut();

        /// <summary>
        /// Sign-out variant that returns a string to the caller instead of nothing.
        /// </summary>
        string CasSignOut();


    }
}
