namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 网点编号的正则
    /// </summary>
    public static class NumzzArr
    {
        /// <summary>
        /// 县一级网点(六位数字编号)
        /// </summary>
        public const string county = @"^\d{6}$";
    }
}
