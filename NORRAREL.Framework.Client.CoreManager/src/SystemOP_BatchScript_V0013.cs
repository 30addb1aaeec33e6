/*
 * Adds a nullable SwitchFlag TEXT column to four operation-record tables in SubSystemOP.db;
 * existing rows get NULL.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion("SubSystemOP.db", "0.0.0.13")]
    public class SystemOP_BatchScript_V0013 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                // ADD COLUMN fails when the column already exists, so any table that already has
                // SwitchFlag stops the batch at that statement.
                return @"ALTER TABLE OpRecordTaking ADD COLUMN [SwitchFlag] TEXT;
                                                ALTER TABLE OpRecordBuildPackageDetailInfo ADD COLUMN [SwitchFlag] TEXT;
                                                ALTER TABLE OpRecordTakingAndUpTruck ADD COLUMN [SwitchFlag] TEXT;
                                                ALTER TABLE OpRecordTakingAndBuildPackage ADD COLUMN [SwitchFlag] TEXT;";
            }
        }
    }
}
