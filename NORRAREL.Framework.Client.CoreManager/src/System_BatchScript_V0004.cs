/*
 * Creates the MonitorCamera table in SubSystem.db, keyed by CameraId, holding each camera's
 * address, login, X and Y values, organisation and a bigint VersionNo.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion("SubSystem.db", "0.0.0.4")]
    public class System_BatchScript_V0004 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                return @"CREATE TABLE IF NOT EXISTS [MonitorCamera] ( 
                                                     [CameraId] text NOT NULL 
                                                    , [Ip] text NULL 
                                                    , [Port] text NULL 
                                                    , [UserName] text NULL 
                                                    , [Password] text NULL 
                                                    , [X] text  NULL 
                                                    , [Y] text NULL 
                                                    , [OrgCode] text NULL 
                                                    , [VersionNo] bigint NULL 
                                                    , [Status] text  NULL 
                                                    , [CameraCode] text  NULL 
                                                    , [TunnelOrder] text  NULL 
                                                    , [CameraOrgName] text  NULL 
                                                    , CONSTRAINT [sqlite_autoindex_MonitorCamera_1] PRIMARY KEY ([CameraId]) 
                                                );";
            }
        }
    }
}
