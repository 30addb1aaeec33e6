/*
 * Creates the SortDeskConfig table in SubSystem.db, keyed by a text Id, holding per-organisation
 * configuration parameters and a bigint VersionNo.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion("SubSystem.db", "0.0.0.8")]
    public class System_BatchScript_V0008 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                // IF NOT EXISTS makes this a no-op when the table is already present, even if its
                // columns differ from these, so a later change of shape needs its own ALTER or
                // rebuild script. IsUsed and Status are text, so their values compare as strings.
                return @"CREATE TABLE IF NOT EXISTS [SortDeskConfig] ( 
                                                    [Id] text NOT NULL 
                                                    , [OrgCode] text NULL 
                                                    , [OrgName] text NULL 
                                                    , [ConfigParameter] text NULL 
                                                    , [ConfigType] text NULL 
                                                    , [IsUsed] text  NULL 
                                                    , [Status] text  NULL 
                                                    , [VersionNo] bigint  NULL 
                                                    , [OperCode] text  NULL 
                                                    , [OperName] text  NULL 
                                                    , [Creater] text  NULL  
                                               
                                                    , PRIMARY KEY ([Id]) 
                                                );";
            }
        }
    }
}
