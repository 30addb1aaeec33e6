/*
 * The kind of electronic scale that DigitBalance and ElecBalanceSettings name; ElectrictWeightHelper
 * reads dynamic weighing from the TDI (Tian He) kind.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 电子秤类型
    /// </summary>
    public enum DigitBalanceType
    {
        /// <summary>连续发送（旧）</summary>
        CONTINUOUS_OLD = 0,
        /// <summary>天和动态称重</summary>
        TDI_TIAN_HE_DYNAMIC = 1
    }
}
