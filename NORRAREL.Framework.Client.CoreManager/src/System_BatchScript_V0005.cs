using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 创建运单超重阀值表
    /// </summary>
    [DbVersion("SubSystem.db", "0.0.0.5")]
    public class System_BatchScript_V0005 : BaseBatchScript
    {
        #region 获取补丁脚本信息

        /// <summary>
        /// 获取补丁脚本信息
        /// </summary>
        public override string PatchScript
        {
            // IF NOT EXISTS makes a rerun a no-op. Unlike the record tables, CreateTime and
            // ModeifyTime here are bigint columns, so they hold numbers rather than date text.
            get
            {
                //添加时添加版本号
                return @"CREATE TABLE IF NOT EXISTS [OrgWeight] (
  [Id] text NOT NULL
, [OrgCode] text NULL
, [OrgName] text NULL
, [InputMaxWeight] double NULL
, [PackageWeight] double NULL
, [CreateTime] bigint NULL
, [CreateUserCode] text NULL
, [CreateUserName] text NULL
, [ModeifyTime] bigint NULL
, [ModeifyUserCode] text NULL
, [ModeifyUserName] text NULL
, [Status] text NULL
, [VersionNo] bigint NULL
, CONSTRAINT [sqlite_autoindex_OrgWeight_1] PRIMARY KEY ([Id])
);";
            }
        }
        #endregion
    }
}
