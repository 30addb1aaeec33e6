/*
 * Holds the system parameter list in a static field shared by the whole process and answers
 * lookups by key with typed defaults. Every lookup goes through GetSystemParamInfo, which does a
 * first-match search and gives null when the list was never set or the key is absent. The int and
 * string readers turn that null, and any conversion failure, into the caller's default. The
 * one-argument GetStringValue first asks ServiceConfigs for a service address and falls back to
 * the parameter list. The AbstractSystemData overrides repeat the static readers, so callers of
 * the base type get the same results.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using C5.Framework.Service.SystemManager;
using System.Linq;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
namespace C5.Common.Client
{
    /// <summary>
    /// 系统参数 TASK
    /// </summary>
    public class SystemData:AbstractSystemData
    {
        #region 属性
        /// <summary>
        /// 系统参数集合
        /// </summary>
        private static IList<SystemParamInfo> sSystemParamInfos;
        /// <summary>
        /// The setter replaces the whole list, and the next lookup sees the new one. Setting null
        /// makes every reader return its default.
        /// </summary>
        public static IList<SystemParamInfo> SystemParamInfos
        {
            get { return sSystemParamInfos; }
            set { sSystemParamInfos = value; }
        }
        /// <summary>
        /// 上传运单时间间隔
        /// </summary>
        public static string UPLOAD_BILL_BETWEEN_TIME = "RestBillNumberTime";
        /// <summary>
        /// 上传客户时间间隔
        /// </summary>
        public static string UPLOAD_CUSTOMER_BETWEEN_TIME = "RestCustomerTime";
        /// <summary>
        /// 上传订单时间间隔
        /// </summary>
        public static string UPLOAD_ORDER_BETWEEN_TIME = "RestOrderTime";
        /// <summary>
        /// 提醒公告时间间隔
        /// </summary>
        public static string REMIND_NOTICE_BETWEEN_TIME = "RemindNoticeTime";
        /// <summary>
        /// 时间校对时间间隔
        /// </summary>
        public static string CHECK_TIME_BETWEEN_TIME = "CheckSysTimeTime";
        /// <summary>
        /// QQ申诉平台地址
        /// </summary>
        public static string QQComplaintAddress = "QQComplaintAddress";
        /// <summary>
        /// 增值其他服务
        /// </summary>
        public static string ArhatOtherService = "ArhatOtherService"; 

        /// <summary>
        /// 登录参数范围：试点用户取试点环境的参数，其余取生产环境的
        /// </summary>
        public static string SysParamRange
        {
            get { return AuthManager.AuthUserInfo != null && AuthManager.AuthUserInfo.PilotCode ? LHSystemData.PilotUse : LHSystemData.ProduceUse; }
        }

        /// <summary>
        /// 本地参数范围
        /// </summary>
        public static string LocalSysParamRange = LHSystemData.ProduceUse;
        #endregion 属性

        #region 方法
        /// <summary>
        /// 获取系统参数信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static SystemParamInfo GetSystemParamInfo(string key)
        {
            if (SystemParamInfos != null)
            {
                // Keys are matched with string ==, which is ordinal and case-sensitive. With
                // duplicate keys the first in list order wins, and a missing key returns null
                // without logging.
                return SystemParamInfos.FirstOrDefault(info => info.Key == key);
            }
            else
            {
                //系统参数表数据为空
                Logger.Write("系统参数表数据为空或者不存在此key：" + key);
                // Only this branch logs, although the message also names the missing-key case.
                return null;
            }
        }

        /// <summary>
        /// 获取系统参数Int类型值
        /// </summary>
        /// <param name="key">常量名称</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns></returns>
        public static int GetIntValue(string key, int defaultValue)
        {
            try
            {
                SystemParamInfo expressSpaceParam = GetSystemParamInfo(key);
                // The result starts at the default, so a missing key returns it untouched. A value
                // of "30" gives 30. A value of "abc" or "2147483648" throws and falls to the
                // catch, which returns the default. A present parameter whose Value is null gives
                // 0, because Convert.ToInt32 maps a null string to 0.
                int result = defaultValue;
                if (expressSpaceParam != null)
                {
                    result = Convert.ToInt32(expressSpaceParam.Value);
                }
                return result;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 获取系统参数String类型值
        /// </summary>
        /// <param name="key">常量名称</param>
        /// <returns></returns>
        public static string GetStringValue(string key)
        {

            // The result starts as an empty string and is overwritten on every path below.
            string Address = "";
            try
            {
                // A configured service element under the key takes priority. If the call throws,
                // or returns no element so that reading ServiceAddress throws, the parameter list
                // is tried.
                Address = ServiceConfigs.GetServiceElement(key).ServiceAddress;
            }
            catch
            {
                try
                {
                    // An empty default makes a missing key yield "". That overload catches its own
                    // errors, so the inner catch only runs if it still throws.
                    Address = GetStringValue(key, "");
                }
                catch
                {
                    Address = null;
                }
            }
            return Address;
        }
        /// <summary>
        /// 获取系统参数String类型值
        /// </summary>
        /// <param name="key">常量名称</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns></returns>
        public static string GetStringValue(string key, string defaultValue)
        {
            try
            {
                SystemParamInfo expressSpaceParam = GetSystemParamInfo(key);
                if (expressSpaceParam != null)
                {
                    // The stored value is returned as is, so it can be null even when the key
                    // exists.
                    return expressSpaceParam.Value;
                }
                else
                {
                    return defaultValue;
                }
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
        #endregion 方法

        #region 扩展重写TASK方法

        /// <summary>
        /// 获取系统参数String类型值
        /// </summary>
        /// <param name="key">常量名称</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns></returns>
        public override string AbGetStringValue(string key, string defaultValue)
        {
            // This behaves the same as the static GetStringValue(key, defaultValue).
            try
            {
                SystemParamInfo expressSpaceParam = GetSystemParamInfo(key);
                if (expressSpaceParam != null)
                {
                    return expressSpaceParam.Value;
                }
                else
                {
                    return defaultValue;
                }
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 获取系统参数Int类型值
        /// </summary>
        /// <param name="key">常量名称</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns></returns>
        public override int AbGetIntValue(string key, int defaultValue)
        {
            try
            {
                SystemParamInfo expressSpaceParam = GetSystemParamInfo(key);
                int result = defaultValue;
                if (expressSpaceParam != null)
                {
                    // The conversion rules match GetIntValue: null becomes 0, and text that is not
                    // a number or is out of range returns the default through the catch.
                    result = Convert.ToInt32(expressSpaceParam.Value);
                }
                return result;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 判断是否 范围内  “,”分割
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override string AbSingleParamsByRange(string key)
        {
            // The result is always an empty string, whatever key is passed.
            return "";
        }

        #endregion
    }
}
