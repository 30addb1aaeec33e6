/*
 * Column names for the post-pay and collection rights, held as static strings that callers read by
 * field.
 */
namespace NORRAREL.SecurityCenter.Configuration
{
    /// <summary>
    /// 网点表中到付、代收权限的列名
    /// </summary>
    public class SysOrgInfo
    {
        public static string C_IS_CAN_POST_PAY = "CanPostPay";
        public static string C_IS_CAN_COLLECTION = "CanCollection";
    }
}
