namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 派件是否成功推送gis
    /// </summary>
    public enum IsPostGisSuccessType
    {
        /// <summary>
        /// 没有推送给gis
        /// </summary>
        NotPostGis = 0,

        /// <summary>
        /// 推送成功
        /// </summary>
        Yes = 1,
        
        /// <summary>
        /// 推送失败
        /// </summary>
        No = 2
    }
}
