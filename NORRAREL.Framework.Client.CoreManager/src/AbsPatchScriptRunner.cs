/*
 * Finds the upgrade scripts for one SQLite database, reads its stored version and brings it up to
 * the newest script. The constructor collects the matching scripts and their highest Version, then
 * reads or seeds the single DbVersionInfo row. ExcutePatchScript then runs, lowest first, each
 * script newer than the stored version and writes the highest version back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SqlSugar;
using System.IO;
using System.Xml.Serialization;
namespace NORRAREL.Framework.Client.CoreManager
{
    public abstract class AbsPatchScriptRunner : IDataBasePatchScriptRunner
    {
        /// <summary>
        /// The base constructor reads this before any derived constructor body runs, so an override
        /// must not depend on fields of the derived class.
        /// </summary>
        public abstract string DbName { get; }
        /// <summary>
        /// 当前需要升级的数据脚本版本（按设计时的版本）
        /// </summary>
        public ScriptVersion CurrentVersion { get; private set; }

        /// <summary>
        /// 当前数据库版本
        /// </summary>
        public ScriptVersion CurrentDbVersion { get; private set; }

        /// <summary>
        /// 当前需要升级的数据脚本
        /// </summary>
        List<IPatchScript> PatchScripts { get; set; }

        /// <summary>
        /// 是否为已升级到最新的程序配套版本数据库
        /// </summary>
        public bool IsLastestDbVersion
        {
            get
            {
                return CurrentVersion.CompareTo(CurrentDbVersion) == 0;
            }
        }

        /// <summary>
        /// Stays empty until InitDb sets it, which is why InitScripts, which needs no database,
        /// runs first.
        /// </summary>
        private string connString = "";

        public AbsPatchScriptRunner()
        {
            PatchScripts = new List<IPatchScript>();
            InitScripts();
            InitDb();
        }

        void InitDb()
        {
            string dbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB", DbName);
            connString = string.Format("DataSource={0}", dbPath);

            // 初始化数据库版本
            GetCurrentDbVersion();
        }

        void InitScripts()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            // A concrete IPatchScript with no DbVersion attribute makes First() throw during
            // construction. IsAbstract is tested first, so an abstract base needs no attribute.
            // Each script type needs a public parameterless constructor for
            // Activator.CreateInstance.
            List<Type> patchScriptTTypes = asm.GetTypes().ToList().Where(t =>
                t.GetInterfaces().Contains(typeof(IPatchScript))
                && !t.IsAbstract
                && (t.GetCustomAttributes(typeof(DbVersionAttribute), false).First() as DbVersionAttribute)?.DbName == DbName
                ).ToList();

            patchScriptTTypes.ForEach(t =>
            {
                IPatchScript patchScriptT = Activator.CreateInstance(t) as IPatchScript;
                PatchScripts.Add(patchScriptT);
            });

            //版本 (with no script for this database, the version that a new database is given)
            CurrentVersion = PatchScripts.Max((p) => { return p.Version; }) ?? new ScriptVersion("0.0.0.0");
        }

        public void ExcutePatchScript()
        {
            // This stays false after a run, because CurrentDbVersion is not read again, so a
            // second call on the same instance would run the same scripts again. If the stored
            // version is above every script, no script is selected, yet the row is still set to
            // CurrentVersion.
            if (!IsLastestDbVersion)
            {
                // 按版本号排序
                List<IPatchScript> needUpdateScripts = PatchScripts?.Where(s => { return s.Version.CompareTo(CurrentDbVersion) > 0; })?.OrderBy(s => s.Version).ToList();
                foreach (IPatchScript script in needUpdateScripts)
                {
                    ExecScript(script);
                }

                // 最后更新下版本
                UpdateDbVersionToMax();
            }
        }

        /// <summary>
        /// 获取数据库当前存储的版本
        /// </summary>
        private void GetCurrentDbVersion()
        {
            string sql = "create table if not exists [DbVersionInfo](VersionNo varchar(20),ExctueTime DateTime)";
            using (SqlSugarClient client = Db())
            {
                client.Ado.ExecuteCommand(sql);
                DbVersionInfo versionInfo = client.Queryable<DbVersionInfo>().First();
                if (versionInfo == null)
                {
                    client.Insertable<DbVersionInfo>(new DbVersionInfo()
                    {
                        VersionNo = "0.0.0.0",
                        ExctueTime = DateTime.Now
                    }).ExecuteCommand();
                    CurrentDbVersion = new ScriptVersion("0.0.0.0");
                }
                else
                {
                    CurrentDbVersion = new ScriptVersion(versionInfo.VersionNo);
                }
            }
        }

        private bool ExecScript(IPatchScript script)
        {
            using (SqlSugarClient client = Db())
            {
                try
                {
                    client.Ado.ExecuteCommand(script.PatchScript);
                    return true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    return false;
                }
            }
        }

        private void UpdateDbVersionToMax()
        {
            using (SqlSugarClient client = Db())
            {
                try
                {
                    // DbVersionInfo declares no key, so the Where(t => true) below makes the
                    // update apply to every row. Any exception is discarded, and the stored
                    // version then stays as it was.
                    IUpdateable<DbVersionInfo> updateable = client.Updateable<DbVersionInfo>(new DbVersionInfo()
                    {
                        VersionNo = CurrentVersion.VersionNo,
                        ExctueTime = DateTime.Now
                    });
                    updateable.Where(t => true).ExecuteCommand();
                }
                catch (Exception)
                {
                }
            }
        }


        SqlSugarClient Db()
        {
            // Creates a new client on every call. IsAutoCloseConnection closes the connection
            // after each operation, and the int32 mapping lets columns the reader reports as int32
            // fill int properties.
            SqlSugarClient client = new SqlSugarClient(
                new ConnectionConfig()
                {
                    ConfigureExternalServices =
                    new ConfigureExternalServices()
                    {
                        AppendDataReaderTypeMappings = new List<KeyValuePair<string, CSharpDataType>>()
                        {
                        new KeyValuePair<string, CSharpDataType>("int32",CSharpDataType.@int)
                        }
                    },
                    ConnectionString = connString,
                    DbType = SqlSugar.DbType.Sqlite,
                    IsAutoCloseConnection = true
                });
            UtilTool.SetDbPwd(client);
            return client;
        }
    }


    /// <summary>
    /// One row of the DbVersionInfo table: the dotted version text and the time it was last
    /// written.
    /// </summary>
    public class DbVersionInfo
    {
        public string VersionNo { get; set; }

        public DateTime ExctueTime { get; set; }
    }

}
