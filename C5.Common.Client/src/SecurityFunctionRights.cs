/*
 * Holds permission and station codes as public static fields, which, unlike constants, any code
 * can reassign at runtime.
 */
namespace C5.Common.Client
{
    public class SecurityFunctionRights
    {
        //总网点
        public static string HeadStationCode = "FHQ";

        //淘宝--手动下单权限
        public static string TaoBaoManual = "bgsfw312006";

        //客户管理--客户档案维护--导出客户信息--手动下单
        public static string CustomerManual = "bgsfw212004";

        //客户管理--客户档案维护--导出客户信息
        public static string CustomerManager = "bgsfw312003";
    }
}
