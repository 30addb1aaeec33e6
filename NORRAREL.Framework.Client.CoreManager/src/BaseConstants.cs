/*
 * Constants shared by the login forms and the settings screens: the status of a successful
 * service answer, and the settings keys of the database mode.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 基础常量
    /// </summary>
    public static class BaseConstants
    {
        /// <summary>
        /// 接口返回成功的状态
        /// </summary>
        public const string HTTP_STATUS_OK = "0";

        /// <summary>
        /// 本地数据库模式（设置键）
        /// </summary>
        public const string BASE_DBMODE_LOCAL = "BASE_DBMODE_LOCAL";

        /// <summary>
        /// 远程数据库模式（设置键）
        /// </summary>
        public const string BASE_DBMODE_REMOTE = "BASE_DBMODE_REMOTE";
    }

}
