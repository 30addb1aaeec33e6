namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 接口返回状态
    /// </summary>
    public static class EnumResponseStatus
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const string Sucess = "200";
    }
}
