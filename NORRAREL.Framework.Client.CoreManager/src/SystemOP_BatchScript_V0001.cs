namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 打包为创建的区块表，增加创建时间字段
    /// </summary>
    [DbVersion(DbNames.SubSystemOP, "0.0.0.1")]
    public sealed class SystemOP_BatchScript_V0001 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                return "ALTER TABLE OPRECORDBUILDPACKAGEINFO ADD COLUMN [CREATETIME] TEXT";
            }
        }
    }
}
