namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// The first argument must equal the runner's DbName exactly, because the runner compares the
    /// names with ==. The second sets this script's place in the lowest-first order.
    /// </summary>
    [DbVersion("SubSystemOP.db", "0.0.0.12")]
    public class SystemOP_BatchScript_V0012 : BaseBatchScript
    {
        /// <summary>
        /// The runner sends this text in one ExecuteCommand call. On failure it writes the
        /// exception to the console and goes on to the next script, and afterwards it still raises
        /// the stored version.
        /// </summary>
        public override string PatchScript
        {
            get
            {
                // Version 0.0.0.11 already made this table with the same columns, so it is made
                // only where it is missing and the records kept in it stay.
                return @"CREATE TABLE IF NOT EXISTS OneKeyBillSending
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
