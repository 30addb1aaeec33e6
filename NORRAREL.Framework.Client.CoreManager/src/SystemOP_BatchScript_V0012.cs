namespace NORRAREL.Framework.Client.CoreManager
{
    [DbVersion("SubSystemOP.db", "0.0.0.12")]
    public class SystemOP_BatchScript_V0012 : BaseBatchScript
    {
        public override string PatchScript
        {
            get
            {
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
