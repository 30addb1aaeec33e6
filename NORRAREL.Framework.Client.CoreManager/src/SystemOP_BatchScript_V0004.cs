namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 封车表添加铅封号、封条绑定状态、拆封密封原因
    /// </summary>
    [DbVersion(DbNames.SubSystemOP, "0.0.0.4")]
    public class SystemOP_BatchScript_V0004 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                // Each ADD COLUMN fails if that column already exists, so a database that already
                // has any of them raises an error at that statement.
                return @"ALTER TABLE [OpDepartCar] ADD COLUMN [midGateSealNo] TEXT;
                                                ALTER TABLE [OpDepartCar] ADD COLUMN [backGateSealNo] TEXT;
                                                ALTER TABLE [OpDepartCar] ADD COLUMN [sealStatus] TEXT;
                                                ALTER TABLE [OpDepartCar] ADD COLUMN [sealBreakReason] TEXT;";
            }
        }
    }
}
