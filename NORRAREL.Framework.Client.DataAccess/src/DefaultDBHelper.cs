namespace NORRAREL.Framework.Client.DataAccess
{
    /// <summary>
    /// 默认数据库访问帮助类
    /// </summary>
    public partial class DefaultDBHelper : IDbHelper
    {
    }
}
