namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 网点表中到付、代收权限的列名
    /// </summary>
    public class FComo
    {
        /// <summary>是否可到付（IsCanPostPay）</summary>
        public static string FCanPostPay = "CanPostPay";
        /// <summary>是否可代收（IsCanCollection）</summary>
        public static string FCanCollection = "CanCollection";
    }
}
