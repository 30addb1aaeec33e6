/*
 * The names of the SqlServer database instances of the settings screens: the 3.10 name that an old
 * data source may still hold, and the 3.11 name that replaces it and is offered by default.
 */
namespace NORRAREL.Framework.Client.BaseConfig
{
    /// <summary>
    /// 数据库实例
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 3.10 版本的数据库实例名
        /// </summary>
        public const string DbInstance310 = "CollaborativeSort310";

        /// <summary>
        /// 3.11 版本的数据库实例名
        /// </summary>
        public const string DbInstance311 = "CollaborativeSort311";
    }
}
