/*
 * Six process-wide string-keyed maps, each created empty when the type initializes and shared by
 * all code that reads the static fields. Values are stored as object, so callers cast entries back
 * to their own types. Nothing here fills, replaces or clears them.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NORRAREL.SecurityCenter.Core;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// 站部信息
    /// </summary>
    public class ConcentratAreaCache
    {
        public static Dictionary<string, object> StationCentralDistrict = new Dictionary<string, object>();
        public static Dictionary<string, object> StationCentralDistrictIssue = new Dictionary<string, object>();

        public static Dictionary<string, object> StationCentralDistrictAo = new Dictionary<string, object>();
        public static Dictionary<string, object> StationCentralDistrictOrder = new Dictionary<string, object>();
        public static Dictionary<string, object> StationCentralDistrictDataAnalysis = new Dictionary<string, object>();
        public static Dictionary<string, object> StationCentralDistrictData = new Dictionary<string, object>();

    }
}
