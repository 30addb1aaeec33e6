/*
 * Gives static access to the framework's data access objects; each property read asks the
 * DaoObjectFactory singleton for an instance by interface and implementation type.
 */
using NORRAREL.Framework.Client.DataAccess;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 新增Mdm客户端的dao操作类
    /// </summary>
    public class MdmDaoHelper
    {
        /// <summary>
        /// 获得数据库访问类
        /// </summary>
        public static IDataAccessBase GetDataAccessBase
        {
            get { return NORRAREL.Framework.Data.DataAccess.DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(); }
        }

        /// <summary>
        /// 获取数据访问类
        /// </summary>
        public static IDataAccessService GetDataAccessService
        {
            // Same factory call as above, here pairing IDataAccessService with DataAccessService.
            get { return NORRAREL.Framework.Data.DataAccess.DaoObjectFactory.Instance.CreateDao<IDataAccessService, DataAccessService>(); }
        }
    }
}
