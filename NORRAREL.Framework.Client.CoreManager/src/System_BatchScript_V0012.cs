using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 创建供应商分拣参数下载表
    /// </summary>
    [DbVersion("SubSystem.db", "0.0.0.12")]
    public class System_BatchScript_V0012 : BaseBatchScript
    {
        #region 获取补丁脚本信息

        /// <summary>
        /// 获取补丁脚本信息
        /// </summary>
        public override string PatchScript
        {
            // IF NOT EXISTS lets the script run again without error. The table has no primary key
            // and Id is nullable, so it accepts duplicate and null Ids, and every column is stored
            // as text, including ModifyTime.
            get
            {
                //添加时添加版本号
                return @"CREATE TABLE IF NOT EXISTS [StationParameter] ( 
                                                    [Id] text NULL 
                                                    , [AuditResult] text NULL 
                                                    , [DeviceNo] text NULL 
                                                    , [ModifyTime] text NULL 
                                                    , [SupplierStationCode] text NULL 
                                                    , [SupplierStationName] text NULL 
                                                    , [SupplierStatus] text  NULL 
                                                    , [SupplierType] text  NULL 
                                                );";
            }
        }
        #endregion
    }
}
