namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 区块表属性类型更改（TEXT=>INTEGER）
    /// </summary>
    [DbVersion(DbNames.SubSystemOP, "0.0.0.7")]
    public class SystemOP_BatchScript_V0007 : BaseBatchScript
    {
        /// <summary>
        /// Order matters: the new table and its indexes are built under the temporary name, rows
        /// with UploadStatus 2 are deleted so they are not copied, the remaining rows are copied,
        /// and only after the old table is dropped is its name free for the rename. The indexes
        /// follow the table through RENAME TO.
        /// </summary>
        public override string PatchScript
        {
            get
            {
                // CAST converts the stored text during the copy: '2' becomes 2, NULL stays NULL,
                // and text that does not start with digits becomes 0.
                return @"CREATE TABLE [OpRecordBuildPackageDetailInfo_1](
  [Id] TEXT NOT NULL, 
  [WithMainRecord] INTEGER NULL, 
  [UploadStatus] INTEGER NULL, 
  [UploadResult] TEXT, 
  [UploadTime] DATETIME, 
  [CreateOrgCode] TEXT, 
  [CreateOrgName] TEXT, 
  [CreateTerminal] TEXT, 
  [CreateTime] DATETIME, 
  [CreateUserCode] TEXT, 
  [CreateUserName] TEXT, 
  [OpOrgType] TEXT, 
  [SourceOrgCode] TEXT, 
  [OrgCode] TEXT, 
  [OpCode] TEXT, 
  [AuxOpCode] TEXT, 
  [WaybillNo] TEXT, 
  [ContainerNo] TEXT, 
  [Weight] REAL NULL, 
  [DestOrgCode] TEXT, 
  [DestOrgName] TEXT, 
  [NextOrgCode] TEXT, 
  [NextOrgName] TEXT, 
  [GreenPkgCardNo] TEXT, 
  [CardNoChangeFlag] INTEGER NULL, 
  PRIMARY KEY([Id] COLLATE [BINARY] ASC));
CREATE INDEX [index_packagedetailinfo1_2] ON [OpRecordBuildPackageDetailInfo_1]([OrgCode],[CreateTime]);
CREATE INDEX [Index_PackageDetailInfo1_1]ON [OpRecordBuildPackageDetailInfo_1]([UploadStatus],[ContainerNo]);

DELETE FROM OpRecordBuildPackageDetailInfo where UploadStatus = 2;

INSERT INTO [OpRecordBuildPackageDetailInfo_1]
            ([Id], [WithMainRecord], [UploadStatus], [UploadResult], [UploadTime], [CreateOrgCode], [CreateOrgName], [CreateTerminal], [CreateTime], [CreateUserCode], [CreateUserName], [OpOrgType], 
            [SourceOrgCode], [OrgCode], [OpCode], [AuxOpCode], [WaybillNo], [ContainerNo], [Weight], [DestOrgCode], [DestOrgName], [NextOrgCode], [NextOrgName],[GreenPkgCardNo],[CardNoChangeFlag]) 
SELECT
             [Id], [WithMainRecord], CAST([UploadStatus] AS INTEGER), [UploadResult], [UploadTime], [CreateOrgCode], [CreateOrgName], [CreateTerminal], [CreateTime], [CreateUserCode], [CreateUserName], [OpOrgType], 
            [SourceOrgCode], [OrgCode], [OpCode], [AuxOpCode], [WaybillNo], [ContainerNo], [Weight], [DestOrgCode], [DestOrgName], [NextOrgCode], [NextOrgName],[GreenPkgCardNo],CAST([CardNoChangeFlag] AS INTEGER)
FROM [OpRecordBuildPackageDetailInfo];

              DROP TABLE [OpRecordBuildPackageDetailInfo];
              ALTER TABLE [OpRecordBuildPackageDetailInfo_1] RENAME TO [OpRecordBuildPackageDetailInfo]";
            }
        }
    }
}
