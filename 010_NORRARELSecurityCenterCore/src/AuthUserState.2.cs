using NORRAREL.Framework.Utility;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 名称:NORRAREL.SecurityCenter.Core.AuthUserState
    /// 版本:1.0
    /// 创建日期:2013-06-06
    /// 说明:用户状态枚举
    /// 历史记录：
    /// 修改人    修改时间      版本     说明
    /// </summary>
    public enum AuthUserState
    {
        /// <summary>
        /// 正常
        /// </summary>
        [EnumDescription("正常")]
        Normal = 0,

        /// <summary>
        /// 停用
        /// </summary>
        [EnumDescription("停用")]
        Disabled = 1
    }
}
