using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 数据版本表增加字段
    /// </summary>
    [DbVersion("SubSystem.db", "0.0.0.2")]
    public class System_BatchScript_V0001 : BaseBatchScript
    {
        #region 获取补丁脚本信息

        /// <summary>
        /// 获取补丁脚本信息
        /// </summary>
        public override string PatchScript
        {
            // Uses three separate ALTER statements because SQLite adds one column per ALTER TABLE;
            // a rerun fails on the first column that already exists.
            get
            {
                //添加时添加版本号
                return @"ALTER TABLE DATAVERSION ADD COLUMN [BASICDATATYPENAME] NVARCHAR(50);
                                                ALTER TABLE DATAVERSION ADD COLUMN [TOTLE] BIGINT NULL;
                                                ALTER TABLE DATAVERSION ADD COLUMN [DOWNLOADTIME] TEXT NULL ;";
            }
        }
        #endregion
    }
}
