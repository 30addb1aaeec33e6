namespace C5.Framework.Service.SystemManager
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SystemParamInfo
    {
        /// <summary>
        /// 参数键
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public string Value { get; set; }
    }
}
