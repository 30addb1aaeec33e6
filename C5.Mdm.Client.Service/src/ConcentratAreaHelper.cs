/*
 * Decides whether the logged-in branch station takes part in centralised-area download
 * broadcasting, and which station codes belong to it, using
 * ConcentratAreaCache.StationCentralDistrict. CheckIsConcentratArea is the only method here that
 * fills that cache, through ConcentratAreaDao.FindConcentratAreaData, and it queries at most once
 * per process. CheckIsLocalStation always calls it first, because it is the left operand of &&.
 * GetConcentratArea reads the cache as it stands and adds the current station.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SecurityCenter.Core;
using C5.Mdm.Service.Contract.BasicData.DownLoadInfo;
using C5.Common;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 是否为集中下载区域播发
    /// </summary>
    public static class ConcentratAreaHelper
    {
        /// <summary>
        /// Once set, the cache is never queried again, even if the first query filled nothing.
        /// </summary>
        private static bool IsFind =false;
        /// <summary>
        /// 是否为集中下载区域播发
        /// </summary>
        /// <returns></returns>
        public static Boolean CheckIsConcentratArea()
        {

            // Only BRANCH stations can be in a centralised area; every other station type returns
            // false and never triggers the load.
            if (AuthManager.AuthUserInfo.StationType == C5.Common.StationType.BRANCH)
            {
                if (ConcentratAreaCache.StationCentralDistrict.Values.Cast<NetworkInfo>().ToList().Count > 0)
                {
                    return true;
                }
                // An empty cache after a previous query means "not centralised", so no second
                // query is made.
                if (IsFind)//已查询过则不再查询
                {
                    return false;
                }
              
                if (!IsFind)
                {
                    ConcentratAreaDao dao = new ConcentratAreaDao();
                    dao.FindConcentratAreaData();
                    IsFind = true;
                }
                // The cache is checked again because FindConcentratAreaData is expected to fill
                // it.
                if (ConcentratAreaCache.StationCentralDistrict.Values.Cast<NetworkInfo>().ToList().Count != 0)
                {
                    return true;
                }
                
            }
            return false;
        }
        /// <summary>
        /// 得到集中下载的站点
        /// </summary>
        /// <returns></returns>
        public static List<String> GetConcentratArea()
        {
            List<String> stationCodes = ConcentratAreaCache.StationCentralDistrict.Keys.ToList<String>();
            // ToList never returns null, so the current StationId is always added when it is
            // missing; the result therefore always contains the current station.
            if (stationCodes != null)//默认加上集中站点
            {
                if (!stationCodes.Contains(AuthManager.AuthUserInfo.StationId))
                {
                    stationCodes.Add(AuthManager.AuthUserInfo.StationId);
                }
            }
            return stationCodes;

        }
        /// <summary>
        /// 是否为集中站点
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public static Boolean CheckIsLocalStation(String stationCode)
        {
            //不是集中区域播发
            if (!CheckIsConcentratArea() && stationCode == AuthManager.AuthUserInfo.StationId)
            {
                return true;
            }
            // When the area is centralised, this list holds the district station codes plus the
            // current station, so a matching code returns true.
            List<String> stationCodes = ConcentratAreaHelper.GetConcentratArea();

            if (stationCodes != null && stationCodes.Count > 0)
            {
                foreach (String code in stationCodes)
                {
                    if (code == stationCode)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
