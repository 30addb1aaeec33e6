namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 名称:NORRAREL.SecurityCenter.Core.AuthUserType
    /// 版本:1.0
    /// 创建日期:2013-06-06
    /// 说明:用户类型枚举
    /// 历史记录：
    /// 修改人    修改时间      版本     说明
    /// </summary>
    public enum AuthUserType
    {
        /// <summary>
        /// 高级管理员
        /// </summary>
        AdvancedAdmin = 0,

        /// <summary>
        /// 管理员
        /// </summary>
        Admin = 1,

        /// <summary>
        /// 普通用户
        /// </summary>
        User = 2
    }
}
