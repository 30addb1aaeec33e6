/*
 * Rebuilds OpRecordTakingAndUpTruck in SubSystemOP.db so that InputWeight and WeighWeight are
 * stored as doubles, carrying every existing row across. The work is a single SQL batch, which the
 * runner executes when the stored version is lower than this script's.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion("SubSystemOP.db", "0.0.0.3")]
    public class SystemOP_BatchScript_V0003 : BaseBatchScript
    {

        public override string PatchScript
        {
            get
            {
                // SQLite cannot retype a column in place, so the batch creates
                // AddOpRecordTakingAndUpTruck, copies the rows, drops the old table and renames
                // the new one to take its name. The rename must follow the drop, or the name would
                // clash. The column list is in upper case, which works because SQLite identifiers
                // are case-insensitive. CAST(... AS DOUBLE) gives the weights REAL affinity, so a
                // stored '1.5' becomes 1.5 and text with no numeric prefix becomes 0.0. The CREATE
                // has no IF NOT EXISTS, so a leftover AddOpRecordTakingAndUpTruck fails the batch
                // at its first statement. A duplicate Id among the old rows fails the INSERT
                // against the new primary key.
                return @"CREATE TABLE [AddOpRecordTakingAndUpTruck] ( 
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
                                                , [InputWeight] double NULL 
                                                , [LineNo] text NULL 
                                                , [NextOrgCode] text NULL 
                                                , [NextOrgName] text NULL 
                                                , [OpCode] text NULL 
                                                , [WaybillNo] text NULL 
                                                , [WeighWeight] double NULL 
                                                , [DesOrgName] text NULL 
                                                , [CreateTerminal] text NULL
                                                , [UploadResult] text NULL 
                                                , [UploadStatus] int NULL 
                                                , [UploadTime] text NULL 
                                                , [IsHaveService] text NULL
                                                , CONSTRAINT [sqlite_autoindex_OpRecordTakingAndUpTruck_1] PRIMARY KEY ([Id])
                                                );
                                                INSERT INTO [AddOpRecordTakingAndUpTruck]
                                                    (ID,AUXOPCODE,CONTAINERNO,CREATEORGCODE,CREATETIME,CREATEUSERCODE,CREATEUSERNAME,CUSTOMERCODE,CUSTOMERNAME,DESORGCODE,EMPCODE,EMPNAME,
                                                    FREQUENCYNO,INPUTWEIGHT,LINENO,NEXTORGCODE,NEXTORGNAME,OPCODE,WAYBILLNO,WEIGHWEIGHT,DESORGNAME,CREATETERMINAL,UPLOADRESULT,UPLOADSTATUS,UPLOADTIME,ISHAVESERVICE) 
                                                SELECT
                                                    ID,AUXOPCODE,CONTAINERNO,CREATEORGCODE,CREATETIME,CREATEUSERCODE,CREATEUSERNAME,CUSTOMERCODE,CUSTOMERNAME,DESORGCODE,EMPCODE,EMPNAME,
                                                    FREQUENCYNO,CAST(INPUTWEIGHT AS DOUBLE),LINENO,NEXTORGCODE,NEXTORGNAME,OPCODE,WAYBILLNO,CAST(WEIGHWEIGHT AS DOUBLE),DESORGNAME,CREATETERMINAL,UPLOADRESULT,UPLOADSTATUS,UPLOADTIME,ISHAVESERVICE 
                                                FROM [OpRecordTakingAndUpTruck];
                                                DROP TABLE [OpRecordTakingAndUpTruck];
                                                ALTER TABLE [AddOpRecordTakingAndUpTruck] RENAME TO [OpRecordTakingAndUpTruck];";
            }
        }
    }
}
