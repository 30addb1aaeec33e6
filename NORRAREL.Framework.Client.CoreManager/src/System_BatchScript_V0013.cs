using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 创建箱件配载目的地大宗格口表
    /// </summary>
    [DbVersion("SubSystem.db", "0.0.0.13")]
    public class System_BatchScript_V0013 : BaseBatchScript
    {
        #region 获取补丁脚本信息

        /// <summary>
        /// 获取补丁脚本信息
        /// </summary>
        public override string PatchScript
        {
            // Without IF NOT EXISTS this fails when the table already exists; Id is the primary
            // key, so each Id can appear only once.
            get
            {
                //添加时添加版本号
                return @"CREATE TABLE [OrgBuildGreenPackageInfo](
  [Id] TEXT NOT NULL, 
  [DesOrgCode] TEXT, 
  [DesOrgName] TEXT, 
  [CreateTime] TEXT, 
  [VersionNo] BIGINT, 
  [IsDel] TEXT, CONSTRAINT [sqlite_autoindex_OrgBuildGreenPackageInfo_1] PRIMARY KEY ([Id]));";
            }
        }
        #endregion
    }
}
