/*
 * Holds a single process-wide instance whose TransMgt property stays null until some caller
 * assigns it.
 */
namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 客户端全局缓存
    /// </summary>
    public class GlobalCache
    {
        private static readonly GlobalCache instance = new GlobalCache();

        public static GlobalCache Instance
        {
            get { return instance; }
        }

        /// <summary>后台线程任务管理</summary>
        public TransManagement TransMgt { get; set; }
    }
}
