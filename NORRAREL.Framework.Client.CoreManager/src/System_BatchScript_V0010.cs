using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 员工表增加字段
    /// </summary>
    [DbVersion("SubSystem.db", "0.0.0.10")]
    public class System_BatchScript_V0010 : BaseBatchScript
    {
        #region 获取补丁脚本信息

        /// <summary>
        /// 获取补丁脚本信息
        /// </summary>
        public override string PatchScript
        {
            // SQLite matches identifiers case-insensitively, so EMPLOYEE also reaches a table
            // named Employee; the column must not exist yet.
            get
            {
                //添加时添加版本号
                return @"ALTER TABLE EMPLOYEE ADD COLUMN [INSERVICE] text  NULL;";
            }
        }
        #endregion
    }
}
