namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 线下登录常量类
    /// </summary>
    public class OfflineConst
    {
        /// <summary>
        /// Hash的Salt
        /// </summary>
        public static readonly string Salt = ServiceConfigs.GetServiceElement("OfflineSalt").ServiceAddress;

        /// <summary>
        /// 登录成功的提示消息
        /// </summary>
        public static readonly string OfflineLoginSuccess = "离线登录成功";

        /// <summary>
        /// 登录失败的提示消息
        /// </summary>
        public static readonly string OfflineLoginFail = "离线登录失败";
        
        /// <summary>
        /// 日期格式化：长
        /// </summary>
        public static readonly string DateFormatLong = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 日期格式化：毫秒
        /// </summary>
        public static readonly string DateFormatMiliSeconds = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>
        /// 文件操作：重试次数
        /// </summary>
        public static readonly int MaxRetryCount = 3;

        /// <summary>
        /// 过期分钟
        /// </summary>
        public static readonly int ExpireMinutes = 4320; //3天

        /// <summary>
        /// 文件操作：保存离线数据的文件名
        /// </summary>
        public static readonly string SavedFileName = "_OfflineData.ini";

        /// <summary>
        /// 登录错误码
        /// </summary>
        public static readonly int LoginErrCode = 400;
    }
}
