using NORRAREL.Framework.Utility;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 是否含有增值服务
    /// </summary>
    public enum IsContainsIncrementService
    {
        /// <summary>
        /// 含有增值服务
        /// </summary>
          [EnumDescription("含有增值服务")]
        ContainsIncrementService = 1,

        /// <summary>
        /// 不含有增值服务
        /// </summary>
          [EnumDescription("不含有增值服务")]
          NoContainsIncrementService = 0,
    }
}
