/*
 * Contract for setting up a named local database and checking whether setup has already been done.
 */
namespace NORRAREL.Framework.Core.Helpers
{
    /// <summary>
    /// 本地数据库初始化
    /// </summary>
    public interface IInitDataBase
    {
        string DbName { get; }

        void Init();

        void InitTables();

        bool IsInited();

        bool DropOpTalbes();
    }
}
