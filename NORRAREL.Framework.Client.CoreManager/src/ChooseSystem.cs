namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 当前使用的系统：C5 系统或站点管理系统，界面、标识和登录参数据此选择
    /// </summary>
    public static class ChooseSystem
    {
        public const string C5System = "C5System";

        public const string StationManager = "StationManager";

        /// <summary>
        /// 当前系统名称，默认为 C5 系统
        /// </summary>
        public static string SystemName { get; set; } = C5System;
    }
}
