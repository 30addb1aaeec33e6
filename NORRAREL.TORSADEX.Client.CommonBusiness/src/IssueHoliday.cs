/*
 * Wraps a JSON reply whose data object carries an integer isHoliday. If data is absent, it stays
 * null. If isHoliday is absent, it stays 0.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    public class IssueHoliday
    {
        [JsonProperty("data")]
        public IssueHolidayInfo data
        {
            get;
            set;
        }
    }

    public class IssueHolidayInfo
    {
        [JsonProperty("isHoliday")]
        public int isHoliday
        {
            get;
            set;
        }
    }

}
