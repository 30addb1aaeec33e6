/*
 * Holds one static, reassignable prompt shown for an unknown waybill.
 */
namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 界面提示
    /// </summary>
    public class UIText
    {
        public static string BILL_NOT_EXIST = "运单不存在，请录入新运单";
    }
}
