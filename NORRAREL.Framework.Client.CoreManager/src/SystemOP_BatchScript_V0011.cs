/*
 * Drops and recreates the OneKeyBillSending table in SubSystemOP.db, with a VARCHAR Id primary key
 * and columns for upload, operator, organisation and waybill data.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion("SubSystemOP.db", "0.0.0.11")]
    public class SystemOP_BatchScript_V0011 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
                // DROP TABLE IF EXISTS lets the batch succeed whether or not the table is there,
                // but every row already in OneKeyBillSending is discarded each time it runs. IsDD
                // is NOT NULL with no default, so every insert must supply it. Id must also be
                // given, because only an INTEGER PRIMARY KEY is filled in automatically in SQLite,
                // not a VARCHAR one.
                return @"DROP TABLE IF EXISTS OneKeyBillSending;
                                            CREATE TABLE OneKeyBillSending
                                            (Id VARCHAR PRIMARY KEY NOT NULL ,
                                            UploadStatus INTEGER,
                                            UploadResult TEXT,
                                            UploadTime TEXT,
                                            IsDD INTEGER NOT NULL ,
                                            AuxOpCode TEXT,
                                            CreateOrgCode TEXT,
                                            CreateTerminal TEXT,
                                            CreateTime TEXT,
                                            CreateUserCode TEXT,
                                            CreateUserName TEXT,
                                            Datoubi TEXT,
                                            EmpCode TEXT,
                                            EmpName TEXT,
                                            EmpPhone TEXT,
                                            OpCode INTEGER,
                                            OpOrgType TEXT,
                                            OrgCityName TEXT,
                                            OrgCode TEXT,
                                            OrgType TEXT,
                                            WaybillNo TEXT,
                                            BusinessTypeCode TEXT,
                                            DeviceType TEXT,
                                            UnloadTime TEXT,
                                            OrgName TEXT,
                                            RecipientAddress TEXT);";
            }
        }
    }
}
