/*
 * Creates the Camera device table in SubSystem.db, keyed by a text Id, with organisation, device
 * and supplier columns and a bigint VersionNo.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion("SubSystem.db", "0.0.0.3")]
    public class System_BatchScript_V0003 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                // IF NOT EXISTS makes this a no-op when Camera already exists, so a database that
                // already has the table keeps its columns as they are.
                return @"CREATE TABLE IF NOT EXISTS [Camera] ( 
                                                    [Id] text NOT NULL 
                                                    , [OrgCode] text NULL 
                                                    , [OrgName] text NULL 
                                                    , [deviceType] text NULL 
                                                    , [deviceName] text NULL 
                                                    , [deviceNo] text  NULL 
                                                    , [supplierName] text  NULL 
                                                    , [status] text  NULL 
                                                    , [VersionNo] bigint  NULL 
                                                    , CONSTRAINT [sqlite_autoindex_Camera_1] PRIMARY KEY ([Id]) 
                                                );";
            }
        }
    }
}
