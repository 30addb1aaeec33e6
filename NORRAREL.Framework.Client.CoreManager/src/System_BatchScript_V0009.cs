using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 包牌规则表增加字段
    /// </summary>
    [DbVersion("SubSystem.db", "0.0.0.9")]
    public class System_BatchScript_V0009 : BaseBatchScript
    {
        #region 获取补丁脚本信息

        /// <summary>
        /// 获取补丁脚本信息
        /// </summary>
        public override string PatchScript
        {
            // BagRule must already exist and must not yet have PackageType, or the statement
            // fails.
            get
            {
                //添加时添加版本号
                return @"ALTER TABLE BagRule ADD COLUMN [PackageType] text NULL;";
            }
        }
        #endregion
    }
}
