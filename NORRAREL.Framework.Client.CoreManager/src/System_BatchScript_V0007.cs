namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion("SubSystem.db", "0.0.0.7")]
    public class System_BatchScript_V0007 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                return @"ALTER TABLE MonitorCamera ADD COLUMN [CameraType] text NULL;";
            }
        }
    }
}
