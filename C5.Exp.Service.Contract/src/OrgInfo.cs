namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 网点表（OrgDataService 与网点自动完成返回的行）的列名
    /// </summary>
    public class OrgInfo
    {
        /// <summary>网点编码</summary>
        public static string OrgCode = "ORGCODE";
        /// <summary>网点名称</summary>
        public static string OrgName = "ORGNAME";
    }
}
