/*
 * Holds four fixed strings: stationCode, basicDataType and belongModule, plus version for the
 * locally held maximum version.
 */
namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// TB_DATA_MAX_VERSION 的查询参数名与结果列别名
    /// </summary>
    public static class DataColumnName
    {
        public const string F_StationCode = "stationCode";
        public const string F_DataModule = "basicDataType";
        public const string F_DataModuleBelong = "belongModule";
        public const string F_LocalMaxVer = "version";
    }
}
