namespace C5.CRM.Client.Config
{
    /// <summary>
    /// CRM 配置项的键
    /// </summary>
    public static class CRMConstant
    {
        /// <summary>
        /// 本站配置的合同号
        /// </summary>
        public const string ContractCode = "ContractCode";
    }
}
