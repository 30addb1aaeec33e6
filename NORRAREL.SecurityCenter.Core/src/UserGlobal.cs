/*
 * Holds a process-wide system name that starts as "C5System" and that any caller may overwrite.
 */
namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 登录用户的全局信息：系统名称（即时通讯窗体按名称反射读取），默认航空分拨C5系统
    /// </summary>
    public static class UserGlobal
    {
        static UserGlobal()
        {
            SystemName = "C5System";
        }

        public static string SystemName { get; set; }
    }
}
