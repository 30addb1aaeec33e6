namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 网点分类编码
    /// </summary>
    public static class StationIdType
    {
        public const string SUB_BRANCH = "1";
        public const string BRANCH = "2";
        public const string FRANCHISEE = "3";
        public const string BRANCH_BANK = "5";
        public const string STORE = "O";
        public const string CENTRAL = "G";
    }
}
