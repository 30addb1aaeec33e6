// Stand-in for IBatisNet: IBatisNet.DataAccess.IDaoManager, one configured data source (context) and the
// sessions the calling thread opens on it.
using IBatisNet.Common;

namespace IBatisNet.DataAccess
{
    public interface IDaoManager
    {
        string Id { get; }

        IDataSource LocalDataSource { get; }

        IDalSession OpenConnection();

        void CloseConnection();

        IDalSession BeginTransaction();
    }
}
