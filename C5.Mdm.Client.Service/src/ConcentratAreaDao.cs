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
    public class ConcentratAreaDao
    {
        public void FindConcentratAreaData()
        {
            ConcentratAreaCache.StationCentralDistrict.Clear();
            var response = EncryptHttpHelper.OpenHttpRequest<StationCodesResponse, Station>(
              ServiceConfigs.GetServiceElement("KDmgtPlat").ServiceAddress + "/downloadInfo/findCentralStationByCurNetwork",
              new Station()
              {
                  stationCode = AuthManager.AuthUserInfo.StationId
              });
            if (response == null || (response != null && response.status != EnumResponseStatus.Sucess)) return;
            if (response.status == EnumResponseStatus.Sucess)
            {
                StationCodesResponse _stationList = response.Data;
                if (_stationList == null) return;
                foreach (var i in _stationList.stations)
                {
                    #region 增加集中地变化
                    if (!ConcentratAreaCache.StationCentralDistrict.ContainsKey(i.Code.ToString()))
                    {
                        ConcentratAreaCache.StationCentralDistrict.Add(i.Code.ToString(), new NetworkInfo()
                        {
                            Code = i.Code,
                            Name = i.Name,
                            Type = "CentrStation",
                        });
                    }
                    #endregion
                    #region 增加成员网点的集中地变化
                    if (!string.IsNullOrEmpty(i.SubDempartments))
                    {
                        List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(i.SubDempartments);
                        if (_subList != null && _subList.Count > 0)
                        {
                            foreach (var k in _subList)
                            {
                                if (!ConcentratAreaCache.StationCentralDistrict.ContainsKey(k.Code.ToString()))
                                {
                                    ConcentratAreaCache.StationCentralDistrict.Add(k.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = k.Code,
                                        Name = k.Name,
                                        Type = "subStation",
                                        ParentCode=i.Code
                                    });
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        public void FindConcentratAreaDataIssue()
        {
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
                foreach (var i in _stationList.stations)
                {
                    #region 增加集中地变化
                    if (!ConcentratAreaCache.StationCentralDistrictIssue.ContainsKey(i.Code.ToString()))
                    {
                        ConcentratAreaCache.StationCentralDistrictIssue.Add(i.Code.ToString(), new NetworkInfo()
                        {
                            Code = i.Code,
                            Name = i.Name,
                            Type = "CentrStation",
                        });
                    }
                    #endregion
                    #region 增加成员网点的集中地变化
                    if (!string.IsNullOrEmpty(i.SubDempartments))
                    {
                        List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(i.SubDempartments);
                        if (_subList != null && _subList.Count > 0)
                        {
                            foreach (var k in _subList)
                            {
                                if (!ConcentratAreaCache.StationCentralDistrictIssue.ContainsKey(k.Code.ToString()))
                                {
                                    ConcentratAreaCache.StationCentralDistrictIssue.Add(k.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = k.Code,
                                        Name = k.Name,
                                        Type = "subStation",
                                        ParentCode = i.Code
                                    });
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }


        public void FindConcentratAreaDataAo()
        {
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
                foreach (var i in _stationList.stations)
                {
                    #region 增加集中地变化
                    if (!ConcentratAreaCache.StationCentralDistrictAo.ContainsKey(i.Code.ToString()))
                    {
                        ConcentratAreaCache.StationCentralDistrictAo.Add(i.Code.ToString(), new NetworkInfo()
                        {
                            Code = i.Code,
                            Name = i.Name,
                            Type = "CentrStation",
                        });
                    }
                    #endregion
                    #region 增加成员网点的集中地变化
                    if (!string.IsNullOrEmpty(i.SubDempartments))
                    {
                        List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(i.SubDempartments);
                        if (_subList != null && _subList.Count > 0)
                        {
                            foreach (var k in _subList)
                            {
                                if (!ConcentratAreaCache.StationCentralDistrictAo.ContainsKey(k.Code.ToString()))
                                {
                                    ConcentratAreaCache.StationCentralDistrictAo.Add(k.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = k.Code,
                                        Name = k.Name,
                                        Type = "subStation",
                                        ParentCode=i.Code
                                    });
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        public void FindConcentratAreaDataOrder()
        {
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
                foreach (var i in _stationList.stations)
                {
                    #region 增加集中地变化
                    if (!ConcentratAreaCache.StationCentralDistrictOrder.ContainsKey(i.Code.ToString()))
                    {
                        ConcentratAreaCache.StationCentralDistrictOrder.Add(i.Code.ToString(), new NetworkInfo()
                        {
                            Code = i.Code,
                            Name = i.Name,
                            Type = "CentrStation",
                        });
                    }
                    #endregion
                    #region 增加成员网点的集中地变化
                    if (!string.IsNullOrEmpty(i.SubDempartments))
                    {
                        List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(i.SubDempartments);
                        if (_subList != null && _subList.Count > 0)
                        {
                            foreach (var k in _subList)
                            {
                                if (!ConcentratAreaCache.StationCentralDistrictOrder.ContainsKey(k.Code.ToString()))
                                {
                                    ConcentratAreaCache.StationCentralDistrictOrder.Add(k.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = k.Code,
                                        Name = k.Name,
                                        Type = "subStation",
                                        ParentCode = i.Code
                                    });
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }


        public void FindAllAreaData()
        {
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
                foreach (var i in _stationList.stations)
                {
                    #region 增加集中地变化
                    if (!ConcentratAreaCache.StationCentralDistrictData.ContainsKey(i.Code.ToString()))
                    {
                        ConcentratAreaCache.StationCentralDistrictData.Add(i.Code.ToString(), new NetworkInfo()
                        {
                            Code = i.Code,
                            Name = i.Name,
                            Type = "CentrStation",
                        });
                    }
                    #endregion
                    #region 增加成员网点的集中地变化
                    if (!string.IsNullOrEmpty(i.SubDempartments))
                    {
                        List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(i.SubDempartments);
                        if (_subList != null && _subList.Count > 0)
                        {
                            foreach (var k in _subList)
                            {
                                if (!ConcentratAreaCache.StationCentralDistrictData.ContainsKey(k.Code.ToString()))
                                {
                                    ConcentratAreaCache.StationCentralDistrictData.Add(k.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = k.Code,
                                        Name = k.Name,
                                        Type = "subStation",
                                        ParentCode = i.Code
                                    });
                                }
                            }
                        }
                    }
                    #endregion
                    #region 增加权限标示的变化

                    foreach (var ii in EnumDescription.GetFieldTexts(typeof(AreaJurisdictionType)))
                    {
                        if (i.Permissions.Contains(ii.EnumValue.ToString()))
                        {
                            if (ii.EnumValue == (int)AreaJurisdictionType.order)
                            {
                                if (!ConcentratAreaCache.StationCentralDistrictDataAnalysis.ContainsKey(i.Code.ToString()))
                                {
                                    ConcentratAreaCache.StationCentralDistrictDataAnalysis.Add(i.Code.ToString(), new NetworkInfo()
                                    {
                                        Code = i.Code,
                                        Name = i.Name,
                                        Type = "CentrStation",
                                    });
                                }
                                #region 增加成员网点的集中地变化
                                if (!string.IsNullOrEmpty(i.SubDempartments))
                                {
                                    List<NetworkInfo> _subList = JsonConvert.DeserializeObject<List<NetworkInfo>>(i.SubDempartments);
                                    if (_subList != null && _subList.Count > 0)
                                    {
                                        foreach (var k in _subList)
                                        {
                                            if (!ConcentratAreaCache.StationCentralDistrictDataAnalysis.ContainsKey(k.Code.ToString()))
                                            {
                                                ConcentratAreaCache.StationCentralDistrictDataAnalysis.Add(k.Code.ToString(), new NetworkInfo()
                                                {
                                                    Code = k.Code,
                                                    Name = k.Name,
                                                    Type = "subStation",
                                                    ParentCode = i.Code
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
