/*
 * Read-only shared values for the client: cache durations, result codes, date format strings, the
 * system user identity, paging and retry limits, local database file names, status flags, bill
 * number prefixes, device tags and a user-facing upload error text. MinDateTime and DBMinDateTime
 * hold different values, the second being SqlDateTime's minimum, so choose the one that matches
 * where the date is stored. Every value is static readonly rather than const, so it is fixed at
 * run time and can't serve where a compile-time constant is required, such as an attribute
 * argument or a case label.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 应用程序常量类
    /// </summary>
    public class AppConst
    {
        /// <summary>
        /// 应用程序当前版本
        /// </summary>
        public static readonly string Version = "1.0.0.1";
        /// <summary>
        /// 应用程序缓存运行时间-Min 
        /// </summary>
        public static readonly int CacheMinute = 360;
        /// <summary>
        /// 应用程序缓存运行时间-Hour
        /// </summary>
        public static readonly int CacheHour = 1200;
        /// <summary>
        /// 应用程序缓存运行时间-Day
        /// </summary>
        public static readonly int CacheDay = 86400;
        /// <summary>
        /// 数据成功返回编号
        /// </summary>
        public static readonly int Success = 0;
        /// <summary>
        /// 数据失败返回编号
        /// </summary>
        public static readonly int Fail = -1;
        /// <summary>
        /// 异常Code
        /// </summary>
        public static readonly int Exception = -40004;
        /// <summary>
        /// 最小时间字符串
        /// </summary>
        public static readonly DateTime MinDateTime = new DateTime(1900, 1, 1);
        /// <summary>
        /// 数据库日期最小值
        /// </summary>
        public static readonly DateTime DBMinDateTime = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        /// <summary>
        /// 全0的Guid
        /// </summary>
        public static readonly Guid MinGuid = Guid.Empty;
        /// <summary>
        /// yyyy-MM-dd
        /// </summary>
        public static readonly string DateFormat = "yyyy-MM-dd";
        /// <summary>
        /// yyyy/MM/dd
        /// </summary>
        public static readonly string DateFormatLocal = "yyyy/MM/dd";
        /// <summary>
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public static readonly string DateFormatLong = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// yyyy-MM-dd HH:mm:ss.fff
        /// </summary>
        public static readonly string DateFormatMiliseconds = "yyyy-MM-dd HH:mm:ss.fff"; //精确到毫秒
        /// <summary>
        /// yyyyMMddHHmmssfff
        /// </summary>
        public static readonly string DateFormatLongNumber = "yyyyMMddHHmmssfff";
        /// <summary>
        /// 系统操作人员ID
        /// </summary>
        public static readonly string SysUserID = "System";
        /// <summary>
        /// 系统操作人员名称
        /// </summary>
        public static readonly string SysUserName = "系统";
        //List每页数量，可修改
        /// <summary>
        /// 一次请求返回前端的默认记录数量
        /// </summary>
        public static readonly int RecordCount = 20;
        /// <summary>
        /// 上传、下载一次分组返回前端的记录数量
        /// </summary>
        public static readonly int GroupRecordCount = 200;
        /// <summary>
        /// 最大数据量,目前用于内存载入，暂定值
        /// </summary>
        public static readonly int MaxRecordCount = 10000;
        /// <summary>
        /// 最大重试数
        /// </summary>
        public static readonly int MaxRetryCount = 3;

        public static readonly int GroupAddCount = 100;

        /// <summary>
        /// These share their numbers with the HTTP status codes for server error, bad request and
        /// OK. They form a separate scheme from Success, Fail and Exception above, so a caller must
        /// know which scheme a given result uses.
        /// </summary>
        public static readonly int ResultException = 500;
        public static readonly int ResultInvalid = 400;
        public static readonly int ResultSuccess = 200;

        public static readonly int ReqTimeOutSeconds = 10;

        /// <summary>
        /// Bare file names with no directory; a caller has to combine them with a folder before
        /// opening the files.
        /// </summary>
        public static readonly string SubSystemOPDB = "SubSystemOP.db";
        public static readonly string SubSystemDB = "SubSystem.db";

        public static readonly int Enabled = 1;
        public static readonly int Disabled = 0;
        /// <summary>
        /// Password of SubSystem.db, from the program's settings (appSettings SubSystemDbPassword). The SQLite
        /// package served here cannot encrypt, so the settings ship it empty and the file stays unencrypted.
        /// </summary>
        public static readonly string DBPwd = System.Configuration.ConfigurationManager.AppSettings["SubSystemDbPassword"] ?? string.Empty;

        /// <summary>
        /// 退件单编号前缀
        /// </summary>
        public static readonly string ReturnBillPrefix = "R02T";
        /// <summary>
        /// 改地址单编号前缀
        /// </summary>
        public static readonly string ChangeAddrBillPrefix = "R02Z";
        /// <summary>
        ///  检力计量
        /// </summary>
        public static readonly string CheckState = "CheckState";
        /// <summary>
        /// 设备类型
        /// </summary>
        public static readonly string DeviceType = "PC-N";
        /// <summary>
        /// 设备来源
        /// </summary>
        public static readonly string DeviceSourceType = "PC";

        public static readonly string UpdateXml = "update.xml";
        /// <summary>
        /// 加密密钥
        /// </summary>
        public static readonly string AppSecretKey = "<APP_SECRET_KEY>";

        /// <summary>
        /// Stored flag for a record that has uploaded. It holds the same number as Enabled but is a
        /// separate field, so changing one leaves the other alone.
        /// </summary>
        public static readonly int UploadSuccess = 1; //数据上传成功的标识
        
        /// <summary>
        /// Shown to the user in Chinese: it reports a network problem and asks for the data to be
        /// uploaded by hand.
        /// </summary>
        public static readonly string GlobalUploadError = "您的电脑网络异常，请检查网络并手动上传数据";

    }
}
