namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 新建揽件-&gt;上车表
    /// </summary>
    [DbVersion(DbNames.SubSystemOP, "0.0.0.2")]
    public sealed class SystemOP_BatchScript_V0002 : BaseBatchScript
    {
        /// <summary>
        /// IF NOT EXISTS makes the statement a no-op on a database that already has the table, so
        /// running it again does not fail; an existing table keeps its current columns and is not
        /// changed to match.
        /// </summary>
        public override string PatchScript
        {
            get
            {
                return @"CREATE TABLE IF NOT EXISTS [OpRecordTakingAndUpTruck] ( 
                                                  [Id] text NOT NULL 
                                                , [AuxOpCode] text NULL  
                                                , [ContainerNo] text NULL 
                                                , [CreateOrgCode] text NULL 
                                                , [CreateTime] text NULL 
                                                , [CreateUserCode] text NULL 
                                                , [CreateUserName] text NULL 
                                                , [CustomerCode] text NULL 
                                                , [CustomerName] text NULL 
                                                , [DesOrgCode] text NULL 
                                                , [EmpCode] text NULL 
                                                , [EmpName] text NULL 
                                                , [FrequencyNo] text NULL 
                                                , [InputWeight] text NULL 
                                                , [LineNo] text NULL 
                                                , [NextOrgCode] text NULL 
                                                , [NextOrgName] text NULL 
                                                , [OpCode] text NULL 
                                                , [WaybillNo] text NULL 
                                                , [WeighWeight] text NULL 
                                                , [DesOrgName] text NULL 
                                                , [CreateTerminal] text NULL
                                                , [UploadResult] text NULL 
                                                , [UploadStatus] int NULL 
                                                , [UploadTime] text NULL 
                                                , [IsHaveService] text NULL
                                                , CONSTRAINT [sqlite_autoindex_OpRecordTakingAndUpTruck_1] PRIMARY KEY ([Id])
                                                );";
            }
        }
    }
}
