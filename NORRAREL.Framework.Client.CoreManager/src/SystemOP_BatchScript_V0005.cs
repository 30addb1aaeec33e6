namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 区块表添加绿色卡号与卡号是否变更绿色卡号字段（部分系统可能曾经经过了这些字段，因为如果没有这个会报错，全部加上）
    /// </summary>
    [DbVersion(DbNames.SubSystemOP, "0.0.0.5")]
    public class SystemOP_BatchScript_V0005 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                return @"ALTER TABLE OpRecordBuildPackageDetailInfo ADD COLUMN [GreenPkgCardNo] TEXT;
                                                ALTER TABLE OpRecordBuildPackageDetailInfo ADD COLUMN [CardNoChangeFlag] TEXT;";
            }
        }
    }
}
