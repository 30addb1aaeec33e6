/*
 * Adds a nullable text Status column to the OrgBusinessRule table in SubSystem.db; existing rows
 * read NULL.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion("SubSystem.db", "0.0.0.6")]
    public class System_BatchScript_V0006 : BaseBatchScript
    {

        public override string PatchScript
        {
            get
            {
                return @"ALTER TABLE OrgBusinessRule ADD COLUMN [Status] text NULL;";
            }
        }
    }
}
