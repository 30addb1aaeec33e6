namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 后台线程任务一次执行的结果
    /// </summary>
    public enum TransStatus
    {
        /// <summary>未处理</summary>
        NoTransed,
        /// <summary>已处理</summary>
        Transed
    }
}
