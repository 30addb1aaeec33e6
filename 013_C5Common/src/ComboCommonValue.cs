namespace C5.Common
{
    /// <summary>
    /// Combo公共常量
    /// </summary>
    public class ComboCommonValue
    {
        /// <summary>
        /// Combo中-1代表全部的Key
        /// </summary>
        public static int ComboAllKey = -1;

        /// <summary>
        /// Combo中代表全部的展示值
        /// </summary>
        public static string ComboAllValue = "全部";
    }
}
