/*
 * Supplies shared combo-box values: the key -1, paired with the display text meaning all entries,
 * plus column header captions.
 */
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

        /// <summary>
        /// 下拉列标题：名称、城市、区县、描述、内容
        /// </summary>
        public static string ComboColumnCaption = "名称";
        /// <summary>
        /// Header captions for secondary columns. Like the other fields, these are static and not
        /// readonly, so any assignment changes them for every later reader.
        /// </summary>
        public static string ComboColumnPostCaption = "城市";
        public static string TownComboPostCaption = "区县";
        public static string ComboColumnDescriptionCaption = "描述";
        public static string ComboColumnExpressCaption = "内容";
    }
}
