namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public enum CustomerSelectType
    {
        /// <summary>
        /// 地址
        /// </summary>
        Address,
        /// <summary>
        /// 电话
        /// </summary>
        Phone,
        /// <summary>
        /// 编码
        /// </summary>
        Id
    }
}
