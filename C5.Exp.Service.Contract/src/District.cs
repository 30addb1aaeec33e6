namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 行政区域表（DistrictService 返回的行）的列名
    /// </summary>
    public class District
    {
        /// <summary>中文名称</summary>
        public static string ChineseName = "Name";
        /// <summary>区域编码</summary>
        public static string SubId = "Code";
        /// <summary>上级编码（区县的市，市的省）</summary>
        public static string ParentId = "ParentCode1";
        /// <summary>所属省编码</summary>
        public static string ParentProvCode = "ParentCode1";
    }
}
