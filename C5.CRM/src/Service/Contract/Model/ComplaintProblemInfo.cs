/*
 * Serializable complaint record returned by FindHistoryTrajectory, holding its id, the
 * complained-about station code and its complaint stations.
 */
using System;
using System.Collections.Generic;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 投诉问题
    /// </summary>
    [Serializable]
    public class ComplaintProblemInfo
    {
        public string Id { get; set; }

        public string BeComplaintStationCode { get; set; }

        public List<ComplaintStationInfo> ComplaintStations { get; set; }
    }
}
