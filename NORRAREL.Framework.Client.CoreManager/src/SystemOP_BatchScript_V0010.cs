/*
 * Adds an IsAlipay INTEGER column to OpRecordTaking; existing rows read the default 0 rather than
 * NULL.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion("SubSystemOP.db", "0.0.0.10")]
    public class SystemOP_BatchScript_V0010 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                return @"ALTER TABLE OpRecordTaking ADD COLUMN [IsAlipay] INTEGER default 0";
            }
        }
    }
}
