namespace C5.Common.Client
{
    /// <summary>
    /// 公共参数KEY值定义
    /// </summary>
    public class CommonKeyDefine
    {
        /// <summary>服务器时间</summary>
        public const string SysServiceTime = "SysServiceTime";

        /// <summary>使用登录参数范围</summary>
        public const string UseLogin = "UseLogin";

        /// <summary>前置数据同步方式(S:长连接推送)</summary>
        public const string EnableSocketFrontOpdata = "EnableSocketFrontOpdata";
    }
}
