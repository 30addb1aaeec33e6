/*
 * Holds the header texts of the columns that describe up to five consigned items in the
 * international waybill import template, seven columns per item and 35 in all. Each field's value
 * is the same text as its field name, so code can refer to a header by field instead of repeating
 * the literal.
 */
namespace C5.Exp.Service.Contract.DataStructs
{
    /// <summary>
    /// 国际运单导入模板中寄托物品的列名
    /// </summary>
    public class ExpImportInputExcel
    {
        /// <summary>
        /// Items run from 1 to 5, each with the same seven suffixes in the same order. The fields
        /// are static but neither readonly nor const, so any code can reassign one and every later
        /// reader sees the new header text.
        /// </summary>
        public static string 寄托物品1名称 = "寄托物品1名称";
        public static string 寄托物品1单位 = "寄托物品1单位";
        public static string 寄托物品1材质 = "寄托物品1材质";
        public static string 寄托物品1价值 = "寄托物品1价值";
        public static string 寄托物品1数量名称 = "寄托物品1数量名称";
        public static string 寄托物品1来源地 = "寄托物品1来源地";
        public static string 寄托物品1用途 = "寄托物品1用途";
        public static string 寄托物品2名称 = "寄托物品2名称";
        public static string 寄托物品2单位 = "寄托物品2单位";
        public static string 寄托物品2材质 = "寄托物品2材质";
        public static string 寄托物品2价值 = "寄托物品2价值";
        public static string 寄托物品2数量名称 = "寄托物品2数量名称";
        public static string 寄托物品2来源地 = "寄托物品2来源地";
        public static string 寄托物品2用途 = "寄托物品2用途";
        public static string 寄托物品3名称 = "寄托物品3名称";
        public static string 寄托物品3单位 = "寄托物品3单位";
        public static string 寄托物品3材质 = "寄托物品3材质";
        public static string 寄托物品3价值 = "寄托物品3价值";
        public static string 寄托物品3数量名称 = "寄托物品3数量名称";
        public static string 寄托物品3来源地 = "寄托物品3来源地";
        public static string 寄托物品3用途 = "寄托物品3用途";
        public static string 寄托物品4名称 = "寄托物品4名称";
        public static string 寄托物品4单位 = "寄托物品4单位";
        public static string 寄托物品4材质 = "寄托物品4材质";
        public static string 寄托物品4价值 = "寄托物品4价值";
        public static string 寄托物品4数量名称 = "寄托物品4数量名称";
        public static string 寄托物品4来源地 = "寄托物品4来源地";
        public static string 寄托物品4用途 = "寄托物品4用途";
        public static string 寄托物品5名称 = "寄托物品5名称";
        public static string 寄托物品5单位 = "寄托物品5单位";
        public static string 寄托物品5材质 = "寄托物品5材质";
        public static string 寄托物品5价值 = "寄托物品5价值";
        public static string 寄托物品5数量名称 = "寄托物品5数量名称";
        public static string 寄托物品5来源地 = "寄托物品5来源地";
        public static string 寄托物品5用途 = "寄托物品5用途";
    }
}
