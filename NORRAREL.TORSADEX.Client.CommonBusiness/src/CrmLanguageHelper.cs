/*
 * Defines six bracketed placeholder tokens as public string constants. The class does no
 * replacement itself, so any code that matches these tokens has to use the exact strings, brackets
 * included.
 */
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 常用语中的关键字，录入时替换为当前的值
    /// </summary>
    public static class CrmLanguageHelper
    {
        public const string OftenLangua_DATE = "[日期]";

        public const string OftenLangua_TIME = "[时间]";

        public const string OftenLangua_EMPID = "[工号]";

        public const string OftenLangua_EMPNAME = "[姓名]";

        public const string OftenLangua_ORGCODE = "[网点编码]";

        public const string OftenLangua_ORGNAME = "[网点名称]";
    }
}
