/*
 * Rebuilds the BizSign table in SubSystemOP.db so that _uploadStatus is stored as an INTEGER, and
 * deletes rows whose status is '2' along the way. AbsPatchScriptRunner finds this class by
 * reflection through its DbVersion tag and runs the whole string as one command.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// The first argument must equal the runner's DbName exactly, or InitScripts never selects this
    /// script. The attribute itself is required, because InitScripts calls First() on it for every
    /// concrete IPatchScript.
    /// </summary>
    [DbVersion("SubSystemOP.db", "0.0.0.9")]
    public class SystemOP_BatchScript_V0009 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                // SQLite cannot change a column's type in place, so the table is rebuilt: create
                // BizSign_1, copy the rows, drop BizSign, then rename. The DELETE runs before the
                // copy, so those rows never reach the new table. The DROP must come before the
                // RENAME, or the old name would still be taken. CAST turns a stored status text
                // such as '1' into the integer 1. A duplicate _id among the old rows makes the
                // INSERT fail against the new PRIMARY KEY. The CREATE has no IF NOT EXISTS, so a
                // leftover BizSign_1 also stops the batch.
                return @"CREATE TABLE [BizSign_1](
                                                [_id] TEXT NOT NULL,
                                                [_uploadStatus] INTEGER NULL,
                                                [_uploadResult] TEXT,
                                                [_normal] INTEGER NULL,
                                                [_uploadTime] TEXT,
                                                [waybillNo] TEXT,
                                                [auxOpCode] TEXT,
                                                [contact] TEXT,
                                                [contactResult] TEXT,
                                                [contactTime] TEXT,
                                                [createOrgCode] TEXT,
                                                [createTerminal] TEXT,
                                                [createTime] TEXT,
                                                [createUserCode] TEXT,
                                                [deliveryTime] TEXT,
                                                [empCode] TEXT,
                                                [empName] TEXT,
                                                [opCode] TEXT,
                                                [opOrgType] TEXT,
                                                [orgCode] TEXT,
                                                [receiverSignoff] TEXT,
                                                [signoffTypeCode] TEXT,
                                                [deliveryFailReason] TEXT,
                                                [deliveryFailReasonCode] TEXT,
                                                PRIMARY KEY ([_id]));

                                    DELETE FROM BizSign where _uploadStatus = '2';
                                    
                                    INSERT INTO [BizSign_1]
                                                ([_id],[_uploadStatus],[_uploadResult],[_normal],[_uploadTime],[waybillNo],[auxOpCode],[contact],[contactResult],
                                      [contactTime],[createOrgCode],[createTerminal],[createTime],[createUserCode],[deliveryTime],[empCode],[empName],
                                      [opCode],[opOrgType],[orgCode],[receiverSignoff],[signoffTypeCode],[deliveryFailReason],[deliveryFailReasonCode]) 
                                    SELECT
                                                 [_id],CAST([_uploadStatus] as INTEGER),[_uploadResult],[_normal],[_uploadTime],[waybillNo],[auxOpCode],[contact],[contactResult],
                                      [contactTime],[createOrgCode],[createTerminal],[createTime],[createUserCode],[deliveryTime],[empCode],[empName],
                                      [opCode],[opOrgType],[orgCode],[receiverSignoff],[signoffTypeCode],[deliveryFailReason],[deliveryFailReasonCode]
                                    FROM [BizSign];
                                    
                                                  DROP TABLE [BizSign];
                                                  ALTER TABLE [BizSign_1] RENAME TO [BizSign];";
            }
        }

    }
}
