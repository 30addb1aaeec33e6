/*
 * Offers static customer lookups that run through a single ICustomerDao, which MdmDaoFactory
 * creates when the class is first used. Most methods pass their arguments straight to the DAO. The
 * sender-by-type list and the foreign-customer list are instead read from DataCache first. They
 * are loaded from the DAO and stored under their CacheKeys entry only when the cache gives null.
 * The foreign-name lookup then filters the cached foreign list in memory, so it needs no further
 * DAO call after that list has been loaded.
 */
using System.Data;
using C5.Mdm.Client.Service.IDao;

namespace C5.Mdm.Client.Service {
    /// <summary>
    /// 客户服务类
    /// </summary>
    public class CustomerService {
        /// <summary>
        /// 客户DAO
        /// </summary>
        public static ICustomerDao CustomerDao = MdmDaoFactory.CreateInstance<ICustomerDao>();

        /// <summary>
        /// 查询是否是集团客户接口
        /// </summary>
        /// <param name="customerCode">客户编码</param>
        /// <returns>true:是集团客户</returns>
        public static bool CheckIsCollection(string customerCode) {
            // Returns the DAO's answer unchanged; true means the code belongs to a group customer.
            return CustomerDao.CheckIsCollection(customerCode);
        }

        /// <summary>
        /// 根据客户名称规则查询寄件人信息
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DataTable FindCustomerByType(string query) {
            // The cache key does not include query. After the table is cached, every later call
            // returns that same table whatever query is passed, and the DAO is not asked again.
            DataTable data = DataCache.GetData<DataTable>(CacheKeys.SEND_CUSTOMER_NAME);
            if (data == null) {
                data = CustomerDao.FindCustomerByType(query);
                DataCache.SetData(CacheKeys.SEND_CUSTOMER_NAME, data);
            }

            return data;
        }

        /// <summary>
        /// 查询所有境外客户信息
        /// </summary>
        /// <returns></returns>
        public static DataTable FindForeignCustomer() {
            // The foreign-customer list is loaded once and then served from DataCache.
            // FindForeignSendCustomerNameByCode depends on this list.
            DataTable data = DataCache.GetData<DataTable>(CacheKeys.FOREIGN_CUSTOMER);
            if (data == null) {
                data = CustomerDao.FindForeignCustomer();
                DataCache.SetData(CacheKeys.FOREIGN_CUSTOMER, data);
            }

            return data;
        }

        /// <summary>
        /// 根据境外客户编码,查询境外客户信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string FindForeignSendCustomerNameByCode(string code) {
            // A null or empty code returns null at once, without loading the foreign list.
            if (!string.IsNullOrEmpty(code)) {
                DataTable dt = FindForeignCustomer();
                if (dt != null) {
                    DataView dv = new DataView(dt);
                    // Single quotes are doubled so the code stays a literal inside the RowFilter
                    // expression. For example, a code of A'1 gives the filter value 'A''1'.
                    dv.RowFilter = CustomerInfoColumns.CODE + "='" + code.Replace("'", "''") + "'";
                    if (dv.Count > 0) {
                        // When several rows share the code, the name comes from the first one in
                        // view order.
                        return dv.ToTable().Rows[0][CustomerInfoColumns.NAME].ToString();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 根据编码查询寄件人信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static DataRow FindSendCustomerInfoByCode(string code) {
            // Passes the call to the DAO's FindSendCustomerNameByCode, which despite its name
            // returns a whole DataRow.
            return CustomerDao.FindSendCustomerNameByCode(code);
        }

        /// <summary>
        /// 根据收件人地址查询客户信息
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DataTable FindReceiveCustomerByAddress(string customerId, string query) {
            return CustomerDao.FindReceiveCustomerByAddress(customerId, query);
        }

        /// <summary>
        /// 根据收件人电话查询客户信息
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DataTable FindReceiveCustomerByPhone(string customerId, string query) {
            return CustomerDao.FindReceiveCustomerByPhone(customerId, query);
        }

        /// <summary>
        /// 根据收件人名称查询客户信息
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DataTable FindReceiveCustomerByName(string customerId, string query) {
            return CustomerDao.FindReceiveCustomerByName(customerId, query);
        }

        /// <summary>
        /// 根据寄件人电话查询客户信息
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DataTable FindSendCustomerByPhone(string query) {
            return CustomerDao.FindSendCustomerByPhone(query);
        }

        /// <summary>
        /// 根据寄件人姓名查询客户信息
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DataTable FindSendCustomerByName(string query) {
            return CustomerDao.FindSendCustomerByName(query);
        }

        /// <summary>
        /// 根据客户编码查询信息
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DataTable FindSendCustomerByCode(string query) {
            return CustomerDao.FindSendCustomerByCode(query);
        }

        /// <summary>
        /// 根据客户地址查询客户编码
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DataTable FindSendCustomerByAddress(string query) {
            return CustomerDao.FindSendCustomerByAddress(query);
        }

        /// <summary>
        /// 根据客户站点编码查询客户编码
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DataTable FindSendCustomerByStationCode(string query) {
            return CustomerDao.FindSendCustomerByStationCode(query);
        }

        /// <summary>
        /// 根据客户来电话号码查询客户信息
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static DataTable FindCustomerByCallPhone(string query) {
            // Calls the same DAO method as FindSendCustomerByPhone, so an incoming caller number
            // is matched as a sender phone.
            return CustomerDao.FindSendCustomerByPhone(query);
        }

        /// <summary>
        /// 查询寄件人
        /// </summary>
        /// <returns></returns>
        public static DataTable FindSendCustomer() {
            try {
                // Passes a null query, which returns the cached sender table if one exists. Any
                // exception, whether from the cache or the DAO, is swallowed and gives null.
                return FindCustomerByType(null);
            } catch {
                return null;
            }
        }
    }
}
