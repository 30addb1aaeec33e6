namespace C5.Common.Client
{
    /// <summary>
    /// 错误提示
    /// </summary>
    public static class SystemProblem
    {
        /// <summary>
        /// 错误提示地址(系统参数初始化时设定)
        /// </summary>
        public static string Address { get; set; }
    }
}
