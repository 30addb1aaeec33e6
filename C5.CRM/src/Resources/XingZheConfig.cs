namespace C5.CRM.Resources
{
    /// <summary>
    /// 行者渠道配置
    /// </summary>
    public static class XingZheConfig
    {
        /// <summary>
        /// 问题件小类推送行者的标记（SmallIssueType.smallPush）
        /// </summary>
        public const string SMALLPUSH = "1";
    }
}
