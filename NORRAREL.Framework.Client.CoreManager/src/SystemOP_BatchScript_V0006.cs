namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion(DbNames.SubSystemOP, "0.0.0.6")]
    public class SystemOP_BatchScript_V0006 : BaseBatchScript
    {
        public override string PatchScript
        {
            // Type names mix case (TEXT, Text), which SQLite treats alike; the status and flag
            // columns are integers and Weight is REAL, so these compare numerically. Id is the
            // primary key with binary collation, meaning a byte-wise, case-sensitive match.
            get
            {
                // index_takingandpackage_2 serves queries filtered by CreateOrgCode, optionally
                // narrowed or ordered by CreateTime; Index_takingandpackage_1 does the same for
                // UploadStatus, then ContainerNo. A query on CreateTime or ContainerNo alone
                // cannot use them, since SQLite uses a composite index starting from its leading
                // column.
                return @"CREATE TABLE [OpRecordTakingAndBuildPackage](
                                                             [Id] TEXT NOT NULL, 
                                                             [UploadStatus] INTEGER NULL, 
                                                             [UploadResult] TEXT, 
                                                             [UploadTime] TEXT NULL, 
                                                             [CreateOrgCode] TEXT, 
                                                             [CreateTerminal] TEXT, 
                                                             [CreateTime] TEXT NULL, 
                                                             [CreateUserCode] TEXT, 
                                                             [CreateUserName] TEXT, 
                                                             [CustomerCode] Text,
                                                             [CustomerName] Text,
                                                             [DesSrcOrg] Text,
                                                             [EmpCode] Text,
                                                             [EmpName] Text,
                                                             [CardNoChangeFlag] INTEGER NULL, 
                                                             [OpOrgType] TEXT, 
                                                             [OpCode] TEXT, 
                                                             [AuxOpCode] TEXT, 
                                                             [WaybillNo] TEXT,
                                                             [ContainerNo] TEXT, 
                                                             [Weight] REAL NULL, 
                                                             [DestOrgCode] TEXT, 
                                                             [DestOrgName] TEXT, 
                                                             [NextOrgCode] TEXT, 
                                                             [GreenPkgCardNo] TEXT, 
                                                             [OnlyPkgFlag] INTEGER NULL, 
                                                             PRIMARY KEY([Id] COLLATE [BINARY] ASC));

                                                 CREATE INDEX [index_takingandpackage_2]
                                                 ON [OpRecordTakingAndBuildPackage](
                                                   [CreateOrgCode], 
                                                   [CreateTime]);
                                                           
                                                 CREATE INDEX [Index_takingandpackage_1]
                                                 ON [OpRecordTakingAndBuildPackage](
                                                   [UploadStatus], 
                                                   [ContainerNo]);";
            }
        }
    }
}
