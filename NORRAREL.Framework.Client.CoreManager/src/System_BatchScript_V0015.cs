using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 始发卸车登记表增加字段
    /// </summary>
    [DbVersion("SubSystem.db", "0.0.0.15")]
    public class System_BatchScript_V0015 : BaseBatchScript
    {
        #region 获取补丁脚本信息
        /// <summary>
        /// 获取补丁脚本信息
        /// </summary>
        public override string PatchScript
        {
            get
            {
                //添加时添加版本号
                return @"ALTER TABLE [FirstYardTakingInfo] ADD COLUMN [Status] TEXT NULL;";
            }
        }
        #endregion
    }
}
