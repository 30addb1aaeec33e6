/*
 * The same runner bound to SubSystem.db, selecting only the scripts tagged with that name.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    public class System_PatchScriptRunner : AbsPatchScriptRunner
    {
        public override string DbName
        {
            get { return "SubSystem.db"; }
        }
    }
}
