/*
 * Builds client-side lookup tables of collection areas by asking the KDmgtPlat service, over
 * EncryptHttpHelper, which central stations and member stations relate to the signed-in user's
 * station. Each public method clears one or two static dictionaries in ConcentratAreaCache, posts
 * the user's StationId to its own endpoint, and refills those dictionaries keyed by the station
 * code as text. Central stations are stored with Type "CentrStation", and member stations come
 * from a JSON array in each central station's SubDempartments string. Members are stored as
 * "subStation" with ParentCode set to their central station's code. The first entry stored under a
 * code wins, so the order of the response decides type and parent when codes repeat.
 * FindAllAreaData also fills an extra table holding only the stations that carry the order
 * permission.
 */
using C5.Mdm.Service.Contract.BasicData.DownLoadInfo;
using C5.Mdm.Service.Contract;
using Newtonsoft.Json;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Data;
using NORRAREL.Framework.Client.DataAccess;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// Holds no state of its own: every method writes into shared static dictionaries on
    /// ConcentratAreaCache, so readers of those tables see whatever the last call for that table
    /// left.
    /// </summary>
    public class ConcentratAreaDao
    {
        /// <summary>
        /// Refills StationCentralDistrict from the findCentralStationByCurNetwork endpoint, with
        /// central stations first and each one's member stations right after it.
        /// </summary>
        public void FindConcentratAreaData()
        {
            // Clearing happens before the request is sent, so a failed or empty response leaves
            // the table empty rather than holding the previous result.
            ConcentratAreaCache.StationCentralDistrict.Clear();
            // The request body carries only the signed-in user's StationId, so AuthManager must
            // have user info loaded before this is called. The base address is read from the
            // service configuration entry named KDmgtPlat on each call.
            var response = EncryptHttpHelper.OpenHttpRequest<StationCodesResponse, Station>(
              ServiceConfigs.GetServiceElement("KDmgtPlat").ServiceAddress + "/downloadInfo/findCentralStationByCurNetwork",
              new Station()
              {
                  stationCode = AuthManager.AuthUserInfo.StationId
              });
            // Leaves the method with the table already cleared when there is no response or its
            // status is anything but Sucess.
            if (response == null || (response != null && response.status != EnumResponseStatus.Sucess)) return;
            if (response.status == EnumResponseStatus.Sucess)
            {
                StationCodesResponse _stationList = response.Data;
                // A successful status with no Data also ends here, again leaving the table empty.
                if (_stationList == null) return;
                foreach (var centralStation in _stationList.stations)
                {
                    #region 增加集中地变化
                    // Keys are Code.ToString(), and a code already present is skipped. Central and
                    // member stations share one key space, so a central station that an earlier
                    // central station listed as a member stays stored as "subStation" with that
                    // earlier parent.
                    if (!ConcentratAreaCache.StationCentralDistrict.ContainsKey(centralStation.Code.ToString()))
                    {
                        ConcentratAreaCache.StationCentralDistrict.Add(centralStation.Code.ToString(), new NetworkInfo()
                        {
                            Code = centralStation.Code,
                            Name = centralStation.Name,
                            Type = "CentrStation",
                        });
                    }
                    #endregion
                    #region 增加成员网点的集中地变化
                    // A central station with a null or empty SubDempartments string adds only
                    // itself, and no JSON parsing is attempted.
                    if (!string.IsNullOrEmpty(centralStation.SubDempartments))
                    {
                        // SubDempartments holds a JSON array of NetworkInfo objects, and only
                        // their Code and Name are copied into the new entries below.
                        List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(centralStation.SubDempartments);
                        // A JSON "null" or an empty array parses to null or to no items, and both
                        // cases add no members.
                        if (_subList != null && _subList.Count > 0)
                        {
                            foreach (var memberStation in _subList)
                            {
                                // For example, suppose central 100 lists members 101 and 100. Key
                                // "100" already exists as CentrStation, so only "101" is added, as
                                // subStation with ParentCode 100. A member listed under two
                                // central stations keeps the parent of the first one.
                                if (!ConcentratAreaCache.StationCentralDistrict.ContainsKey(memberStation.Code.ToString()))
                                {
                                    // ParentCode is what links a member back to its central entry,
                                    // and central entries leave it unset.
                                    ConcentratAreaCache.StationCentralDistrict.Add(memberStation.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = memberStation.Code,
                                        Name = memberStation.Name,
                                        Type = "subStation",
                                        ParentCode=centralStation.Code
                                    });
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Same steps as FindConcentratAreaData, but the data comes from the
        /// findCentralStationCodes endpoint and goes into StationCentralDistrictIssue. The other
        /// tables are not touched.
        /// </summary>
        public void FindConcentratAreaDataIssue()
        {
            // The Issue table is emptied before the request, so it stays empty whenever the
            // response is missing, unsuccessful or without Data.
            ConcentratAreaCache.StationCentralDistrictIssue.Clear();
            var response = EncryptHttpHelper.OpenHttpRequest<StationCodesResponse, Station>(
              ServiceConfigs.GetServiceElement("KDmgtPlat").ServiceAddress + "/downloadInfo/findCentralStationCodes",
              new Station()
              {
                  stationCode = AuthManager.AuthUserInfo.StationId
              });
            if (response == null || (response != null && response.status != EnumResponseStatus.Sucess)) return;
            if (response.status == EnumResponseStatus.Sucess)
            {
                StationCodesResponse _stationList = response.Data;
                if (_stationList == null) return;
                foreach (var centralStation in _stationList.stations)
                {
                    #region 增加集中地变化
                    // First-come insertion by code text, as in the other methods. A code seen
                    // earlier, whether as a central station or as a member, is not overwritten.
                    if (!ConcentratAreaCache.StationCentralDistrictIssue.ContainsKey(centralStation.Code.ToString()))
                    {
                        ConcentratAreaCache.StationCentralDistrictIssue.Add(centralStation.Code.ToString(), new NetworkInfo()
                        {
                            Code = centralStation.Code,
                            Name = centralStation.Name,
                            Type = "CentrStation",
                        });
                    }
                    #endregion
                    #region 增加成员网点的集中地变化
                    if (!string.IsNullOrEmpty(centralStation.SubDempartments))
                    {
                        // Members are parsed from the central station's JSON text and inserted
                        // after their central station. The central's Code becomes each new
                        // member's ParentCode.
                        List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(centralStation.SubDempartments);
                        if (_subList != null && _subList.Count > 0)
                        {
                            foreach (var memberStation in _subList)
                            {
                                if (!ConcentratAreaCache.StationCentralDistrictIssue.ContainsKey(memberStation.Code.ToString()))
                                {
                                    ConcentratAreaCache.StationCentralDistrictIssue.Add(memberStation.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = memberStation.Code,
                                        Name = memberStation.Name,
                                        Type = "subStation",
                                        ParentCode = centralStation.Code
                                    });
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }


        /// <summary>
        /// Same steps again against the findCentralStationCodesAo endpoint, writing only into
        /// StationCentralDistrictAo.
        /// </summary>
        public void FindConcentratAreaDataAo()
        {
            // Clearing first means a failed request leaves the Ao table empty instead of stale.
            ConcentratAreaCache.StationCentralDistrictAo.Clear();
            var response = EncryptHttpHelper.OpenHttpRequest<StationCodesResponse, Station>(
              ServiceConfigs.GetServiceElement("KDmgtPlat").ServiceAddress + "/downloadInfo/findCentralStationCodesAo",
              new Station()
              {
                  stationCode = AuthManager.AuthUserInfo.StationId
              });
            if (response == null || (response != null && response.status != EnumResponseStatus.Sucess)) return;
            if (response.status == EnumResponseStatus.Sucess)
            {
                StationCodesResponse _stationList = response.Data;
                if (_stationList == null) return;
                foreach (var centralStation in _stationList.stations)
                {
                    #region 增加集中地变化
                    // Duplicate codes across the response are ignored after their first
                    // appearance.
                    if (!ConcentratAreaCache.StationCentralDistrictAo.ContainsKey(centralStation.Code.ToString()))
                    {
                        ConcentratAreaCache.StationCentralDistrictAo.Add(centralStation.Code.ToString(), new NetworkInfo()
                        {
                            Code = centralStation.Code,
                            Name = centralStation.Name,
                            Type = "CentrStation",
                        });
                    }
                    #endregion
                    #region 增加成员网点的集中地变化
                    if (!string.IsNullOrEmpty(centralStation.SubDempartments))
                    {
                        // Each central station's member list is parsed on its own, so one central
                        // station's members never get a different ParentCode within that pass.
                        List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(centralStation.SubDempartments);
                        if (_subList != null && _subList.Count > 0)
                        {
                            foreach (var memberStation in _subList)
                            {
                                if (!ConcentratAreaCache.StationCentralDistrictAo.ContainsKey(memberStation.Code.ToString()))
                                {
                                    ConcentratAreaCache.StationCentralDistrictAo.Add(memberStation.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = memberStation.Code,
                                        Name = memberStation.Name,
                                        Type = "subStation",
                                        ParentCode=centralStation.Code
                                    });
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Same steps against the findCentralStationCodesOrder endpoint, writing only into
        /// StationCentralDistrictOrder.
        /// </summary>
        public void FindConcentratAreaDataOrder()
        {
            // The Order table is emptied up front and is refilled only on a successful response
            // that has Data.
            ConcentratAreaCache.StationCentralDistrictOrder.Clear();
            var response = EncryptHttpHelper.OpenHttpRequest<StationCodesResponse, Station>(
              ServiceConfigs.GetServiceElement("KDmgtPlat").ServiceAddress + "/downloadInfo/findCentralStationCodesOrder",
              new Station()
              {
                  stationCode = AuthManager.AuthUserInfo.StationId
              });
            if (response == null || (response != null && response.status != EnumResponseStatus.Sucess)) return;
            if (response.status == EnumResponseStatus.Sucess)
            {
                StationCodesResponse _stationList = response.Data;
                if (_stationList == null) return;
                foreach (var centralStation in _stationList.stations)
                {
                    #region 增加集中地变化
                    // Entries are keyed by code text, and the first occurrence decides the stored
                    // Type and ParentCode.
                    if (!ConcentratAreaCache.StationCentralDistrictOrder.ContainsKey(centralStation.Code.ToString()))
                    {
                        ConcentratAreaCache.StationCentralDistrictOrder.Add(centralStation.Code.ToString(), new NetworkInfo()
                        {
                            Code = centralStation.Code,
                            Name = centralStation.Name,
                            Type = "CentrStation",
                        });
                    }
                    #endregion
                    #region 增加成员网点的集中地变化
                    if (!string.IsNullOrEmpty(centralStation.SubDempartments))
                    {
                        // Member stations come from the JSON in SubDempartments. Empty or null
                        // arrays add nothing.
                        List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(centralStation.SubDempartments);
                        if (_subList != null && _subList.Count > 0)
                        {
                            foreach (var memberStation in _subList)
                            {
                                if (!ConcentratAreaCache.StationCentralDistrictOrder.ContainsKey(memberStation.Code.ToString()))
                                {
                                    ConcentratAreaCache.StationCentralDistrictOrder.Add(memberStation.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = memberStation.Code,
                                        Name = memberStation.Name,
                                        Type = "subStation",
                                        ParentCode = centralStation.Code
                                    });
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }


        /// <summary>
        /// Fills two tables from one findCentralStationCodesNew response.
        /// StationCentralDistrictData gets every central and member station.
        /// StationCentralDistrictDataAnalysis gets only the central stations whose Permissions
        /// include AreaJurisdictionType.order, along with their members.
        /// </summary>
        public void FindAllAreaData()
        {
            // Both tables are cleared before the request, so a failed call leaves both of them
            // empty.
            ConcentratAreaCache.StationCentralDistrictDataAnalysis.Clear();
            ConcentratAreaCache.StationCentralDistrictData.Clear();
            var response = EncryptHttpHelper.OpenHttpRequest<StationCodesResponse, Station>(
              ServiceConfigs.GetServiceElement("KDmgtPlat").ServiceAddress + "/downloadInfo/findCentralStationCodesNew",
              new Station()
              {
                  stationCode = AuthManager.AuthUserInfo.StationId
              });
            if (response == null || (response != null && response.status != EnumResponseStatus.Sucess)) return;
            if (response.status == EnumResponseStatus.Sucess)
            {
                StationCodesResponse _stationList = response.Data;
                if (_stationList == null) return;
                foreach (var centralStation in _stationList.stations)
                {
                    #region 增加集中地变化
                    // The general Data table is filled exactly as the single-table methods fill
                    // theirs, whatever permissions the station has.
                    if (!ConcentratAreaCache.StationCentralDistrictData.ContainsKey(centralStation.Code.ToString()))
                    {
                        ConcentratAreaCache.StationCentralDistrictData.Add(centralStation.Code.ToString(), new NetworkInfo()
                        {
                            Code = centralStation.Code,
                            Name = centralStation.Name,
                            Type = "CentrStation",
                        });
                    }
                    #endregion
                    #region 增加成员网点的集中地变化
                    if (!string.IsNullOrEmpty(centralStation.SubDempartments))
                    {
                        // This first parse feeds only the Data table. The permission block below
                        // parses the same JSON again for the Analysis table.
                        List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(centralStation.SubDempartments);
                        if (_subList != null && _subList.Count > 0)
                        {
                            foreach (var memberStation in _subList)
                            {
                                if (!ConcentratAreaCache.StationCentralDistrictData.ContainsKey(memberStation.Code.ToString()))
                                {
                                    ConcentratAreaCache.StationCentralDistrictData.Add(memberStation.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = memberStation.Code,
                                        Name = memberStation.Name,
                                        Type = "subStation",
                                        ParentCode = centralStation.Code
                                    });
                                }
                            }
                        }
                    }
                    #endregion
                    #region 增加权限标示的变化

                    // Walks the jurisdiction values that EnumDescription.GetFieldTexts returns for
                    // AreaJurisdictionType, and each one is checked against this central station's
                    // Permissions.
                    foreach (var jurisdiction in EnumDescription.GetFieldTexts(typeof(AreaJurisdictionType)))
                    {
                        // The test is whether Permissions contains the enum's integer value
                        // written as text.
                        if (centralStation.Permissions.Contains(jurisdiction.EnumValue.ToString()))
                        {
                            // Only the order value leads to any insertion. Other matching
                            // permission values are passed over without effect.
                            if (jurisdiction.EnumValue == (int)AreaJurisdictionType.order)
                            {
                                // The Analysis table follows the same first-wins rule by code text
                                // as the Data table. Because it receives only order-permitted
                                // stations, a code may appear in Data but not in Analysis.
                                if (!ConcentratAreaCache.StationCentralDistrictDataAnalysis.ContainsKey(centralStation.Code.ToString()))
                                {
                                    ConcentratAreaCache.StationCentralDistrictDataAnalysis.Add(centralStation.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = centralStation.Code,
                                        Name = centralStation.Name,
                                        Type = "CentrStation",
                                    });
                                }
                                #region 增加成员网点的集中地变化
                                // The member list is read again from SubDempartments for the
                                // Analysis table, and the result is the same set of members
                                // already added to Data for this station.
                                if (!string.IsNullOrEmpty(centralStation.SubDempartments))
                                {
                                    List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(centralStation.SubDempartments);
                                    if (_subList != null && _subList.Count > 0)
                                    {
                                        foreach (var memberStation in _subList)
                                        {
                                            // For example, if central 200 has the order permission
                                            // and lists member 201, Analysis gets "200" as
                                            // CentrStation and "201" as subStation with ParentCode
                                            // 200. A central station without the order permission
                                            // contributes to neither key here.
                                            if (!ConcentratAreaCache.StationCentralDistrictDataAnalysis.ContainsKey(memberStation.Code.ToString()))
                                            {
                                                ConcentratAreaCache.StationCentralDistrictDataAnalysis.Add(memberStation.Code.ToString(), new NetworkInfo()
                                                {
                                                    Code = memberStation.Code,
                                                    Name = memberStation.Name,
                                                    Type = "subStation",
                                                    ParentCode = centralStation.Code
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                                #endregion
                        }
                    }
                    #endregion
                }
            }
        }
    }
}
