namespace NORRAREL.Framework.Client.CoreDomain
{
    /// <summary>
    /// 快递 Web API 的返回码（BasicDataResponse.RetVal）
    /// </summary>
    public enum RetVal
    {
        /// <summary>失败</summary>
        FAIL = 0,
        /// <summary>成功</summary>
        SUCCESS = 1,
        /// <summary>数据非本站，重试</summary>
        RETRY = 2,
        /// <summary>运单已在其他网点录入</summary>
        WAYBILL_IN_ANOTHER_STATION = 3,
        /// <summary>运单在其它地方受理，不允许揽收</summary>
        WAYBILL_NO_TEMPORARY_DATA_NOT_ALLOWED_TAKING = 4
    }
}
