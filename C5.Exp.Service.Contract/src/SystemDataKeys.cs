namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 系统参数名（SystemData）
    /// </summary>
    public class SystemDataKeys
    {
        /// <summary>是否开启选取运单录入</summary>
        public static string SysAutoInWarehouse = "SysAutoInWarehouse";
    }
}
