using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using NORRAREL.Framework.Client.DataAccess;
using NORRAREL.Framework.Data.DataAccess;
using StandIn.Server;

namespace C5Client.Tests.DataAccess
{
    /// <summary>
    /// An AppDomain with the program's data access config (dataAccessSettings naming ClientDaoManageFactory and
    /// the SqlMap.config resource of 009, and the spring/context that DBHelper reads), whose database is the one BaseSettings names: MariaDB on 127.0.0.1.
    /// Each test works in a table of its own, dropped at the end.
    /// </summary>
    public sealed class DataAccessDomain : IDisposable
    {
        private readonly string configFile = Path.Combine(Path.GetTempPath(), "c5data-" + Guid.NewGuid().ToString("N") + ".config");
        public readonly Remote Inside;
        public readonly string Table = "t_dataaccess_" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public DataAccessDomain()
        {
            File.WriteAllText(configFile, @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <sectionGroup name=""spring""><section name=""context"" type=""Spring.Context.Support.ContextHandler, Spring.Core"" /></sectionGroup>
    <section name=""dataAccessSettings"" type=""NORRAREL.Framework.Data.Configuration.DataAccessSettings, NORRAREL.Framework"" />
  </configSections>
  <spring><context><resource uri=""file://~/SecurityCenter.objects.xml"" /></context></spring>
  <dataAccessSettings>
    <daoManageFactoryProvide type=""NORRAREL.Framework.Client.DataAccess.ClientDaoManageFactory, NORRAREL.Framework.Client.DataAccess""
                             append=""NORRAREL.Framework.Client.DataAccess.SqlMap.config,NORRAREL.Framework.Client.DataAccess.dll"" />
  </dataAccessSettings>
</configuration>");
            AppDomain domain = AppDomain.CreateDomain("dataaccess", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile });
            Inside = (Remote)domain.CreateInstanceAndUnwrap(typeof(Remote).Assembly.FullName, typeof(Remote).FullName);
            Inside.Execute("create table " + Table + " (id int primary key, name varchar(20))");
        }

        public void Dispose()
        {
            try { Inside.Execute("drop table if exists " + Table); }
            finally
            {
                Inside.StopServer();
                // The domain stays loaded: Mono at times crashed (SIGSEGV) some time after unloading a domain whose
                // HTTP or WCF threads were still winding down. Each test makes a domain of its own.
                File.Delete(configFile);
            }
        }

        /// <summary>Runs in the configured domain.</summary>
        public class Remote : MarshalByRefObject
        {
            private StandInServer server;

            private static IDataAccessBase Dao
            {
                get { return DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(); }
            }

            /// <summary>Runs the SQL with its parameters given as name, value, name, value ...</summary>
            public int Execute(string sql, params object[] nameValues)
            {
                return Dao.ExecuteNonQuery(sql, Parameters(nameValues));
            }

            public DataSet Query(string sql, string[] tableNames, params object[] nameValues)
            {
                return Dao.ExecuteDataset(sql, CommandType.Text, 0, tableNames, Parameters(nameValues));
            }

            public object Scalar(string sql, params object[] nameValues)
            {
                return Dao.ExecuteScalar(sql, Parameters(nameValues));
            }

            /// <summary>Starts the stand-in server here, so that its DataAccessService uses this domain's config.</summary>
            public void StartServer(int httpPort, int wcfPort)
            {
                server = new StandInServer(httpPort, wcfPort, new[] { "ServerData", "data" }.Select(d => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, d)).First(Directory.Exists));
                server.Start();
            }

            public void StopServer()
            {
                if (server != null) server.Dispose();
                server = null;
            }

            private static ParameterInfo[] Parameters(object[] nameValues)
            {
                var list = new List<ParameterInfo>();
                for (int i = 0; i + 1 < nameValues.Length; i += 2)
                    list.Add(new ParameterInfo((string)nameValues[i], nameValues[i + 1]));
                return list.ToArray();
            }
        }
    }
}
