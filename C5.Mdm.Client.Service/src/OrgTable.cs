namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 网点表（OrgDataService 返回的行）的列名
    /// </summary>
    public static class OrgTable
    {
        /// <summary>
        /// 网点类型
        /// </summary>
        public const string FIELD_ORGTYPE = "STATION_TYPE_ID";

        /// <summary>
        /// 网点编码
        /// </summary>
        public const string FIELD_ORGCODE = "ORGCODE";
    }
}
