using NORRAREL.Framework.Utility;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 录单数据来源
    /// </summary>
    public enum SetDataSources
    {
        /// <summary>
        /// 国内录单数据
        /// </summary>
        [EnumDescription("国内录单数据")]
        SetChinaDataSources = 1,
        /// <summary>
        /// 海外录单数据
        /// </summary>
        [EnumDescription("海外录单数据")]
        SetForeignDataSources = 2,

         /// <summary>
        /// 快运录单数据
        /// </summary>
        [EnumDescription("快运录单数据")]
        FastExpressDataSources = 3
    }
}
