/*
 * Serializable station data reply, the shape of GetStationDataInfoByStation JSON, wrapping
 * StationDataInfo rows.
 */
using System;
using System.Collections.Generic;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 网点资料
    /// </summary>
    [Serializable]
    public class StationDataAbnormalInfo
    {
        public List<StationDataInfo> StationDataInfos { get; set; }
    }
}
