/*
 * Expands placeholder keywords in canned phrases. The current date and time, and the logged-in
 * user's login name, user name, station id and station name, replace the matching
 * CrmLanguageHelper keywords. FindShortcutWord looks a phrase up by its shortcut and runs the
 * result through the same expansion.
 */
using System;
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public static class OftenLanguaHelper
    {
        /// <summary>
        /// 替换常用语关键字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetOftenLangua(string value)
        {
            // Null or empty input is returned unchanged, so callers may pass either.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            value = value.Replace(CrmLanguageHelper.OftenLangua_DATE, DateTime.Now.ToString("yyyy年MM月dd日"));
            value = value.Replace(CrmLanguageHelper.OftenLangua_TIME, DateTime.Now.ToString("HH点mm分"));
            value = value.Replace(CrmLanguageHelper.OftenLangua_EMPID, NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.LoginName);
            value = value.Replace(CrmLanguageHelper.OftenLangua_EMPNAME, NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.UserName);
            value = value.Replace(CrmLanguageHelper.OftenLangua_ORGCODE, NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId);
            value = value.Replace(CrmLanguageHelper.OftenLangua_ORGNAME, NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationName);
            return value;
        }

        /// <summary>
        /// 根据快捷键查找
        /// </summary>
        /// <returns></returns>
        public static string FindShortcutWord(string userid, string value, int oftenLevel)
        {
            string dataDesc = C5.CRM.Client.Service.CrmBaseDataService.FindOftenLanguageByShortcutWord(userid, value, oftenLevel);
            // When no phrase is found for the shortcut, the typed text itself is expanded and
            // returned instead.
            if (string.IsNullOrEmpty(dataDesc)) dataDesc = value;
            dataDesc = GetOftenLangua(dataDesc);
            return dataDesc;
        }
    }
}
