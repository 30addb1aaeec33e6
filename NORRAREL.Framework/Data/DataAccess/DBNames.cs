namespace NORRAREL.Framework.Data.DataAccess
{
    /// <summary>
    /// 数据库中约定的列名
    /// </summary>
    public static class DBNames
    {
        /// <summary>版本号列：保存数据集时由 VersionNoHelper 填写</summary>
        public const string VersionNoColName = "VERSIONNO";
    }
}
