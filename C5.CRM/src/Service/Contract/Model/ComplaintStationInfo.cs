/*
 * Serializable station entry held in ComplaintProblemInfo.ComplaintStations, with its own id, a
 * ComplaintId, complaint and liability station codes, and a type.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 投诉网点
    /// </summary>
    [Serializable]
    public class ComplaintStationInfo
    {
        public string Id { get; set; }

        public string ComplaintId { get; set; }

        public string ComplaintStationCode { get; set; }

        public string LiablityStationCode { get; set; }

        public string StationType { get; set; }
    }
}
