namespace C5.Mdm.Client.Service.AutoCompleteData
{
    /// <summary>
    /// 自动完成数据（省、市、区）的列名
    /// </summary>
    public static class MdmAutoCompleteConst
    {
        /// <summary>
        /// 地区名称
        /// </summary>
        public const string AreaDataAreaName = "NAME";

        /// <summary>
        /// 地区编码
        /// </summary>
        public const string AreaDataAreaCode = "CODE";

        /// <summary>
        /// 作为下级地区上级编码（PCODE）的编码
        /// </summary>
        public const string AreaDataParentCode = "CODE";
    }
}
