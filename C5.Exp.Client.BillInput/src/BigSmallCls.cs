/*
 * Number prefixes of the waybill classes that the entry form treats apart.
 */
namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 运单号前缀
    /// </summary>
    public class BigSmallCls
    {
        /// <summary>代收运单</summary>
        public static string DB = "DB";
    }
}
