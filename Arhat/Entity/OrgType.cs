namespace Arhat.Entity
{
    /// <summary>
    /// 机构类型
    /// </summary>
    public enum OrgType
    {
        /// <summary>
        /// 总部
        /// </summary>
        HEADQUARTER
    }
}
