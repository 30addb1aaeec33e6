// Stand-in for IBatisNet: IBatisNet.DataAccess.BaseDao, the base of DAOs bound to a DaoManager.
using IBatisNet.Common;

namespace IBatisNet.DataAccess
{
    public class BaseDao
    {
        public IDaoManager DaoManager { get; set; }

        /// <summary>The thread's open session on DaoManager, else a new session whose connection is still closed.</summary>
        protected IDalSession GetContext()
        {
            return ((DaoManager)DaoManager).GetContext();
        }
    }
}
