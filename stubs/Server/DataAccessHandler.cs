// Stand-in back end for 009 (NORRAREL.Framework.Client.DataAccess): hosts the client's own DataAccessService as
// the WCF service "DataAccessService" (IDataAccessService, BasicHttpBinding). It runs the SQL it is sent against
// the database that the server's config names (dataAccessSettings -> ClientDaoManageFactory -> BaseSettings:
// MariaDB on 127.0.0.1).
using NORRAREL.Framework.Client.DataAccess;

namespace StandIn.Server
{
    public class DataAccessHandler : IPartHandler
    {
        public void Register(StandInServer server)
        {
            server.Host(typeof(IDataAccessService), new DataAccessService(), "DataAccessService");
        }
    }
}
