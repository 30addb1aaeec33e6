/*
 * A plain set of string properties with no logic or validation, marked [Serializable] so that
 * serializers honouring the attribute, such as BinaryFormatter, write out every property's backing
 * field.
 */
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    public class OverRangeReportInfo
    {
        // Properties

        public string DestAmt { get; set; }

        public string DestContent { get; set; }

        public string DestWeight { get; set; }

        public string EmpCode { get; set; }

        public string orgCode { get; set; }

        public string ReceiverAddr { get; set; }

        /// <summary>
        /// Receiver location is held as code and name pairs for province, city and town, and
        /// nothing here keeps each code matching its name.
        /// </summary>
        public string ReceiverCityCode { get; set; }

        public string ReceiverCityName { get; set; }

        public string ReceiverProvCode { get; set; }

        public string ReceiverProvName { get; set; }

        public string ReceiverTownCode { get; set; }

        public string ReceiverTownName { get; set; }

        public string SourceType { get; set; }

        public string UzPoint { get; set; }

        public string UzPointId { get; set; }

        public string VenderCode { get; set; }

        public string WaybillNo { get; set; }
    }
}
