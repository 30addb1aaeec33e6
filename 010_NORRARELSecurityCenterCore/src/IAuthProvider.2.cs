using System.Collections.Generic;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 名称:NORRAREL.SecurityCenter.Core.IAuthProvider
    /// 版本:1.0
    /// 创建日期:2013-06-06
    /// 说明:认证服务接口
    /// 历史记录：
    /// 修改人    修改时间      版本     说明
    /// </summary>

    /// <summary>
    /// 认证服务接口
    /// </summary>
    public interface IAuthProvider
    {
        /// <summary>
        /// 获取认证数据来源
        /// </summary>
        IAuthDataProvider AuthDataProvider { get; set; }

        /// <summary>
        /// 获取授权菜单
        /// </summary>
        /// <param name="criterion">菜单筛选条件</param>
        /// <returns>菜单清单</returns>
        IList<AuthMenuInfo> GetAuthorizedMenu(AuthMenuCriterion criterion);

        /// <summary>
        /// 是否拥有访问指定连接的权限
        /// </summary>
        /// <param name="url">链接地址</param>
        /// <returns>是否拥有权限</returns>
        bool HasViewRight(string url);

        /// <summary>
        /// 与否拥有指定链接的功能权
        /// </summary>
        /// <param name="url">链接</param>
        /// <param name="key">授权标识</param>
        /// <returns>是否拥有权限</returns>
        bool HasFunctionRight(string url, string key);

        /// <summary>
        /// 获取指定链接的所有权限
        /// </summary>
        /// <param name="url">链接</param>
        /// <returns>所有权限</returns>
        /// <remarks>权限标识(键)与对应的权限(值)的有无.</remarks>
        IDictionary<string, bool> HasFunctionRight(string url);

        /// <summary>
        /// 获取当前用户拥有的所有链接的权限标识集合
        /// </summary>
        /// <returns>链接权限集合</returns>
        /// <remarks>(键:标识 值:链接)</remarks>
        IDictionary<string, string> GetAllRights();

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
        /// 获取授权的应用程序
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <returns>应用系统集合</returns>
        IList<AuthApplicationInfo> GetAuthorizedApplication(string loginName);

        /// <summary>
        /// 身份认证
        /// </summary>
        /// <param name="loginName">登录账号</param>
        /// <returns>认证Cookie</returns>
        string Authenticate(string loginName);

        /// <summary>
        /// 身份认证
        /// </summary>
        /// <param name="loginName">登录账号</param>
        /// <param name="password">登录密码</param>
        /// <returns>认证Cookie</returns>
        string Authenticate(string loginName, string password);

        /// <summary>
        /// 身份认证
        /// </summary>
        /// <param name="loginName">登录账号</param>
        /// <param name="password">登录密码</param>
        /// <param name="stationId">用户所属营业部站点ID</param>
        /// <returns>表示成功后Ticket认证Cookie</returns>   
        string Authenticate(string loginName, string password, string stationId);


        /// <summary>
        /// 扫描平台登录验证方式
        /// </summary>
        /// <param name="loginName">登录名(不要将平台登录名的 NORRAREL-1001 写为 1001 )</param>
        string Authenticate(string loginName, string password, bool isQR);

        /// <summary>
        /// 扫描平台登录验证获取用户信息
        /// </summary>
        /// <param name="loginId">登录ID</param>
        /// <param name="loginName">登录名(不要将平台登录名的 NORRAREL-1001 写为 1001 )</param>
        /// <param name="stationId">站点id</param>
        /// <param name="stationName">站点名称</param>
        string Authenticate(string loginId, string loginName, string stationId, string stationName);
      

        /// <summary>
        /// 身份认证
        /// </summary>
        /// <param name="loginName">登录账号</param>
        /// <param name="mobile">手机号码</param>
        /// <param name="verificationCode">手机验证码</param>
        /// <returns>认证Cookie</returns>
        string AuthenticateByMobile(string loginName, string mobile, string verificationCode);

        /// <summary>
        /// 身份认证
        /// </summary>
        /// <param name="userCode">登录账号</param>
        /// <param name="userPwd">登录密码</param>
        /// <param name="scMachine">MAC实体类</param>
        /// <returns>认证Cookie</returns>
        string AuthenticateClient(string userCode, string userPwd, AuthMacInfo scMachine);

        /// <summary>
        /// 获取身份验证结果
        /// </summary> 
        bool IsAuthenticated { get; }

        /// <summary>
        /// 获取用户认证信息
        /// </summary>
        AuthUserInfo AuthUserInfo { get; }


        /// <summary>
        /// 获取认证Ticket信息
        /// </summary>
        string AuthTicket { get; }

        /// <summary>
        /// 退出登出
        /// </summary>
        void SignOut();


        /// <summary>
        /// 退出登出(CAS单点登录退出)
        /// </summary>
        string CasSignOut();
    }
}
