namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion(DbNames.SubSystemOP, "0.0.0.8")]
    public class SystemOP_BatchScript_V0008 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                return @"ALTER TABLE OpRecordTakingAndUpTruck ADD COLUMN [ExtraVehicleFlag] TEXT;";
            }
        }
    }
}
