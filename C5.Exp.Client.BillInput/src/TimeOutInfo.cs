/*
 * One row of the waybill entry timeout table (CrmBaseDataService.FindWaybillInputTimeOut) as
 * TimeOutInputDao hands it on: the rule code and its limit in days.
 */
namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 运单录入时效
    /// </summary>
    public class TimeOutInfo
    {
        string def;
        string timeOutDays;
        /// <summary>
        /// 规则代码
        /// </summary>
        public string Def { get { return def; } set { def = value; } }
        /// <summary>
        /// 时效天数
        /// </summary>
        public string TimeOutDays { get { return timeOutDays; } set { timeOutDays = value; } }
    }
}
