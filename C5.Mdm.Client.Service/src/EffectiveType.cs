namespace C5.Mdm.Client.Service
{
    public enum EffectiveType
    {
       /// <summary>
        /// 外时效类型
       /// </summary>
        Outter,
       /// <summary>
        /// 内时效类型
       /// </summary>
        Inner,
        /// <summary>
        /// 所有的时效类型
        /// </summary>
        All
    }
}
