/*
 * Decides whether the logged-in user's station may handle work for a given organization code.
 * Access is granted for the user's own station and denied for department types. For branch users,
 * the code is looked up in either the concentrated-area station list or the down-org list, both
 * scanned by ORG_CODE. CheckIsAoConcentratArea reads a cache of concentrated-area entries and runs
 * the query that fills it at most once per process, guarded by the static IsFind flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using C5.Common;
using C5.CRM.Service.Contract;
using C5.Mdm.Client.Service;
using C5.Mdm.Service.Contract.BasicData;
using C5.Mdm.Service.Contract.BasicData.DownLoadInfo;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public static class OrgSecurityHelper
    {
        /// <summary>
        /// Set after the first concentrated-area query; being static, it is shared by all callers
        /// for the life of the process, so an empty result is not queried again.
        /// </summary>
        private static bool IsFind = false;

        /// <summary>
        /// 取真正的上下级
        /// </summary>
        /// <param name="LastDealOrgCode"></param>
        /// <param name="OrgCode"></param>
        /// <param name="recOrgCode"></param>
        /// <returns></returns>
        public static string GetTrueStationId(string LastDealOrgCode, string OrgCode, string recOrgCode)
        {
            // Returns the other party of a hand-off. If the last handler is the sending org, the
            // receiver is returned; if it is the receiver, the sender is returned. Example:
            // OrgCode "A", recOrgCode "B", LastDealOrgCode "A" gives "B"; "B" gives "A"; "C" gives
            // null.
            List<string> lstDownAo = new List<string>();
            List<string> lstOrgAo = new List<string>();
            // With no last handler recorded, the receiving org is returned.
            if (string.IsNullOrEmpty(LastDealOrgCode))
            {
                return recOrgCode;
            }
            if (LastDealOrgCode == OrgCode || lstDownAo.Contains(LastDealOrgCode))
            {
                return recOrgCode;
            }
            else if (LastDealOrgCode == recOrgCode || lstOrgAo.Contains(LastDealOrgCode))
            {
                return OrgCode;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 检查工单是否安全权限内
        /// </summary>
        /// <param name="orgCode"></param>
        /// <returns></returns>
        public static bool CheckIsHavaSecureityProccessIssue(string orgCode, bool isConcentArea)
        {
            // The own-station match is tested before the station type, so a department user still
            // passes for its own code.
            if (AuthManager.AuthUserInfo.StationId == orgCode)
            {
                return true;
            }
            else if (AuthManager.AuthUserInfo.StationType == StationType.SUB_DEPARTMENT
                || AuthManager.AuthUserInfo.StationType == StationType.DEPARTMENT)
            {
                return false;
            }
            else if (AuthManager.AuthUserInfo.StationType == StationType.BRANCH)
            {
                // isConcentArea chooses which station list the branch user's access is checked
                // against.
                if (isConcentArea)
                {
                    if (CheckConcentArea(orgCode))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (CheckShowTel(orgCode))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                
            }
            else return false;
        }

        /// <summary>
        /// 只有AO能看
        /// </summary>
        /// <param name="orgCode"></param>
        /// <returns></returns>
        public static bool CheckShowTel(string orgCode)
        {
            DataTable dt = OrgDataService.FindDownOrg();
            if (dt == null)
            {
                return false;
            }
            foreach (DataRow dr in dt.Rows)
            {
                // A DBNull ORG_CODE becomes null through the as cast, so it matches only a null
                // orgCode; the first matching row returns true.
                string org_code = dr["ORG_CODE"] as string;
                if (org_code == orgCode)
                {
                    return true;
                }
            }
            return false;
        }



        public static bool CheckConcentArea(string orgCode)
        {
            DataTable dt = ConcentAreaService.FindConcentAreaStation();
            if (dt == null)
            {
                return false;
            }
            foreach (DataRow dr in dt.Rows)
            {
                string org_code = dr["ORG_CODE"] as string;
                if (org_code == orgCode)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 判断站点是否在指定的站点表中
        /// </summary>
        /// <param name="dtstation">站点表</param>
        /// <param name="orgCode">站点编码</param>
        /// <returns></returns>
        public static bool IsDownStation(DataTable dtstation, string orgCode)
        {
            // Same scan as CheckShowTel, but over a caller-supplied table, so no service call is
            // made.
            if (dtstation == null)
            {
                return false;
            }
            foreach (DataRow dr in dtstation.Rows)
            {
                string org_code = dr["ORG_CODE"] as string;
                if (org_code == orgCode)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 坐席是集中网点坐席
        /// </summary>
        /// <returns></returns>
        public static bool CheckIsAoConcentratArea()
        {
            //如果是网点人员
            if (AuthManager.AuthUserInfo.StationType == StationType.BRANCH)
            {
                // Any entry in the cache marks the branch user as a concentrated-area agent.
                if (((Dictionary<string, object>)ConcentratAreaCache.StationCentralDistrictAo).Values.Cast<NetworkInfo>().ToList().Count > 0)
                {
                    return true;
                }
                else
                {
                    // Once the one-time query has run, an empty cache is final and false is
                    // returned without querying again.
                    if (IsFind)
                    {
                        return false;
                    }
                    if (!IsFind)
                    {
                        //查集中区
                        new ConcentratAreaDao().FindConcentratAreaDataAo();
                        IsFind = true;
                    }
                    // The cache is read again after the query.
                    if (((Dictionary<string, object>)ConcentratAreaCache.StationCentralDistrictAo).Values.Cast<NetworkInfo>().ToList().Count > 0)
                    {
                        return true;
                    }
                }
            }
            // Non-branch users, and branch users with no cache entries after the query, fall
            // through to false.
            return false;
        }
    }
}
