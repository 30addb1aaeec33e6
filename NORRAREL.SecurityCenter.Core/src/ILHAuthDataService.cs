using System.Collections.Generic;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 名称:NORRAREL.SecurityCenter.Core.ILHAuthDataService
    /// 版本:1.0
    /// 创建日期:2013-10-14
    /// 说明:获取路由授权数据服务
    /// </summary>
    public interface ILHAuthDataService
    {
        /// <summary>
        /// 身份认证
        /// </summary>
        /// <param name="userCode">登录名</param>
        /// <param name="userPwd">登录密码</param>
        /// <param name="scMachine">机器授权实体</param>
        /// <returns>操作实体</returns>
        LHAuthInfo AuthenticateClient(string userCode, string userPwd, AuthMacInfo scMachine);

        /// <summary>
        /// 身份认证
        /// </summary>
        /// <param name="userCode">登录名</param>
        /// <param name="userPwd">登录密码</param>
        /// <returns>操作实体</returns>
        LHAuthInfo Authenticate(string userCode, string userPwd);

        /// <summary>
        /// 身份认证
        /// </summary>
        /// <param name="userCode">登录名</param>
        /// <param name="userPwd">登录密码</param>
        /// <param name="stationCode">营业部编码</param>
        /// <returns>操作实体</returns>
        LHAuthInfo Authenticate(string userCode, string userPwd, string stationCode);

        /// <summary>
        /// 获取授权菜单
        /// </summary>
        /// <param name="criterion">菜单筛选条件</param>
        /// <returns>菜单清单</returns>
        IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion);

        /// <summary>
        /// 获取指定链接的所有权限
        /// </summary>
        /// <param name="url">链接</param>
        /// <returns>所有权限</returns>
        /// <remarks>权限标识(键)与对应的权限(值)的有无.</remarks>
        IDictionary<string, bool> HasFunctionRight(string url);

        /// <summary>
        /// 获取授权的应用程序
        /// </summary>
        /// <returns>应用程序集合</returns>
        IList<AuthApplicationInfo> GetAuthorizedApplication();

        /// <summary>
        /// 获取授权的应用程序
        /// </summary>
        /// <returns>应用程序集合</returns>
        IList<AuthApplicationInfo> GetApplication();

        /// <summary>
        /// 获取当前用户拥有的所有链接的权限标识集合
        /// </summary>
        /// <returns>链接权限集合</returns>
        /// <remarks>(键:标识 值:链接)</remarks>
        IDictionary<string, string> GetAllRights();
    }
}
