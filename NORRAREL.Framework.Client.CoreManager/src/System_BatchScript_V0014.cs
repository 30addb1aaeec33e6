using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 创建始发卸车登记表
    /// </summary>
    [DbVersion("SubSystem.db", "0.0.0.14")]
    public class System_BatchScript_V0014 : BaseBatchScript
    {
        #region 获取补丁脚本信息
        /// <summary>
        /// 获取补丁脚本信息
        /// </summary>
        public override string PatchScript
        {
            // Without IF NOT EXISTS a second run fails. Id is the primary key, and VersionNo is
            // the only numeric column, stored as bigint.
            get
            {
                //添加时添加版本号
                return @"CREATE TABLE [FirstYardTakingInfo] ( 
  [Id] text NOT NULL 
, [CreateCode] text NULL 
, [CreateName] text NULL 
, [CreateOrgCode] text NULL 
, [CreateTime] text NULL 
, [FirstCode] text NULL 
, [FirstName] text NULL 
, [Floors] text NULL 
, [PackageName] text NULL 
, [UnpackOrgCode] text NULL 
, [UnpackOrgName] text NULL 
, [VersionNo] bigint NULL 
, CONSTRAINT [sqlite_autoindex_FirstYardTakingInfo_1] PRIMARY KEY ([Id]) 
);";
            }
        }
        #endregion
    }
}
