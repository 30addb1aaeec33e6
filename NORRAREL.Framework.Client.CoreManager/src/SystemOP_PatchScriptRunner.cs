/*
 * Runs the upgrade scripts tagged for SubSystemOP.db against that file.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    public class SystemOP_PatchScriptRunner : AbsPatchScriptRunner
    {
        public override string DbName
        {
            get { return "SubSystemOP.db"; }
        }
    }
}
