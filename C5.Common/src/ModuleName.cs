namespace C5.Common
{
    /// <summary>
    /// 系统模块名称
    /// </summary>
   public class ModuleName
    {
       /// <summary>
       /// CRM
       /// </summary>
       public static string CRM = "CRM";

    }
}
