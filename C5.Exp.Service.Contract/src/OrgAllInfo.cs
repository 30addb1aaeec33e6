namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 全部网点表的列名
    /// </summary>
    public class OrgAllInfo
    {
        /// <summary>上级网点</summary>
        public static string ParentId = "PARENT_CODE";
    }
}
