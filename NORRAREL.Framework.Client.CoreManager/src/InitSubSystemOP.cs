/*
 * Creates and maintains the SQLite file DB\SubSystemOP.db under the application base directory,
 * which holds scan records that carry upload tracking. Init is the entry point. It calls IsInited,
 * which also makes sure the DB directory exists. It then either purges week-old rows from an
 * existing schema or creates the file and runs the full CREATE script. DropOpTalbes empties the
 * schema again, so the next Init rebuilds it. Every operation opens a fresh SqlSugar client from
 * Db(), and IsInited and DropOpTalbes both overwrite the shared tablenames list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Runtime.Caching;
using NORRAREL.Framework.Core.Helpers;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// Implements IInitDataBase and keeps no open connection between calls, only paths and SQL text
    /// that are fixed at construction.
    /// </summary>
    public class InitSubSystemOP : IInitDataBase
    {
        /// <summary>
        /// Name of the folder under the application base directory that holds the database file;
        /// the constructor combines it into both dbString and fileString.
        /// </summary>
        private string DbFileName = "DB";
        /// <summary>
        /// Bare file name without a path; the DbName property returns it unchanged.
        /// </summary>
        private string dbName = "SubSystemOP.db";
        /// <summary>
        /// Lists user tables by name in alphabetical order. sqlite_sequence is excluded because
        /// SQLite creates it for AUTOINCREMENT and refuses to drop it, so keeping it in the list
        /// would make DropOpTalbes throw.
        /// </summary>
        private string tbcount = "SELECT name FROM sqlite_master WHERE type='table' AND name != 'sqlite_sequence' ORDER BY name";
        /// <summary>
        /// Result of the most recent table-name query; IsInited and DropOpTalbes both reassign it,
        /// so its contents reflect whichever of them ran last.
        /// </summary>
        private List<string> tablenames = new List<string>();

        /// <summary>
        /// Runs as one batch of CREATE TABLE and CREATE INDEX statements without IF NOT EXISTS, so
        /// it only succeeds on a file that has none of these tables. Tables use either
        /// Id/UploadStatus or _id/_uploadStatus column naming. The indexes serve package-detail
        /// lookups by UploadStatus plus ContainerNo and by OrgCode plus CreateTime, and package
        /// lookups by IsActivate plus PackageNo.
        /// </summary>
        private string initCommand = @"CREATE TABLE [BillSendingInfo] 
([Id] TEXT PRIMARY KEY NOT NULL ,
[UploadStatus] INTEGER,
[UploadResult] TEXT,
[UploadTime] TEXT,
[IsDD] INTEGER NULL ,
[AuxOpCode] TEXT,
[CreateOrgCode] TEXT,
[CreateTerminal] TEXT,
[CreateTime] TEXT,
[CreateUserCode] TEXT,
[CreateUserName] TEXT,
[Datoubi] TEXT,
[EmpCode] TEXT,
[EmpName] TEXT,
[EmpPhone] TEXT,
[OpCode] INTEGER,
[OpOrgType] TEXT,
[OrgCityName] TEXT,
[OrgCode] TEXT,
[OrgType] TEXT,
[WaybillNo] TEXT,
[BusinessTypeCode] TEXT,
[DeviceType] TEXT);

CREATE TABLE [BizSign] (
  [_id] TEXT NOT NULL,
  [_uploadStatus] TEXT,
  [_uploadResult] TEXT,
  [_normal] INTEGER NULL,
  [_uploadTime] TEXT,
  [waybillNo] TEXT,
  [auxOpCode] TEXT,
  [contact] TEXT,
  [contactResult] TEXT,
  [contactTime] TEXT,
  [createOrgCode] TEXT,
  [createTerminal] TEXT,
  [createTime] TEXT,
  [createUserCode] TEXT,
  [deliveryTime] TEXT,
  [empCode] TEXT,
  [empName] TEXT,
  [opCode] TEXT,
  [opOrgType] TEXT,
  [orgCode] TEXT,
  [receiverSignoff] TEXT,
  [signoffTypeCode] TEXT,
  [deliveryFailReason] TEXT,
  [deliveryFailReasonCode] TEXT,
  PRIMARY KEY ([_id])
);

CREATE TABLE [OpArriveCar] ( 
  [_id] text NOT NULL 
, [_uploadStatus] int NULL 
, [_uploadResult] text NULL 
, [_uploadTime] text NULL 
, [auxOpCode] text NULL 
, [containerNo] text NULL 
, [createOrgCode] text NULL 
, [createTerminal] text NULL 
, [createTime] text NULL 
, [createUserCode] text NULL 
, [createUserName] text NULL 
, [opOrgType] text NULL 
, [sourceOrgCode] text NULL 
, [orgCode] text NULL 
, [desOrgCode] text NULL 
, [nextOrgCode] text NULL 
, [opCode] text NULL 
, [waybillNo] text NULL 
, [vehiclePlateNo] text NULL 
, [ioType] text NULL 
, [expressContentCode] text NULL 
, [effectiveTypeCode] text NULL 
, [frequencyNo] text NULL 
, [uploadTime] text NULL 
, [expType] text NULL 
, [modifyOrgCode] text NULL 
, [modifyTerminal] text NULL 
, [modifyTime] text NULL 
, [modifyUserCode] text NULL 
, [modifyUserName] text NULL 
, [businessTypeCode] text NULL 
, [deviceType] text NULL 
, [deleteTag] bigint NULL 
, CONSTRAINT [sqlite_autoindex_OpArriveCar_1] PRIMARY KEY ([_id]) 
);

CREATE TABLE [OpDepartCar] ( 
  [_id] text NOT NULL 
, [_uploadStatus] int NULL 
, [_uploadResult] text NULL 
, [_isActive] bigint NULL 
, [_uploadTime] text NULL 
, [auxOpCode] text NULL 
, [containerNo] text NULL 
, [createOrgCode] text NULL 
, [createTerminal] text NULL 
, [createTime] text NULL 
, [createUserCode] text NULL 
, [createUserName] text NULL 
, [opOrgType] text NULL 
, [sourceOrgCode] text NULL 
, [orgCode] text NULL 
, [desOrgCode] text NULL 
, [nextOrgCode] text NULL 
, [opCode] text NULL 
, [waybillNo] text NULL 
, [midGateSealNo] text NULL
, [backGateSealNo] text NULL
, [sealStatus] text NULL
, [sealBreakReason] text NULL
, [vehiclePlateNo] text NULL 
, [ioType] text NULL 
, [expressContentCode] text NULL 
, [effectiveTypeCode] text NULL 
, [frequencyNo] text NULL 
, [uploadTime] text NULL 
, [expType] text NULL 
, [modifyOrgCode] text NULL 
, [modifyTerminal] text NULL 
, [modifyTime] text NULL 
, [modifyUserCode] text NULL 
, [modifyUserName] text NULL 
, [lineNo] text NULL 
, [extraVehicleFlag] text NULL 
, [businessTypeCode] text NULL 
, [deviceType] text NULL 
, [deleteTag] int NULL 
, CONSTRAINT [sqlite_autoindex_OpDepartCar_1] PRIMARY KEY ([_id]) 
);

CREATE TABLE [OpRecordArrivalDownCar] ( 
  [Id] text NOT NULL
, [AuxOpCode] text NULL
, [ContainerNo] text NULL
, [CreateOrgCode] text NULL
, [CreateTerminal] text NULL
, [CreateTime] text NULL
, [CreateUserCode] text NULL
, [CreateUserName] text NULL
, [OpOrgType] text NULL
, [SourceOrgCode] text NULL
, [OrgCode] text NULL
, [NextOrgCode] text NULL
, [NextOrgName] text NULL
, [OpCode] text NULL
, [WaybillNo] text NULL
, [VehiclePlateNo] text NULL
, [IoType] text NULL
, [Weight] text NULL
, [WeighWeight] double NULL
, [InputWeight] double NULL
, [ExpressContentCode] text NULL
, [EffectiveTypeCode] text NULL
, [DeviceType] text NULL
, [FrequencyNo] text NULL
, [UploadTime] text NULL
, [ExpType] text NULL
, [ModifyOrgCode] text NULL
, [ModifyTerminal] text NULL
, [ModifyTime] text NULL
, [ModifyUserCode] text NULL
, [ModifyUserName] text NULL
, [PkgQty] text NULL
, [Status] text NULL
, [Memo] text NULL
, [IsHaveService] text NULL
, [UploadStatus] text NULL
, [UploadResult] text NULL
, [DeleteTag] text NULL
, CONSTRAINT [sqlite_autoindex_OpRecordArrivalDownCar_1] PRIMARY KEY ([Id]) );

CREATE TABLE [OpRecordBuildPackageDetailInfo](
  [Id] TEXT NOT NULL, 
  [WithMainRecord] INTEGER NULL, 
  [UploadStatus] TEXT, 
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
  PRIMARY KEY([Id] COLLATE [BINARY] ASC));

CREATE TABLE [OpRecordBuildPackageInfo](
  [Id] TEXT NOT NULL, 
  [IsActivate] INTEGER NULL, 
  [PackageNo] TEXT, 
  [destOrgCode] TEXT, 
  [DestOrgName] TEXT, 
  [CreateTime] TEXT, 
  PRIMARY KEY([Id] COLLATE [BINARY] ASC));

CREATE TABLE [OpRecordDownCarIn] ( 
  [Id] text NOT NULL 
, [UploadStatus] int NULL 
, [IsActive] bigint NULL 
, [UploadResult] text NULL 
, [UploadTime] text NULL 
, [AuxOpCode] text NULL 
, [ContainerNo] text NULL 
, [CreateOrgCode] text NULL 
, [CreateTerminal] text NULL 
, [CreateTime] text NULL 
, [CreateUserCode] text NULL 
, [CreateUserName] text NULL 
, [OpOrgType] text NULL 
, [SourceOrgCode] text NULL 
, [OrgCode] text NULL 
, [NextOrgCode] text NULL 
, [OpCode] text NULL 
, [WaybillNo] text NULL 
, [VehiclePlateNo] text NULL 
, [IoType] text NULL 
, [Weight] real NULL 
, [ExpressContentCode] text NULL 
, [EffectiveTypeCode] text NULL 
, [DeviceType] text NULL 
, [FrequencyNo] text NULL 
, [ExpType] text NULL 
, [ModifyOrgCode] text NULL 
, [ModifyTerminal] text NULL 
, [ModifyTime] text NULL 
, [ModifyUserCode] text NULL 
, [ModifyUserName] text NULL 
, [PkgQty] bigint NULL 
, CONSTRAINT [sqlite_autoindex_OpRecordDownCarIn_1] PRIMARY KEY ([Id]) 
);

CREATE TABLE [OpRecordPicking] ( 
  [Id] text NOT NULL 
, [UploadStatus] int NULL 
, [UploadResult] text NULL 
, [UploadTime] text NULL 
, [WaybillNo] text NULL 
, [CustomerCode] text NULL 
, [CustomerName] text NULL 
, [EmpCode] text NULL 
, [EmpName] text NULL 
, [CreateTime] text NULL 
, [AuxOpCode] text NULL 
, [CreateOrgCode] text NULL 
, [CreateTerminal] text NULL 
, [CreateUserCode] text NULL 
, [CreateUserName] text NULL 
, [OpOrgType] text NULL 
, [SourceOrgCode] text NULL 
, [OrgCode] text NULL 
, [DesOrgCode] text NULL 
, [OpCode] text NULL 
, [BusinessTypeCode] text NULL 
, [DeviceType] text NULL 
, CONSTRAINT [sqlite_autoindex_OpRecordPicking_1] PRIMARY KEY ([Id]) 
);

CREATE TABLE [OpRecordTaking] ( 
  [Id] text NOT NULL 
, [ExpressContentCode] text NULL  
, [UploadStatus] text NULL 
, [UploadResult] text NULL 
, [UploadTime] text NULL 
, [WaybillNo] text NULL 
, [CustomerCode] text NULL 
, [CustomerName] text NULL 
, [EmpCode] text NULL 
, [EmpName] text NULL 
, [CreateTime] text NULL 
, [AuxOpCode] text NULL 
, [CreateTerminal] text NULL 
, [CreateUserCode] text NULL 
, [CreateUserName] text NULL 
, [OpOrgType] text NULL 
, [SourceOrgCode] text NULL 
, [OrgCode] text NULL 
, [DesOrgCode] text NULL 
, [OpCode] text NULL 
, [BusinessTypeCode] text NULL 
, [DeviceType] text NULL
, [InputWeight] double NULL 
, [WeighWeight] double NULL 
, [ExpType] text NULL 
, [FeeAmt] double NULL 
, [FrequencyNo] text NULL 
, [PayType] text NULL 
, [PkgQty] int NULL 
, [PkgWidth] double NULL 
, [PkgHeight] double NULL 
, [PkgLength] double NULL 
, [ReturnWaybillNo] text NULL
, [VolumeWeight] double NULL
, [Status] text NULL
, [Memo] text NULL
, [CreateOrgCode] text NULL
, [CreateOrgName] text NULL
, CONSTRAINT [sqlite_autoindex_OpRecordTaking_1] PRIMARY KEY ([Id]) );

CREATE TABLE [OpUpCar] ( 
  [_id] text NOT NULL 
, [_uploadStatus] int NULL 
, [_isActive] bigint NULL 
, [_uploadResult] text NULL 
, [_uploadTime] text NULL 
, [auxOpCode] text NULL 
, [containerNo] text NULL 
, [createOrgCode] text NULL 
, [createTerminal] text NULL 
, [createTime] text NULL 
, [createUserCode] text NULL 
, [createUserName] text NULL 
, [opOrgType] text NULL 
, [sourceOrgCode] text NULL 
, [orgCode] text NULL 
, [desOrgCode] text NULL 
, [nextOrgCode] text NULL 
, [opCode] text NULL 
, [waybillNo] text NULL 
, [vehiclePlateNo] text NULL 
, [ioType] text NULL 
, [expressContentCode] text NULL 
, [effectiveTypeCode] text NULL 
, [frequencyNo] text NULL 
, [expType] text NULL 
, [modifyOrgCode] text NULL 
, [modifyTerminal] text NULL 
, [modifyTime] text NULL 
, [modifyUserCode] text NULL 
, [modifyUserName] text NULL 
, [lineNo] text NULL 
, [extraVehicleFlag] text NULL 
, [businessTypeCode] text NULL 
, [deviceType] text NULL 
, [deleteTag] bigint NULL 
, CONSTRAINT [sqlite_autoindex_OpUpCar_1] PRIMARY KEY ([_id]) 
);

CREATE TABLE [OpRecordTakingAndUpTruck] ( 
  [Id] text NOT NULL 
, [AuxOpCode] text NULL  
, [ContainerNo] text NULL 
, [CreateOrgCode] text NULL 
, [CreateTime] text NULL 
, [CreateUserCode] text NULL 
, [CreateUserName] text NULL 
, [CustomerCode] text NULL 
, [CustomerName] text NULL 
, [DesOrgCode] text NULL 
, [EmpCode] text NULL 
, [EmpName] text NULL 
, [FrequencyNo] text NULL 
, [InputWeight] double NULL 
, [LineNo] text NULL 
, [NextOrgCode] text NULL 
, [NextOrgName] text NULL 
, [OpCode] text NULL 
, [WaybillNo] text NULL 
, [WeighWeight] double NULL 
, [DesOrgName] text NULL 
, [CreateTerminal] text NULL
, [UploadResult] text NULL 
, [UploadStatus] int NULL 
, [UploadTime] text NULL 
, [IsHaveService] text NULL
, CONSTRAINT [sqlite_autoindex_OpRecordTakingAndUpTruck_1] PRIMARY KEY ([Id])
);

CREATE INDEX [Index_PackageDetailInfo_1]
ON [OpRecordBuildPackageDetailInfo](
  [UploadStatus], 
  [ContainerNo]);

CREATE INDEX [index_packagedetailinfo_2]
ON [OpRecordBuildPackageDetailInfo](
  [OrgCode], 
  [CreateTime]);

CREATE INDEX [Index_PackageInfo_1]
ON [OpRecordBuildPackageInfo](
  [IsActivate], 
  [PackageNo]);";

        #region 清除7天旧数据
        /// <summary>
        /// Deletes rows whose CreateTime plus seven days is earlier than the current local time.
        /// For example, a row created eight days ago ends one day in the past and is removed, while
        /// one created six days ago ends tomorrow and stays. DATETIME yields NULL for a null or
        /// unparseable CreateTime, so such rows are kept, except in OPRECORDBUILDPACKAGEINFO, where
        /// a null or empty CreateTime is deleted too. CreateTime must therefore be written as local
        /// time in a format SQLite date functions accept.
        /// </summary>
        private string deleteCommand = @"DELETE FROM BILLSENDINGINFO WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');
                                     DELETE FROM BIZSIGN WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');
                                     DELETE FROM OPARRIVECAR WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');
                                     DELETE FROM OPDEPARTCAR WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');
                                     DELETE FROM OPRECORDARRIVALDOWNCAR WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');
                                     DELETE FROM OPRECORDBUILDPACKAGEDETAILINFO WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');
                                     DELETE FROM OPRECORDBUILDPACKAGEINFO WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME') OR IFNULL(CREATETIME,'')='';
                                     DELETE FROM OPRECORDDOWNCARIN WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');
                                     DELETE FROM OPRECORDPICKING WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');
                                     DELETE FROM OPRECORDTAKING WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');
                                     DELETE FROM OPRECORDTAKINGANDUPTRUCK WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');
                                     DELETE FROM OPRECORDTAKINGANDBUILDPACKAGE WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');
                                     DELETE FROM OPUPCAR WHERE DATETIME(CREATETIME,'+7 DAYS') < DATETIME('NOW','LOCALTIME');";
        #endregion

        /// <summary>
        /// Full path of the database file, set by the constructor from the base directory,
        /// DbFileName and dbName.
        /// </summary>
        private string fileString = "";

        /// <summary>
        /// Directory that holds the database file; IsInited creates it when it is absent.
        /// </summary>
        private string dbString = "";

        /// <summary>
        /// Connection string built from fileString and handed to every client created by Db().
        /// </summary>
        private string connString = "";

        /// <summary>
        /// Returns only the file name, not the full path held in fileString.
        /// </summary>
        public string DbName
        {
            get { return this.dbName; }
        }

        /// <summary>
        /// Derives all paths once from the AppDomain base directory. For example, a base directory
        /// of C:\App\ gives dbString C:\App\DB, fileString C:\App\DB\SubSystemOP.db and connString
        /// DataSource=C:\App\DB\SubSystemOP.db. Nothing touches the disk here.
        /// </summary>
        public InitSubSystemOP()
        {
            string exePath = AppDomain.CurrentDomain.BaseDirectory;
            dbString = Path.Combine(exePath, DbFileName);
            fileString = Path.Combine(exePath, DbFileName, dbName);
            connString = string.Format("DataSource={0}", fileString);
        }

        /// <summary>
        /// Calls IsInited first, and that order matters because IsInited is what creates the DB
        /// directory that CreateFile needs. Exceptions from the purge and from InitTables are
        /// written to the console and swallowed, but an exception raised inside IsInited propagates
        /// to the caller.
        /// </summary>
        public void Init()
        {
            if (IsInited())
            {
                try
                {
                    using (var client = Db())
                    {
                        // The empty anonymous object supplies no parameters, and the whole purge
                        // script is sent as a single command, so a failure in any statement
                        // surfaces as one exception caught below.
                        client.Ado.ExecuteCommand(deleteCommand, new { });
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            else
            {
                // Reached both when the file is missing and when it exists with no user tables,
                // for example after DropOpTalbes; an existing empty file is reused rather than
                // recreated.
                if (!File.Exists(fileString))
                {
                    // Creates a zero-length file, and SQLite writes its header on the first
                    // statement that InitTables runs.
                    SQLiteConnection.CreateFile(fileString);
                }
                InitTables();
            }
        }

        /// <summary>
        /// 初始化表结构
        /// </summary>
        public void InitTables()
        {
            try
            {
                using (var client = Db())
                {
                    // Runs the whole schema script in one call. If any table already exists the
                    // batch throws and the error is only printed, so callers get no signal that
                    // creation failed.
                    client.Ado.ExecuteCommand(initCommand, new { });
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// 判断是否已经初始化
        /// </summary>
        /// <returns></returns>
        public bool IsInited()
        {
            // The directory is created here even when the method returns false, which lets Init
            // call CreateFile afterwards without a missing-path error.
            if (!Directory.Exists(dbString))
                Directory.CreateDirectory(dbString);

            // The file is checked first because opening a connection on a missing path would make
            // SQLite create an empty file.
            if (File.Exists(fileString))
            {
                using (var client = Db())
                {
                    tablenames = client.Ado.SqlQuery<string>(tbcount, new { });
                }
                // A single user table is enough to count as initialized, so a file holding only
                // some of the expected tables is treated as ready and never receives the rest from
                // InitTables.
                if (tablenames != null && tablenames.Count > 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 操作系统数据库删表
        /// </summary>
        /// <returns></returns>
        public bool DropOpTalbes()
        {
            // Returns true once every listed table is dropped and VACUUM has run, and false on the
            // first exception. Tables dropped before that exception stay dropped, because each
            // DROP is its own command.
            try
            {
                using (var client = Db())
                {
                    tablenames = client.Ado.SqlQuery<string>(tbcount, new { });
                    if (tablenames != null && tablenames.Count > 0)
                    {
                        // Drops tables in the alphabetical order from tbcount. Their indexes go
                        // with them, so afterwards IsInited reports false and the next Init
                        // recreates the schema.
                        for (int i = 0; i < tablenames.Count; i++)
                        {
                            string sql = "DROP TABLE " + tablenames[i].Trim();
                            client.Ado.ExecuteCommand(sql, new { });
                        }
                    }
                    // VACUUM rebuilds the file so the pages freed by the dropped tables are
                    // released; it runs even when there were no tables to drop.
                    client.Ado.ExecuteCommand("VACUUM", new { });
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// Builds a new client on each call. IsAutoCloseConnection makes SqlSugar open and close
        /// the connection around each command, which is why callers can wrap the client in using
        /// and keep nothing between calls. The extra mapping reads a column type named int32 as a
        /// C# int.
        /// </summary>
        private SqlSugar.SqlSugarClient Db()
        {
            var client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig()
            {
                ConfigureExternalServices = new SqlSugar.ConfigureExternalServices()
                {
                    AppendDataReaderTypeMappings = new List<KeyValuePair<string, SqlSugar.CSharpDataType>>(){
                   new KeyValuePair<string, SqlSugar.CSharpDataType>("int32",SqlSugar.CSharpDataType.@int)
                }
                },
                ConnectionString = connString,
                DbType = SqlSugar.DbType.Sqlite,
                IsAutoCloseConnection = true
            });
            // The client passes through UtilTool.SetDbPwd before it is returned, so every
            // operation in this class goes through that step.
            UtilTool.SetDbPwd(client);
            return client;
        }
    }
}
