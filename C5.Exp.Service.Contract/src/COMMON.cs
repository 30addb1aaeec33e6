namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 公共格式
    /// </summary>
    public class COMMON
    {
        /// <summary>接在日期后的时间格式</summary>
        public static string SYSTEM_TIME = " HH:mm:ss";
    }
}
