/*
 * Holds system parameter key names and looks parameters up in the static SysParams list, which is
 * filled elsewhere and may be null. GetSystemParamInfo and the Get/AbGet value methods search the
 * whole list by key and fall back to the caller's default. SingleParamsByRange and
 * AbSingleParamsByRange first narrow the list to the active range with GetParamsByRange. They then
 * require Is_user to equal IsUse and throw rather than return a default. The Ab* overrides give
 * the same lookups through an AbstractSystemData instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StationManager.Security.Model;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Client.Net;

namespace C5.Common.Client
{
    /// <summary>
    /// 系统参数获取
    /// </summary>
    public class LHSystemData: AbstractSystemData
    {
        /// <summary>
        /// Range lookups accept only entries whose Is_user equals this value (1). The key-only
        /// lookups ignore it.
        /// </summary>
        private static int IsUse = 1;

		/// <summary>
        /// 上传运单记录时间(分钟)
        /// </summary>
        public static string UPLOAD_BILL_BETWEEN_TIME = "UPLOAD_BILL_BETWEEN_TIME";

		/// <summary>
        /// 上传客户资料时间(分钟)
        /// </summary>
        public static string UPLOAD_CUSTOMER_BETWEEN_TIME = "UPLOAD_CUSTOMER_BETWEEN_TIME";

		/// <summary>
        /// 上传订单记录时间(分钟)
        /// </summary>
        public static string UPLOAD_ORDER_BETWEEN_TIME = "UPLOAD_ORDER_BETWEEN_TIME";

		/// <summary>
        /// 提醒共享时间
        /// </summary>
        public static string REMIND_NOTICE_BETWEEN_TIME = "REMIND_NOTICE_BETWEEN_TIME";

		/// <summary>
        /// 获取服务器时间(分钟)
        /// </summary>
        public static string CHECK_TIME_BETWEEN_TIME = "CHECK_TIME_BETWEEN_TIME";

        /// <summary>
        /// 企业微信留言地址
        /// </summary>
        public static string QQComplaintAddress = "QQComplaintAddress";

         /// <summary>
        /// 是否允许下基本信息(主要是MDM，商品等)
        /// </summary>
        public static string ALLOW_DOWN_MDM = "ALLOW_DOWN_MDM";

        /// <summary>
        /// 是否允许下物料信息
        /// </summary>
        public static string ALLOW_DOWN_MAT = "ALLOW_DOWN_MAT";

        /// <summary>
        /// 是否允许下增量ROM
        /// </summary>
        public static string ALLOW_DOWN_ROM = "ALLOW_DOWN_ROM";

        /// <summary>
        /// 是否允许下全量ROM
        /// </summary>
        public static string ALLOW_DOWN_ROM_CUS = "ALLOW_DOWN_ROM_CUS";

        /// <summary>
        /// 允许上传调拨及出入库单张数
        /// </summary>
        public static string ALLOW_UP_TRANSFER_COUNT = "ALLOW_UP_TRANSFER_COUNT";

        /// <summary>
        /// 允许上传51020_51030张数
        /// </summary>
        public static string ALLOW_UP_BASIC_COUNT = "ALLOW_UP_BASIC_COUNT";

        /// <summary>
        /// 允许上传运费承载张数
        /// </summary>
        public static string ALLOW_UP_TRANSFERFEE_COUNT = "ALLOW_UP_TRANSFERFEE_COUNT";

        /// <summary>
        /// ALLOW_UP_ACCOUNT_COUNT
        /// </summary>
        public static string ALLOW_UP_ACCOUNT_COUNT = "ALLOW_UP_ACCOUNT_COUNT";

         /// <summary>
        /// 试点环境
        /// </summary>
        public const string PilotUse = "Pilot";

        /// <summary>
        /// 生产环境
        /// </summary>
        public const string ProduceUse = "Produce";

		
         /// <summary>
        /// 基础数据服务地址
        /// </summary>
        public static string MideroService = "MideroService";

        /// <summary>
        /// 下载服务端地址
        /// </summary>
        public static string MideroDownloadService = "MideroDownloadService";

        /// <summary>
        /// 信息上传服务端地址
        /// </summary>
        public static string MideroAdjustService = "MideroAdjustService";

        /// <summary>
        /// 鉴权服务地址
        /// </summary>
        public static string MideroAuthService = "MideroAuthService";

        /// <summary>
        /// 单据同步
        /// </summary>
        public static string MideroBillService = "MideroBillService";

        /// <summary>
        /// 物流出入库单据同步服务
        /// </summary>
        public static string MideroDeliveryService = "MideroDeliveryService";

        /// <summary>
        /// 物料服务
        /// </summary>
        public static string MideroMatService = "MideroMatService";

        /// <summary>
        /// Cod系统物流服务
        /// </summary>
        public static string ExpressInformationService = "ExpressInformationService";

        /// <summary>
        /// 服务端
        /// </summary>
        public static string FrontOpIssue = "FrontOpIssue";

        /// <summary>
        /// FrontOpData
        /// </summary>
        public static string FrontOpData = "FrontOpData";

        /// <summary>
        /// InMonitor
        /// </summary>
        public static string InMonitor = "InMonitor";

        
        
		/// <summary>
        /// 其它服务首页地址
        /// </summary>
        public static string MideroOtherService = "MideroOtherService";


        /// <summary>
        /// 老COD服务地址
        /// </summary>
        public static string LhCodServer = "LhCodServer";


        /// <summary>
        /// 终端服务
        /// </summary>
        public static string BillServer = "BillServer";

        /// <summary>
        /// 继站点应用参数
        /// </summary>
       public static IList<TSysParams> SysParams { get; set; }

        /// <summary>
        /// Returns the first entry whose Par_key equals key, in list order, whatever its User_range
        /// or Is_user. If a key appears under two ranges, the earlier one wins. Returns null when
        /// SysParams is unset or nothing matches.
        /// </summary>
        public static TSysParams GetSystemParamInfo(string key)
        {
            if (SysParams != null)
            {
                return SysParams.FirstOrDefault(info => info.Par_key == key);
            }

            return null;
        }

        /// <summary> 获取范围参数 </summary>
        /// <returns></returns>
        public static List<TSysParams> GetParamsByRange()
        {
            if (SysParams != null)
            {
                // Only the presence of a UseLogin entry matters here, not its value. If one
                // exists, entries are filtered by SystemData.SysParamRange; otherwise by
                // LocalSysParamRange.
                if (GetSystemParamInfo(CommonKeyDefine.UseLogin) != null)
                {
                     return SysParams.Where(w => w.User_range == SystemData.SysParamRange).ToList();
                }

                return SysParams.Where(w => w.User_range == SystemData.LocalSysParamRange).ToList();
            }
            // Unlike the value getters, an unset list throws here instead of yielding a default.
            throw new Exception("初始化系统参数失败");
        }

        /// <summary>
        /// Never returns null. It throws when SysParams is unset, when the active range has no
        /// entries, or when no entry there has this key with Is_user equal to 1.
        /// </summary>
        public static TSysParams SingleParamsByRange(string key)
        {
            List<TSysParams> infos = GetParamsByRange();
            if (infos != null && infos.Count > 0)
            {
                // Both conditions must hold. An entry with the right key but a different Is_user
                // counts as missing and throws below.
                var sys = infos.FirstOrDefault(info => info.Par_key == key && info.Is_user == IsUse);
                if (sys == null)
                {
                    throw new Exception("未初始化参数范围");
                }
                return sys;
            }

            throw new Exception("未初始化参数范围");
        }

        /// <summary>
        /// Example: Par_value "15" gives 15. Par_value "abc" throws a FormatException, which is
        /// caught and gives defaultValue. A missing key also gives defaultValue.
        /// </summary>
        public static int GetIntValue(string key, int defaultValue)
        {
            try
            {
                TSysParams info = GetSystemParamInfo(key);
                var value = defaultValue;
                if (info != null)
                {
                    value = Convert.ToInt32(info.Par_value);
                }
                return value;
            }
            catch (Exception)
            {
                // Conversion failures are swallowed, so callers cannot tell a bad value from a
                // missing one.
                return defaultValue;
            }
        }

        /// <summary>
        /// A matching entry is returned as is. If its Par_value is null, the result is null, not
        /// defaultValue.
        /// </summary>
        public static string GetStringValue(string key, string defaultValue)
        {
            try
            {
                TSysParams info = GetSystemParamInfo(key);
                if (info != null)
                {
                    return info.Par_value;
                }
                return defaultValue;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Same lookup as GetStringValue, exposed through the AbstractSystemData override.
        /// </summary>
        public override string AbGetStringValue(string key, string defaultValue)
        {
            try
            {
                TSysParams info = GetSystemParamInfo(key);
                if (info != null)
                {
                    return info.Par_value;
                }
                return defaultValue;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Same lookup and fallbacks as GetIntValue, including defaultValue on unparsable text.
        /// </summary>
        public override int AbGetIntValue(string key, int defaultValue)
        {
            try
            {
                TSysParams info = GetSystemParamInfo(key);
                var value = defaultValue;
                if (info != null)
                {
                    value = Convert.ToInt32(info.Par_value);
                }
                return value;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Same filtering and exceptions as SingleParamsByRange, but returns only the matched
        /// entry's Par_value.
        /// </summary>
        public override string AbSingleParamsByRange(string key)
        {
            List<TSysParams> infos = GetParamsByRange();
            if (infos != null && infos.Count > 0)
            {
                var sys = infos.FirstOrDefault(info => info.Par_key == key && info.Is_user == IsUse);
                if (sys == null)
                {
                    throw new Exception("未初始化参数范围");
                }
                return sys.Par_value;
            }
            throw new Exception("未初始化参数范围");
        }

    }
}
