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
    public partial interface IAuthProvider
    {
        /// <summary>
        /// 扫描平台登录验证方式
        /// </summary>
        /// <param name="loginName">登录名(不要将平台登录名的 NORRAREL-1001 写为 1001 )</param>
        string Authenticate(string loginName, string password, bool isQR);

        /// <summary>
        /// 身份认证
        /// </summary>
        /// <param name="loginName">登录账号</param>
        /// <param name="mobile">手机号码</param>
        /// <param name="verificationCode">手机验证码</param>
        /// <returns>认证Cookie</returns>
        string AuthenticateByMobile(string loginName, string mobile, string verificationCode);
    }
}
