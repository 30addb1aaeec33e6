/*
 * The database patch scripts and their runners. InitDbScriptTask runs every runner of this
 * assembly; a runner runs the scripts of its database that are newer than the stored version.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 数据库补丁脚本
    /// </summary>
    public interface IPatchScript
    {
        ScriptVersion Version { get; }

        string DbName { get; }

        string PatchScript { get; }
    }

    /// <summary>
    /// 数据库补丁执行器
    /// </summary>
    public interface IDataBasePatchScriptRunner
    {
        void ExcutePatchScript();
    }

}
