using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 监控摄像头信息表增加字段
    /// </summary>
    [DbVersion("SubSystem.db", "0.0.0.11")]
    public class System_BatchScript_V0011 : BaseBatchScript
    {
        #region 获取补丁脚本信息

        /// <summary>
        /// 获取补丁脚本信息
        /// </summary>
        public override string PatchScript
        {
            // MonitorCamera must already exist and must lack IsDel, since ADD COLUMN has no IF NOT
            // EXISTS form.
            get
            {
                //添加时添加版本号
                return @"ALTER TABLE MonitorCamera ADD COLUMN [IsDel] text NULL;";
            }
        }
        #endregion
    }
}
