/*
 * Reads and writes customer master records in TB_MDM_CUSTOMER_INFO and its address, contact and
 * recipient tables, using Oracle SQL (rownum, to_date, sysdate and || appear in the statements).
 * The read paths turn DataSet rows into CustomerInfo objects by column position and then load each
 * customer's active addresses, contacts and recipients with one query apiece. SaveCusInfo first
 * looks for an existing customer through FindCus, then inserts or updates the customer row and
 * hands the child rows to the address, contact and recipient DAOs held in fields. The UPLOAD
 * column carries a state that these methods set to 0, 1 or 2, and most send-customer searches
 * filter on it. Methods built on DbFactory open a connection per call and release it in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Dapper;
using Dapper.Data;
using NORRAREL.Framework.Client.DataAccess;
using NORRAREL.Framework.Core;
using C5.Mdm.Service.Contract;
using C5.Common;
using C5.Common.Client;
using System.Text;
using NORRAREL.Framework.Client.CoreManager;
using static NORRAREL.SecurityCenter.Core.AuthManager;
using C5.Mdm.Client.Model;
using C5.Mdm.Client.Service.IDao;
using NORRAREL.Framework.Utility;
using NORRAREL.Framework.Client.Net;

namespace C5.Mdm.Client.Service.Dao
{
    /// <summary>
    /// Customer data access object. Each instance owns its three child DAOs and the receive-query
    /// fragments. Methods that use DbFactory never share an open connection: each one acquires its
    /// own connection and releases it before returning or rethrowing.
    /// </summary>
    class CustomerDao : ICustomerDao
    {
        #region 字段
        /// <summary>
        /// Child DAOs used only by SaveCusInfo, through the cusAddressDao, cusTelDao and
        /// recipientDao fields, to insert or update address, contact and recipient rows after the
        /// customer row has been found or written.
        /// </summary>
        private readonly CusAddressDao cusAddressDao;
        private readonly CusTelDao cusTelDao;
        private readonly RecipientDao recipientDao;
        /// <summary>
        /// The FindReceive methods build their SQL as ReceiveSql, then their own filter text, then
        /// ReceiveSqlOrderBy. In this class these two fields are assigned only in the constructor.
        /// </summary>
        private string ReceiveSql;
        private string ReceiveSqlOrderBy;
        /// <summary>
        /// Static statement read by FindSendCustomerByAddress and CheckIsCollection. It is assigned
        /// only in the static constructor, which the runtime runs before the type is first used.
        /// </summary>
        private static string selectSql;

        #endregion

        /// <summary>
        /// Creates the child DAOs once per instance, so repeated SaveCusInfo calls reuse them. Also
        /// gives both receive-query fragments a non-null starting value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomerDao()
        {
            cusAddressDao = new CusAddressDao();
            cusTelDao = new CusTelDao();
            recipientDao = new RecipientDao();
            ReceiveSql = string.Empty;
            ReceiveSqlOrderBy = string.Empty;
        }

        /// <summary>
        /// Runs once per AppDomain, before any instance or static member is used, so selectSql has
        /// its value before either of its readers runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CustomerDao()
        {
            selectSql = string.Empty;
        }

        #region 客户查询
        /// <summary>
        /// Returns the active (STATUS='1') addresses of one customer, mapped by column index. The
        /// mapping therefore depends on the physical column order that select * returns from
        /// TB_MDM_CUSTOMER_ADDRESS. Returns an empty list, never null, when nothing matches or the
        /// data set holds no table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CustomerAddressInfo> GetCusAddress(string customerId)
        {            
            var param = new List<ParameterInfo>();
            param.Add(new ParameterInfo("CUSTOMER_ID", customerId));
            var dataSet = MdmDaoHelper.GetDataAccessBase.ExecuteDataset("select * from TB_MDM_CUSTOMER_ADDRESS where CUSTOMER_ID=@CUSTOMER_ID and STATUS='1'",param);
            var results = new List<CustomerAddressInfo>();
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                var table = dataSet.Tables[0];
                if (table != null && table.Rows.Count > 0)
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        var row = table.Rows[i];
                        CustomerAddressInfo info = new CustomerAddressInfo();
                        // 'as string' gives null for a DBNull cell and for any value that is not a
                        // string. A numeric column therefore maps to null instead of throwing.
                        info.Id = row[0] as string;
                        info.CustomerId = row[1] as string;
                        info.Address = row[2] as string;
                        info.PostalCode = row[3] as string;
                        info.Status = row[4] as string;
                        info.NationId= row[5] as string;
                        info.ProvinceId = row[6] as string;
                        info.CityId = row[7] as string;
                        info.CountId = row[8] as string;

                        results.Add(info);
                    }

                }
            }
            return results;
        }

        /// <summary>
        /// Same pattern as GetCusAddress, for active contacts. Thirteen columns are read by index 0
        /// to 12, so inserting or reordering a column in TB_MDM_CUSTOMER_CONTACT shifts every
        /// property after that point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CustomerContactInfo> GetCusTel(string customerId)
        {
            var param = new List<ParameterInfo>();
            param.Add(new ParameterInfo("CUSTOMER_ID", customerId));
            var dataSet = MdmDaoHelper.GetDataAccessBase.ExecuteDataset("select * from TB_MDM_CUSTOMER_CONTACT where CUSTOMER_ID=@CUSTOMER_ID and STATUS='1'", param);

            var results = new List<CustomerContactInfo>();
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                var table = dataSet.Tables[0];
                if (table != null && table.Rows.Count > 0)
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        var row = table.Rows[i];
                        CustomerContactInfo info = new CustomerContactInfo();
                        info.Id = row[0] as string;
                        info.Name = row[1] as string;
                        info.Sex = row[2] as string;
                        info.Phone = row[3] as string;
                        info.Mobilephone = row[4] as string;
                        info.Email = row[5] as string;
                        info.Msn = row[6] as string;
                        info.Qq = row[7] as string;
                        info.Wangwang = row[8] as string;
                        info.CustomerId = row[9] as string;
                        info.Status = row[10] as string;
                        info.EnglishName = row[11] as string;
                        info.Fax = row[12] as string;
                        results.Add(info);
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Active recipients of one customer, read by index from sixteen columns (0 to 15).
        /// BuildCustomerInfos calls this once per customer row it builds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<RecipientInfo> GetRecipiEnt(string customerId)
        {
            var param = new List<ParameterInfo>();
            param.Add(new ParameterInfo("CUSTOMER_ID", customerId));
            var dataSet = MdmDaoHelper.GetDataAccessBase.ExecuteDataset("select * from TB_MDM_CUSTOMER_RECIPIENT where CUSTOMER_ID=@CUSTOMER_ID and STATUS='1'", param);

            var results = new List<RecipientInfo>();
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                var table = dataSet.Tables[0];
                if (table != null && table.Rows.Count > 0)
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        var row = table.Rows[i];
                        var info = new RecipientInfo();
                        info.Id = row[0] as string;
                        info.CustomerId = row[1] as string;
                        info.Name = row[2] as string;
                        info.ProvId = row[3] as string;
                        info.CityId = row[4] as string;
                        info.CountId = row[5] as string;
                        info.Address = row[6] as string;
                        info.PostalCode = row[7] as string;
                        info.Mobilephone = row[8] as string;
                        info.Phone = row[9] as string;
                        info.QqNo = row[10] as string;
                        info.MsnNo = row[11] as string;
                        info.WangwangNo = row[12] as string;
                        info.Email = row[13] as string;
                        info.CustomerCompany = row[14] as string;
                        info.DeliveryOrgCode = row[15] as string;

                        results.Add(info);
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Turns each row of a TB_MDM_CUSTOMER_INFO table into a CustomerInfo by column index and
        /// attaches its child lists. A null or empty table gives an empty list. Each row triggers
        /// three further queries, so a table of 40 customers costs 120 extra round trips.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<CustomerInfo> BuildCustomerInfos(DataTable table)
        {
            var results = new List<CustomerInfo>();
            if (table != null && table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    var row = table.Rows[i];
                    var info = new CustomerInfo();
                    info.Id = row[0] as string;
                    info.Code = row[1] as string;
                    info.Name = row[2] as string;
                    info.StationCusCode = row[3] as string;
                    info.EnterpriceType = row[4] as string;
                    info.MainProduct = row[5] as string;
                    // string.Concat on a DBNull or null cell yields an empty string, which maps to
                    // a null date. Any other value is converted with Convert.ToDateTime and then
                    // formatted by UtilityHelper.FormatTime.
                    info.ContractStartDate = string.Concat(row[6])== "" ? null: UtilityHelper.FormatTime(Convert.ToDateTime(row[6]));
                    info.ContractEndDate = string.Concat(row[7])=="" ? null : UtilityHelper.FormatTime(Convert.ToDateTime(row[7]));
                    info.Used = row[8] as string;
                    info.Remark = row[9] as string;
                    info.EmpId = row[10] as string;
                    info.ManageOrgCode = row[11] as string;
                    info.ManageOrgId = row[12] as string;
                    info.OperateOrgId = row[13] as string;
                    info.OperateOrgCode = row[14] as string;
                    info.FullName = row[15] as string;
                    info.EnglishName = row[16] as string;
                    info.EnglishFullName = row[17] as string;
                    info.Type = row[18] as string;
                    info.SettleCustomerId = row[19] as string;
                    info.SettleCustomerCode = row[20] as string;
                    info.DispathEmpId = row[21] as string;
                    info.SalesEmpId = row[22] as string;
                    info.Status = row[23] as string;
                    // Index 24 is not read. Every customer built here carries VersionNo 0,
                    // whatever the stored value is.
                    info.VersionNo = 0;
                    info.CreateUserCode = row[25] as string;
                    info.CreateOrgCode = row[26] as string;
                    info.CreateTime = string.Concat(row[27]) == ""?null:UtilityHelper.FormatTime(Convert.ToDateTime(row[27]));
                    info.ModifyTime = string.Concat(row[28]) == "" ? null : UtilityHelper.FormatTime(Convert.ToDateTime(row[28]));
                    info.ModifyUserCode = row[29] as string;
                    info.ModifyOrgCode = row[30] as string;

                    info.BalanceType = row[31] as string;
                    // An empty numeric cell becomes 0. Otherwise the cell's text is parsed, so a
                    // cell holding 15 gives BillDay 15, while text that is not an integer makes
                    // int.Parse throw FormatException.
                    info.BillDay = string.Concat(row[32])==""?0:int.Parse(row[32].ToString());
                    info.LastPayDate = string.Concat(row[33])==""?0:int.Parse(row[33].ToString());
                    info.CreditLevel = row[34] as string;
                    info.BusinessDistrict = row[35] as string;
                    info.WebSite = row[36] as string;
                    info.Email = row[37] as string;
                    info.DiscountRate = string.Concat(row[38])==""?0:float.Parse(row[38].ToString());
                    info.CustomerCompany = row[39] as string;
                    info.AmountLimit = string.Concat(row[40]) == "" ? 0 : Convert.ToDouble(row[40]);

                    // Each child list comes from its own query keyed by the ID just read from this
                    // row, and each query is restricted to STATUS='1'.
                    var custAddInfos = GetCusAddress(info.Id);
                    var custTelInfos = GetCusTel(info.Id);
                    var recipientInfos = GetRecipiEnt(info.Id);

                    // Empty child lists are stored as null rather than as empty lists. Consumers
                    // must null-check CustomerAddresses, CustomerContacts and RecipientInfos
                    // before reading Count.
                    info.CustomerAddresses = custAddInfos.Count>0?custAddInfos:null;
                    info.CustomerContacts = custTelInfos.Count>0?custTelInfos:null;
                    info.RecipientInfos = recipientInfos.Count>0?recipientInfos:null;

                    results.Add(info);
                }
            }
            return results;
        }

        /// <summary>
        /// Customers in the given status whose UPLOAD is '0', fully built with their child lists.
        /// The enum is bound as its integer value, so a member whose value is 1 matches STATUS=1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CustomerInfo> GetCusUpload(CustomerStatus customerStatus)
        {
            var param = new List<ParameterInfo>();
            param.Add(new ParameterInfo("STATUS", (int)customerStatus));
            var dataSet = MdmDaoHelper.GetDataAccessBase.ExecuteDataset("select * from TB_MDM_CUSTOMER_INFO where STATUS=@STATUS and UPLOAD='0'", param);
            var results = new List<CustomerInfo>();
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                var table = dataSet.Tables[0];
                return BuildCustomerInfos(table);
            }

            return results;
        }
        /// <summary>
        /// Same as GetCusUpload but without the UPLOAD condition, so customers in every upload
        /// state are returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CustomerInfo> GetAllCusUpload(CustomerStatus customerStatus)
        {
            var param = new List<ParameterInfo>();
            param.Add(new ParameterInfo("STATUS", (int)customerStatus));
            var dataSet = MdmDaoHelper.GetDataAccessBase.ExecuteDataset("select * from TB_MDM_CUSTOMER_INFO where STATUS=@STATUS",param);
            var results = new List<CustomerInfo>();
            if (dataSet != null && dataSet.Tables.Count > 0)
            {
                var table = dataSet.Tables[0];
                return BuildCustomerInfos(table);
            }

            return results;
        }
        /// <summary>
        /// Counts rows with STATUS 0 and UPLOAD '1'. The literal 0 is concatenated into the text,
        /// so the statement binds no parameters. The scalar result is converted with
        /// Convert.ToInt32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCusUploadCount()
        {
            var sql = "select count(*) from TB_MDM_CUSTOMER_INFO where status=" + 0 + " and upload = '1'";
            var count = MdmDaoHelper.GetDataAccessBase.ExecuteScalar(sql);
            return Convert.ToInt32(count);
        }

        /// <summary>
        /// Returns the oldest pending customers (STATUS 0, UPLOAD '0'), ordered by creation time,
        /// as a batch of roughly 49 rows, each with its child lists built by BuildCustomerInfos.
        /// Returns an empty list when the data set has no table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<CustomerInfo> GetCusUploadByCpu()
        {
            var param = new List<ParameterInfo>();
            param.Add(new ParameterInfo("STATUS", 0));
            // The inner query keeps the first 49 rows by CREATE_TIME (rownum < 50) and takes the
            // latest of their times. The outer query then returns every pending row created at or
            // before that time. Example: if rows 49 and 50 share one CREATE_TIME, both come back,
            // so ties can push the batch past 49.
            var dataSet = MdmDaoHelper.GetDataAccessBase.ExecuteDataset(@"select *
  from (select * from TB_MDM_CUSTOMER_INFO where status=0 and upload = '0' order by CREATE_TIME )
 where CREATE_TIME <= (select max(CREATE_TIME) from (select CREATE_TIME from TB_MDM_CUSTOMER_INFO where status=0 and upload = '0' order by CREATE_TIME ) 
 where rownum < 50)", param);

            if (dataSet != null && dataSet.Tables.Count > 0)
            {

                var table = dataSet.Tables[0];

                return BuildCustomerInfos(table);
            }

            return new List<CustomerInfo>();
        }


        #endregion

        #region 客户信息更新
        /// <summary>
        /// For each result, sets UPLOAD to 1 and copies CustomerCode into both STATIONCUSCODE and
        /// CODE, matched by ID. All updates are joined into one semicolon-separated text and sent
        /// in a single ExecuteNonQuery call. A null or empty list sends nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateUpload(List<ReturnInfo> results)
        {
            if (results != null && results.Count > 0)
            {
                var update = new StringBuilder();
                foreach (var result in results)
                {
                    update.Append(@"update TB_MDM_CUSTOMER_INFO set UPLOAD = " + 1 + "");
                    // Values are embedded as quoted literals, so each one passes through
                    // EscapeSqlLiteral first. A null value concatenates as an empty string,
                    // producing CODE = ''.
                    update.Append(@",STATIONCUSCODE='"+ EscapeSqlLiteral(result.CustomerCode) + "'");
                    update.Append(@",CODE = '" + EscapeSqlLiteral(result.CustomerCode) + "' ");
                    update.Append(@" where ID='" + EscapeSqlLiteral(result.Id) + "'; ");
                }
                MdmDaoHelper.GetDataAccessBase.ExecuteNonQuery(update.ToString());
            }
        }
        /// <summary>
        /// Mirror of UpdateUpload that writes UPLOAD 2 instead of 1. It overwrites STATIONCUSCODE
        /// and CODE in the same way and sends every update in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateErrorUpload(List<ReturnInfo> results)
        {
            if (results != null && results.Count > 0)
            {
                var update = new StringBuilder();
                foreach (var result in results)
                {
                    update.Append(@"update TB_MDM_CUSTOMER_INFO set UPLOAD ="
                        + 2
                        + "");
                    update.Append(@",STATIONCUSCODE='"
                        + EscapeSqlLiteral(result.CustomerCode) 
                        + "'");
                    update.Append(@",CODE = '" + EscapeSqlLiteral(result.CustomerCode) + "' ");
                    update.Append(@" where ID='" + EscapeSqlLiteral(result.Id) + "'; ");
                }
                MdmDaoHelper.GetDataAccessBase.ExecuteNonQuery(update.ToString());
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal. For example,
        /// O'Neil becomes O''Neil. Null is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 客户入库
        /// <summary>
        /// Finds an existing customer for SaveCusInfo in fixed priority order. First it matches by
        /// settlement code through FindCusByCode. Then it matches TYPE '1' rows by contact name
        /// plus phone, then by name plus mobile phone. The first non-empty table wins, and null
        /// means no match. CustomerContacts[0] is read without a check, so the caller must supply
        /// at least one contact.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable FindCus(CustomerInfo customerInfo)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();

            try
            {
                var sql = "select * from TB_MDM_CUSTOMER_INFO where TYPE='1' and NAME=@NAME and PHONE=@PHONE";
                var param = new List<ParameterInfo>();

                var customerContact = customerInfo.CustomerContacts[0];
                DataTable table = null;
                //优先验证结算账户
                if (!string.IsNullOrEmpty(customerInfo.SettleCustomerCode))
                {
                    table = FindCusByCode(customerInfo);
                }
                if (table != null && table.Rows.Count > 0)
                {
                    Logger.Write("当前修改客户存在，SettleCustomerCode：" + customerInfo.SettleCustomerCode,"Dao");
                    return table;
                }
                if (customerContact != null)
                {
                    // A contact without a name cannot be matched, so the lookup stops with
                    // DataAccessException rather than searching by phone alone.
                    if (string.IsNullOrEmpty(customerContact.Name)) throw new DataAccessException();

                    if (!string.IsNullOrEmpty(customerContact.Phone))
                    {
                        param.Add(new ParameterInfo("NAME", customerContact.Name));
                        param.Add(new ParameterInfo("PHONE", customerContact.Phone));

                        // The same statement runs up to twice, binding PHONE first to the phone
                        // and then to the mobile phone. A hit on the phone returns before the
                        // mobile phone is tried.
                        table = conn.ExecuteDataTable(sql, param.ChangeDynamicParameters());
                        if (table != null && table.Rows.Count > 0)
                        {
                            return table;
                        }
                    }
                    
                    if (!string.IsNullOrEmpty(customerContact.Mobilephone))
                    {
                        param.Add(new ParameterInfo("NAME", customerContact.Name));
                        param.Add(new ParameterInfo("PHONE", customerContact.Mobilephone));

                        table = conn.ExecuteDataTable(sql, param.ChangeDynamicParameters());
                        if (table != null && table.Rows.Count > 0)
                        {
                            return table;
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs in finally, so the connection goes back to the factory whether the lookup
                // returns a table, returns null or throws.
                factory.Release(conn);
            }
        }

        /// <summary>
        /// Active customers (STATUS '1') whose STATIONCUSCODE or CODE equals the settlement code.
        /// One parameter is bound to both comparisons. FindCus calls this only when
        /// SettleCustomerCode is non-empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable FindCusByCode(CustomerInfo customerInfo)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();

            string sql = @"select * from TB_MDM_CUSTOMER_INFO where (STATIONCUSCODE=@STATIONCUSCODE or CODE=@STATIONCUSCODE) and STATUS='1'";

            var param = new List<ParameterInfo> { new ParameterInfo("STATIONCUSCODE", customerInfo.SettleCustomerCode) };

            try
            {
                return conn.ExecuteDataTable(sql, param.ChangeDynamicParameters());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }

        /// <summary>
        /// Upserts a customer together with its first address, first contact and first recipient.
        /// It throws DataAccessException when there is no contact. With no match, a new GUID
        /// becomes the customer ID shared by customer, address and contact, and all three rows are
        /// inserted. With a match, it reuses the found ID, updates the customer, inserts the
        /// address only if it is new, and updates or inserts the contact.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveCusInfo(CustomerInfo customerInfo)
        {

            if (customerInfo.CustomerContacts == null || customerInfo.CustomerContacts.Count < 1) throw new DataAccessException();
            var customerContact = customerInfo.CustomerContacts[0];
            CustomerAddressInfo customerAddress = null;

            // A missing address list yields a freshly constructed CustomerAddressInfo. The
            // comparisons and inserts below then never dereference a null address.
            if (customerInfo.CustomerAddresses == null || customerInfo.CustomerAddresses.Count < 1)
            {
                customerAddress = new CustomerAddressInfo();
            }
            else
            {
                customerAddress = customerInfo.CustomerAddresses[0];
            }

            var table = FindCus(customerInfo);

            if (table == null || table.Rows.Count <= 0)
            {
                // The chained assignment gives customer, address and contact the same new GUID
                // string before any insert runs, so both child rows reference the customer row.
                customerInfo.Id = customerAddress.CustomerId = customerContact.CustomerId= Guid.NewGuid().ToString();
                InsertCus(customerInfo);
                cusAddressDao.InsertCusAddress(customerAddress);
                cusTelDao.InsertCusTel(customerContact);
            }
            else
            {
                string id = "";
                string customerId = "";
                var addressKnown = false;
                // ID is read from every matched row, so with several matches the last row's ID is
                // kept. addressKnown becomes true if any row's ADDRESS, COUNTID and CITYID all
                // equal the incoming values, with a null or empty incoming value compared as ''.
                // DBNull.ToString() is also '', so a field that is empty on both sides counts as
                // equal.
                for (var i = 0; i < table.Rows.Count; i++)
                {
                    var info = table.Rows[i];
                    id = info["ID"] as string;
                    customerId = info["ID"] as string;
                    if (info["ADDRESS"].ToString() == (string.IsNullOrEmpty(customerAddress.Address) ? "" : customerAddress.Address)
                        && info["COUNTID"].ToString() == (string.IsNullOrEmpty(customerAddress.CountId) ? "" : customerAddress.CountId)
                        && info["CITYID"].ToString() == (string.IsNullOrEmpty(customerAddress.CityId) ? "" : customerAddress.CityId))
                    {
                        addressKnown = true;
                    }
                }

                // A matched row with an empty ID gives nothing to update against, so the save
                // aborts with DataAccessException before any write.
                if (string.IsNullOrEmpty(customerId)) throw new DataAccessException("客户不存在");
                customerContact.Id = id;
                customerInfo.Id = customerAddress.CustomerId = customerContact.CustomerId = customerId;
                // An address with no street, county or city counts as already known. A blank
                // address is therefore never inserted for an existing customer.
                if (string.IsNullOrEmpty(customerAddress.Address) && string.IsNullOrEmpty(customerAddress.CountId) && string.IsNullOrEmpty(customerAddress.CityId))
                {
                    addressKnown = true;
                }
                if (!addressKnown)
                {
                    cusAddressDao.InsertCusAddress(customerAddress);
                }
                // UpdateCus rewrites only the fields that are non-empty on the incoming object,
                // and it resets UPLOAD to 0.
                UpdateCus(customerInfo);
                if (string.IsNullOrEmpty(customerContact.Id))
                {
                    customerContact.Id = Guid.NewGuid().ToString();
                    cusTelDao.InsertCusTel(customerContact);
                }
                else
                {
                    cusTelDao.UpdateCusTel(customerContact);
                }
            }

            // Only the first recipient is saved. It is tied to the final customer ID and then
            // looked up through recipientDao.FindRecipient. On a hit, the first row's recipient_id
            // is copied onto it and the recipient is updated; otherwise a new recipient is
            // inserted.
            if (customerInfo.RecipientInfos != null && customerInfo.RecipientInfos.Count > 0)
            {
                var recipient = customerInfo.RecipientInfos[0];
                recipient.CustomerId = customerInfo.Id;

                var tableRec = recipientDao.FindRecipient(recipient);
                if (tableRec != null && tableRec.Rows.Count > 0)
                {
                    // DataRow name lookup is case-insensitive when names are unambiguous, so a
                    // column returned as RECIPIENT_ID also resolves here.
                    var id = tableRec.Rows[0]["recipient_id"].ToString();
                    recipient.Id = id;
                    recipientDao.UpdateCusRecipient(recipient);
                }
                else
                {
                    recipientDao.InsertCusRecipient(recipient);
                }
            }
        }

        /// <summary>
        /// Inserts one TB_MDM_CUSTOMER_INFO row from GetParameters, which always sets UPLOAD to 1
        /// and fills the address columns from the first address. Oracle's to_date converts the date
        /// strings: contract dates must be yyyy-MM-dd, and create and modify times yyyy-MM-dd
        /// HH24:mi:ss. A string in another layout makes the statement fail; the transaction is
        /// rolled back and the exception rethrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertCus(CustomerInfo customerInfo)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            var trans = conn.BeginTransaction();
            try
            {
                DynamicParameters paramter = GetParameters(customerInfo);
                conn.Execute(@"insert into TB_MDM_CUSTOMER_INFO
                                (ID, CODE, NAME, STATIONCUSCODE, ENTERPRICETYPE, MAINPRODUCT, CONTRACTSTARTDATE, CONTRACTENDDATE, USED, REMARK, EMPID, MANAGEORGCODE, 
                                MANAGEORGID, OPERATEORGID, OPERATEORGCODE, FULLNAME, ENGLISHNAME, ENGLISHFULLNAME, TYPE, SETTLECUSTOMERID, SETTLECUSTOMERCODE, DISPATHEMPID, SALESEMPID, 
                                STATUS, VERSIONNO, CREATEUSERCODE, CREATEORGCODE, CREATETIME, MODIFYTIME, MODIFYUSERCODE, MODIFYORGCODE, BALANCETYPE, BILLDAY, LASTPAYDATE, CREDITLEVEL, BUSINESSDISTRICT, NATIONID, PROVID, CITYID, COUNTID, ADDRESS, POSTCODE, WEBSITE, EMAIL, DISCOUNTRATE, CUSTOMERCOMPANY, UPLOAD, ISCOD, ISAUDITPASS, ISAUDITPASSNAME, CODCUSTOMERFLAG,AMOUNTLIMIT)
                                values
                                (@ID, @CODE, @NAME, @STATIONCUSCODE, @ENTERPRICETYPE, @MAINPRODUCT, to_date(@CONTRACTSTARTDATE,'yyyy-MM-dd'), to_date(@CONTRACTENDDATE,'yyyy-MM-dd'), @USED, @REMARK, @EMPID, @MANAGEORGCODE, 
                                @MANAGEORGID, @OPERATEORGID, @OPERATEORGCODE, @FULLNAME, @ENGLISHNAME, @ENGLISHFULLNAME, @TYPE, @SETTLECUSTOMERID, @SETTLECUSTOMERCODE, @DISPATHEMPID, @SALESEMPID,
                                @STATUS, @VERSIONNO, @CREATEUSERCODE, @CREATEORGCODE, to_date(@CREATETIME,'yyyy-MM-dd HH24:mi:ss'), to_date(@MODIFYTIME,'yyyy-MM-dd HH24:mi:ss'), @MODIFYUSERCODE, @MODIFYORGCODE, @BALANCETYPE, @BILLDAY, @LASTPAYDATE, @CREDITLEVEL, @BUSINESSDISTRICT, @NATIONID, @PROVID, @CITYID, @COUNTID, @ADDRESS, @POSTCODE, @WEBSITE, @EMAIL, @DISCOUNTRATE, @CUSTOMERCOMPANY, @UPLOAD, @ISCOD, @ISAUDITPASS, @ISAUDITPASSNAME, @CODCUSTOMERFLAG,@AMOUNTLIMIT)",paramter);
                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }

        /// <summary>
        /// Builds an UPDATE that always sets UPLOAD 0 and takes the modify org, time and user from
        /// the current login. It then appends only the optional columns whose incoming values are
        /// non-empty. An empty or null value leaves the stored column unchanged rather than
        /// clearing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCus(CustomerInfo customerInfo)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            var trans = conn.BeginTransaction();

            try
            {
                // The base text ends with a comma, and every optional clause also ends with one,
                // so exactly one trailing comma remains for the Remove below. Example: with only
                // BalanceType set, the text ends in BALANCETYPE=@BALANCETYPE, and becomes
                // BALANCETYPE=@BALANCETYPE WHERE ID=@ID.
                var sql = new StringBuilder(@"UPDATE TB_MDM_CUSTOMER_INFO SET UPLOAD=@UPLOAD, MODIFYORGCODE=@MODIFYORGCODE, MODIFYTIME=@MODIFYTIME, MODIFYUSERCODE=@MODIFYUSERCODE,");
                var paramList = new List<ParameterInfo>();
                paramList.Add(new ParameterInfo("ID", customerInfo.Id));
                // MODIFYORGCODE takes the signed-in user's station ID, and MODIFYUSERCODE takes
                // the login name, both read from AuthUserInfo. MODIFYTIME comes from
                // CoreTime.SystemTime.
                paramList.Add(new ParameterInfo("MODIFYORGCODE", AuthUserInfo.StationId));
                paramList.Add(new ParameterInfo("MODIFYTIME", CoreTime.SystemTime));
                paramList.Add(new ParameterInfo("MODIFYUSERCODE", AuthUserInfo.LoginName));
                paramList.Add(new ParameterInfo("UPLOAD", 0));
                if (!string.IsNullOrEmpty(customerInfo.StationCusCode))
                {
                    sql.Append(@" STATIONCUSCODE=@STATIONCUSCODE,");
                    paramList.Add(new ParameterInfo("STATIONCUSCODE", customerInfo.StationCusCode));
                }
                if (!string.IsNullOrEmpty(customerInfo.DispathEmpId))
                {
                    sql.Append(@" DISPATHEMPID=@DISPATHEMPID,");
                    paramList.Add(new ParameterInfo("DISPATHEMPID", customerInfo.DispathEmpId));

                }
                if (!string.IsNullOrEmpty(customerInfo.SettleCustomerId))
                {
                    sql.Append(@" SETTLECUSTOMERID=@SETTLECUSTOMERID,");
                    paramList.Add(new ParameterInfo("SETTLECUSTOMERID", customerInfo.SettleCustomerId));
                }

                if (!string.IsNullOrEmpty(customerInfo.SettleCustomerCode))
                {
                    sql.Append(@" SETTLECUSTOMERCODE=@SETTLECUSTOMERCODE,");
                    paramList.Add(new ParameterInfo("SETTLECUSTOMERCODE", customerInfo.SettleCustomerCode));
                }
                if (!string.IsNullOrEmpty(customerInfo.BalanceType))
                {
                    sql.Append(@" BALANCETYPE=@BALANCETYPE,");
                    paramList.Add(new ParameterInfo("BALANCETYPE", customerInfo.BalanceType));
                }
                if (!string.IsNullOrEmpty(customerInfo.CustomerCompany))
                {
                    sql.Append(@" CUSTOMERCOMPANY=@CUSTOMERCOMPANY,");
                    paramList.Add(new ParameterInfo("CUSTOMERCOMPANY", customerInfo.CustomerCompany));
                }
                // Removes the single trailing comma left by the last SET clause before WHERE is
                // appended.
                sql.Remove(sql.Length - 1, 1);
                sql.Append(@" WHERE ID=@ID");
                conn.Execute(sql.ToString(), paramList.ChangeDynamicParameters());
                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }
        #endregion

        #region 新增客户
        /// <summary>
        /// Upserts a list of customers inside one transaction. For each item it counts rows with
        /// the same ID. If one exists, it updates the name, address, employee, full-name and email
        /// columns; otherwise it inserts the full row. Any exception rolls back the transaction and
        /// is rethrown. An empty list commits without touching the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Store(List<CustomerInfo> obj)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            var trans = conn.BeginTransaction();

            try
            {
                // A null list throws inside the try block, which rolls back and rethrows like any
                // other failure.
                foreach (var item in obj)
                {
                    var paramter = GetParameters(item);

                    // Existence is decided by ID alone. The update branch writes only a subset of
                    // columns, so CODE, STATUS, UPLOAD and the other columns keep their stored
                    // values for existing customers.
                    if (conn.ExecuteScalar<long>(@"select COUNT(1) from TB_MDM_CUSTOMER_INFO where ID= @ID",
                        new
                        {
                            ID=item.Id
                        }
                        ) > 0)
                        conn.Execute(@"update TB_MDM_CUSTOMER_INFO set
                                NAME=@NAME,NATIONID=@NATIONID,PROVID=@PROVID,CITYID=@CITYID,COUNTID=@COUNTID,ADDRESS=@ADDRESS,POSTCODE=@POSTCODE,EMPID=@EMPID,SALESEMPID=@SALESEMPID,
                                FULLNAME=@FULLNAME,EMAIL=@EMAIL where ID =@ID ", paramter, trans);
                    else
                        conn.Execute(@"insert into TB_MDM_CUSTOMER_INFO
                                (ID, CODE, NAME, STATIONCUSCODE, ENTERPRICETYPE, MAINPRODUCT, CONTRACTSTARTDATE, CONTRACTENDDATE, USED, REMARK, EMPID, MANAGEORGCODE, 
                                MANAGEORGID, OPERATEORGID, OPERATEORGCODE, FULLNAME, ENGLISHNAME, ENGLISHFULLNAME, TYPE, SETTLECUSTOMERID, SETTLECUSTOMERCODE, DISPATHEMPID, SALESEMPID, 
                                STATUS, VERSIONNO, CREATEUSERCODE, CREATEORGCODE, CREATETIME, MODIFYTIME, MODIFYUSERCODE, MODIFYORGCODE, BALANCETYPE, BILLDAY, LASTPAYDATE, CREDITLEVEL, BUSINESSDISTRICT, NATIONID, PROVID, CITYID, COUNTID, ADDRESS, POSTCODE, WEBSITE, EMAIL, DISCOUNTRATE,AMOUNTLIMIT)
                                values
                                (@ID, @CODE, @NAME, @STATIONCUSCODE, @ENTERPRICETYPE, @MAINPRODUCT, @CONTRACTSTARTDATE, @CONTRACTENDDATE, @USED, @REMARK, @EMPID, @MANAGEORGCODE, 
                                @MANAGEORGID, @OPERATEORGID, @OPERATEORGCODE, @FULLNAME, @ENGLISHNAME, @ENGLISHFULLNAME, @TYPE, @SETTLECUSTOMERID, @SETTLECUSTOMERCODE, @DISPATHEMPID, @SALESEMPID,
                                @STATUS, @VERSIONNO, @CREATEUSERCODE, @CREATEORGCODE, @CREATETIME, @MODIFYTIME, @MODIFYUSERCODE, @MODIFYORGCODE, @BALANCETYPE, @BILLDAY, @LASTPAYDATE, @CREDITLEVEL, @BUSINESSDISTRICT, @NATIONID, @PROVID, @CITYID, @COUNTID, @ADDRESS, @POSTCODE, @WEBSITE, @EMAIL, @DISCOUNTRATE,@AMOUNTLIMIT)", paramter,
                                trans);
                }
                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }

        /// <summary>
        /// Maps a CustomerInfo to Dapper parameters named after the table columns; InsertCus and
        /// Store both use it. UPLOAD is always 1, whatever the object holds. Date and time fields
        /// are passed as the strings stored on the object: InsertCus wraps them in to_date, while
        /// Store binds them as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DynamicParameters GetParameters(CustomerInfo obj)
        {
            var parameter = new DynamicParameters();
            parameter.Add("ID", obj.Id);
            parameter.Add("CODE", obj.Code);
            parameter.Add("NAME", obj.Name);
            parameter.Add("STATIONCUSCODE", obj.StationCusCode);
            parameter.Add("ENTERPRICETYPE", obj.EnterpriceType);
            parameter.Add("MAINPRODUCT", obj.MainProduct);
            parameter.Add("CONTRACTSTARTDATE", obj.ContractStartDate);
            parameter.Add("CONTRACTENDDATE", obj.ContractEndDate);
            parameter.Add("USED", obj.Used);
            parameter.Add("REMARK", obj.Remark);
            parameter.Add("EMPID", obj.EmpId);
            parameter.Add("MANAGEORGCODE", obj.ManageOrgCode);
            parameter.Add("MANAGEORGID", obj.ManageOrgId);
            parameter.Add("OPERATEORGID", obj.OperateOrgId);
            parameter.Add("OPERATEORGCODE", obj.OperateOrgCode);
            parameter.Add("FULLNAME", obj.FullName);
            parameter.Add("ENGLISHNAME", obj.EnglishName);
            parameter.Add("ENGLISHFULLNAME", obj.EnglishFullName);
            parameter.Add("TYPE", obj.Type);
            parameter.Add("SETTLECUSTOMERID", obj.SettleCustomerId);
            parameter.Add("SETTLECUSTOMERCODE", obj.SettleCustomerCode);
            parameter.Add("DISPATHEMPID", obj.DispathEmpId);
            parameter.Add("SALESEMPID", obj.SalesEmpId);
            parameter.Add("STATUS", obj.Status);
            parameter.Add("VERSIONNO", obj.VersionNo);
            parameter.Add("CREATEUSERCODE", obj.CreateUserCode);
            parameter.Add("CREATEORGCODE", obj.CreateOrgCode);
            parameter.Add("CREATETIME", obj.CreateTime);
            parameter.Add("MODIFYTIME", obj.ModifyTime);
            parameter.Add("MODIFYUSERCODE", obj.ModifyUserCode);
            parameter.Add("MODIFYORGCODE", obj.ModifyOrgCode);
            parameter.Add("BALANCETYPE", obj.BalanceType);
            parameter.Add("BILLDAY", obj.BillDay);
            parameter.Add("LASTPAYDATE", obj.LastPayDate);
            parameter.Add("CREDITLEVEL", obj.CreditLevel);
            parameter.Add("BUSINESSDISTRICT", obj.BusinessDistrict);
            parameter.Add("WEBSITE", obj.WebSite);
            parameter.Add("EMAIL", obj.Email);
            parameter.Add("DISCOUNTRATE", obj.DiscountRate);
            parameter.Add("CUSTOMERCOMPANY", obj.CustomerCompany);
            parameter.Add("UPLOAD", 1);
            parameter.Add("ISCOD", obj.IsCod);
            parameter.Add("ISAUDITPASS", obj.IsAuditPass);
            parameter.Add("ISAUDITPASSNAME", obj.IsAuditPassName);
            parameter.Add("CODCUSTOMERFLAG", obj.CodCustomerFlag);
            parameter.Add("AMOUNTLIMIT", obj.AmountLimit);
            // 客户表的地址字段取自客户的第一个地址
            var address = obj.CustomerAddresses != null && obj.CustomerAddresses.Count > 0 ? obj.CustomerAddresses[0] : new CustomerAddressInfo();
            // When the customer has no address, the six address parameters take the values of a
            // freshly constructed CustomerAddressInfo.
            parameter.Add("NATIONID", address.NationId);
            parameter.Add("PROVID", address.ProvinceId);
            parameter.Add("CITYID", address.CityId);
            parameter.Add("COUNTID", address.CountId);
            parameter.Add("ADDRESS", address.Address);
            parameter.Add("POSTCODE", address.PostalCode);
            return parameter;
        }
        #endregion

        #region 客户查询
        /// <summary>
        /// Runs the shared selectSql statement with QUERY bound to the input plus a trailing '%'.
        /// For example, the input Main is bound as Main%.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindSendCustomerByAddress(string query)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                string sql = selectSql;
                var param = new DynamicParameters();
                param.Add("QUERY", query + "%");
                return conn.ExecuteDataTable(sql, param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }
        /// <summary>
        /// Finds send customers whose contact phone or recipient phone contains the input. The SQL
        /// prepends '%' and the code appends '%', so 1380 becomes the pattern %1380% and matches
        /// anywhere in the number. The branches are joined with union all, so a customer matched
        /// through both a contact and a recipient appears twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindSendCustomerByPhone(string query)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                // The contact branch keeps only active, used customers with UPLOAD 0 or 2 that are
                // not COD customers, unless ISAUDITPASS is 0. The recipient branch applies the
                // same filters except the COD condition.
                string sql = @" select * from (SELECT ID,CODE,NAME,ADDRESS,NATIONID,PROVID,CITYID,COUNTID,MOBILEPHONE,PHONE,EMAIL,EMPID,USED,SETTLECUSTOMERCODE, UPLOAD  from (select CUSTOMER_ID from TB_MDM_CUSTOMER_CONTACT where phone like '%' || @QUERY) a left join 
                (select * from  TB_MDM_CUSTOMER_INFO  where status=1 and used='1' and upload in (0,2) and (ISCOD <> 1 or ISAUDITPASS=0)) b ON a.CUSTOMER_ID=b.ID) where ID is not null union all";

                sql += @" SELECT ID,CODE,NAME,ADDRESS,NATIONID,PROVID,CITYID,COUNTID,MOBILEPHONE,PHONE,EMAIL,EMPID,USED,SETTLECUSTOMERCODE, UPLOAD  
                    from (select CUSTOMER_ID from TB_MDM_RECIPIENT where phone like '%' || @QUERY) a left join 
                (select * from  TB_MDM_CUSTOMER_INFO  where status=1 and used='1' and upload in (0,2)) b ON a.CUSTOMER_ID=b.ID";

                var param = new DynamicParameters();
                param.Add("QUERY", query + "%");
                return conn.ExecuteDataTable(sql, param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }
        /// <summary>
        /// Prefix match on NAME (Li becomes Li%) among active, used customers with UPLOAD 0 or 2.
        /// COD customers are excluded unless ISAUDITPASS is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindSendCustomerByName(string query)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                string sql = @"SELECT ID,CODE,NAME,ADDRESS,NATIONID,PROVID,CITYID,COUNTID,MOBILEPHONE,PHONE,EMAIL,EMPID,USED,SETTLECUSTOMERCODE, UPLOAD  
                    from TB_MDM_CUSTOMER_INFO where status=1 and used='1' and upload in (0,2) and (ISCOD <> 1 or ISAUDITPASS=0)";

                sql += " and name like @QUERY";
                var param = new DynamicParameters();
                param.Add("QUERY", query + "%");
                return conn.ExecuteDataTable(sql, param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }
        /// <summary>
        /// Prefix match on CODE with the same status, used and upload filters as the name search,
        /// but without the COD restriction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindSendCustomerByCode(string query)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                string sql = @"SELECT ID,CODE,NAME,ADDRESS,NATIONID,PROVID,CITYID,COUNTID,MOBILEPHONE,PHONE,EMAIL,EMPID,USED,SETTLECUSTOMERCODE, UPLOAD  
                    from TB_MDM_CUSTOMER_INFO where status=1 and used='1' and upload in (0,2)";
                sql += " and CODE like @QUERY";
                
                var param = new DynamicParameters();
                param.Add("QUERY", query + "%");
                return conn.ExecuteDataTable(sql, param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }
        /// <summary>
        /// Exact CODE match among STATUS '1' rows, with no wildcard added. Returns only ID, CODE
        /// and NAME of the first row, or null when nothing matches. The query has no ORDER BY, so
        /// when several rows share a code, which one comes first is not defined.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataRow FindSendCustomerNameByCode(string query)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                string sql = @"SELECT ID,CODE,NAME from TB_MDM_CUSTOMER_INFO where STATUS='1' 
                and CODE = @QUERY";
                var param = new DynamicParameters();
                param.Add("QUERY", query);
                var table= conn.ExecuteDataTable(sql, param);
                if (table.Rows.Count > 0) { return table.Rows[0]; } else { return null; }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }
        /// <summary>
        /// Prefix match on STATIONCUSCODE among active, used customers. Unlike the other send
        /// searches, it filters on neither UPLOAD nor COD.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindSendCustomerByStationCode(string query)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                string sql = @"SELECT ID,CODE,NAME,ADDRESS,NATIONID,PROVID,CITYID,COUNTID,MOBILEPHONE,PHONE,EMAIL,EMPID,USED,SETTLECUSTOMERCODE, UPLOAD  
                    from TB_MDM_CUSTOMER_INFO where status=1 and used='1' and (stationcuscode like @QUERY)";
                var param = new DynamicParameters();
                param.Add("QUERY", query + "%");
                return conn.ExecuteDataTable(sql, param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }

        /// <summary>
        /// Appends to ReceiveSql a subquery that collects customer IDs by contact phone and by
        /// recipient phone, each a contains match ('%' plus input plus '%'). An optional ID filter
        /// and ReceiveSqlOrderBy follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindReceiveCustomerByPhone(string customerId, string query)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                string sql = ReceiveSql + @" select CUSTOMER_ID from TB_MDM_CUSTOMER_CONTACT where phone like '%' || @QUERY";
                sql += @" union all " + @"SELECT b.CUSTOMER_ID from (select * from TB_MDM_RECIPIENT where phone like '%' || @QUERY) a left join TB_MDM_CUSTOMER_CONTACT b ON a.CUSTOMER_ID=b.ID)d on main.ID=d.CUSTOMER_ID";
                List<ParameterInfo> pList = new List<ParameterInfo>() { new ParameterInfo() { Name = "QUERY", Value = query + "%" } };
                // The customer ID filter is added only for a non-empty customerId. Null or ''
                // searches across all customers.
                if (!string.IsNullOrEmpty(customerId))
                {
                    sql += " where main.ID in " + "@CUSTOMER_ID";
                    pList.Add(new ParameterInfo() { Name = "CUSTOMER_ID", Value = customerId });
                }
                sql += ReceiveSqlOrderBy;
                return conn.ExecuteDataTable(sql, pList.ChangeDynamicParameters());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }

        /// <summary>
        /// Prefix match on main.address placed after ReceiveSql, optionally narrowed to one
        /// customer ID, then followed by ReceiveSqlOrderBy. This filter already opens with WHERE,
        /// so the optional clause is joined with AND.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindReceiveCustomerByAddress(string customerId, string query)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                string sql = ReceiveSql + @" WHERE main.address LIKE @QUERY";
                List<ParameterInfo> pList = new List<ParameterInfo>() { new ParameterInfo() { Name = "QUERY", Value = query + "%" } };
                if (!string.IsNullOrEmpty(customerId))
                {
                    sql += " and main.ID in " + "@CUSTOMER_ID";
                    pList.Add(new ParameterInfo() { Name = "CUSTOMER_ID", Value = customerId });
                }
                sql += ReceiveSqlOrderBy;
                return conn.ExecuteDataTable(sql, pList.ChangeDynamicParameters());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }

        /// <summary>
        /// Same shape as the address search but with a prefix match on main.NAME. For example, Li
        /// binds as Li%.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindReceiveCustomerByName(string customerId, string query)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                string sql = ReceiveSql + @" WHERE main.NAME LIKE @QUERY";
                List<ParameterInfo> pList = new List<ParameterInfo>() { new ParameterInfo() { Name = "QUERY", Value = query + "%" } };
                if (!string.IsNullOrEmpty(customerId))
                {
                    sql += " and main.ID in " + "@CUSTOMER_ID";
                    pList.Add(new ParameterInfo() { Name = "CUSTOMER_ID", Value = customerId });
                }
                sql += ReceiveSqlOrderBy;
                return conn.ExecuteDataTable(sql, pList.ChangeDynamicParameters());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }

        /// <summary>
        /// Resolves a caller's number to customer rows. The data CTE gathers customer IDs whose
        /// contact phone or recipient phone contains the number, and every customer row is then
        /// left-joined to that set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindCustomerByCallPhone(string query)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                string sql = @" with data as(SELECT t.CUSTOMER_ID from TB_MDM_CUSTOMER_CONTACT t where t.phone like '%' || @QUERY  --and t.status = '1'
                           union all  
                       SELECT a.CUSTOMER_ID from  (select *
                        from TB_MDM_RECIPIENT
                        where phone like '%' || @QUERY) a --and status = '1'
                        left join TB_MDM_CUSTOMER_CONTACT b ON a.CUSTOMER_ID=b.ID) 
                        select * from tb_mdm_customer_info t1 left join data on t1.id=data.customer_id and t1.status = 1 and t1.used='1' and t1.upload in (0,2)
              where (t1.ISCOD <> 1 or t1.ISAUDITPASS=0)";

                // The status, used and upload conditions sit in the left join's ON clause, so they
                // only decide whether data matches. Requiring a non-null data.customer_id keeps
                // only customers that match a phone and pass those conditions. The COD condition
                // applies to all rows through WHERE, and a customer matching two phones appears
                // twice.
                sql = sql + " and data.customer_id is not null";

                var param = new ParameterInfo();
                param.Name = "QUERY";
                param.Value= query + "%";
                return conn.ExecuteDataTable(sql, new List<ParameterInfo> { param }.ChangeDynamicParameters());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }

        /// <summary>
        /// Runs selectSql as a long scalar with CODE bound to the customer code and both ISCOD and
        /// ISAUDITPASS bound to '1'. Any value above zero gives true; zero gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckIsCollection(string customerCode)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                var param = new DynamicParameters();
                param.Add("CODE", customerCode);
                param.Add("ISCOD", "1");
                param.Add("ISAUDITPASS", "1");
                var tmp = conn.ExecuteScalar<long>(selectSql, param);
                if (tmp > 0) return true;
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }

        }

        /// <summary>
        /// Lists ID and NAME of active, used TYPE '1' customers whose VALIDATEENDDATE is null or
        /// earlier than the database time (sysdate). TYPE is fixed, so the ordering is effectively
        /// by NAME. No parameters are bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindCustomerByType(string query)
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                string sql = @"SELECT ID, NAME from TB_MDM_CUSTOMER_INFO where STATUS='1' 
                and TYPE = '1' and USED='1' and (VALIDATEENDDATE is null or sysdate > VALIDATEENDDATE) order by TYPE,NAME";
                
                return conn.ExecuteDataTable(sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }

        
        #region 结算月结

        /// <summary>
        /// Builds option pairs for customers tied to the signed-in user's station. DATANAME is
        /// NAME-ADDRESS and DATAVALUE is ID|BALANCETYPE|NAME; for example, ID c1, balance type 2
        /// and name N give c1|2|N. Oracle treats null as empty in ||, so a missing address yields
        /// N-.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindForeignCustomer()
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                // EMPID is bound to the station ID. A customer qualifies if its CREATEORGCODE
                // equals that org's MANAGE_ORG_CODE in TB_MDM_ORG, or if its MANAGEORGID is the
                // station itself.
                var pList = new List<ParameterInfo>() 
                { 
                    new ParameterInfo(){Name="STATUS",Value= CustomerStatus.Checked},
                    new ParameterInfo(){Name="USED",Value="1"},
                    new ParameterInfo(){Name="EMPID",Value=AuthUserInfo.StationId}
                };
                return conn.ExecuteDataTable(
                    @"select NAME||'-'||ADDRESS DATANAME,ID||'|'||BALANCETYPE||'|'||NAME DATAVALUE 
                    from TB_MDM_CUSTOMER_INFO 
                    where STATUS=@STATUS and USED=@USED and (CREATEORGCODE=(select MANAGE_ORG_CODE from TB_MDM_ORG where ID=@EMPID) or MANAGEORGID=@EMPID)
                    and (VALIDATEENDDATE is null or sysdate > VALIDATEENDDATE)
                    order by MODIFYTIME desc",
                    pList.ChangeDynamicParameters());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }
        /// <summary>
        /// Same option pairs and the same status, used and validity filters as FindForeignCustomer,
        /// but without the station restriction. The most recently modified customers come first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable FindSendCustomer()
        {
            var factory = new DbFactory(DataBaseName.CRM);
            var conn = factory.CreateDbConnection();
            try
            {
                var pList = new List<ParameterInfo>() 
                { 
                    new ParameterInfo(){Name="STATUS",Value= CustomerStatus.Checked},
                    new ParameterInfo(){Name="USED",Value="1"}
                };
                return conn.ExecuteDataTable(
                    @"select NAME||'-'||ADDRESS DATANAME,ID||'|'||BALANCETYPE||'|'||NAME DATAVALUE 
                    from TB_MDM_CUSTOMER_INFO 
                    where STATUS=@STATUS and USED=@USED
                    and (VALIDATEENDDATE is null or sysdate > VALIDATEENDDATE)
                    order by MODIFYTIME desc",
                    pList.ChangeDynamicParameters());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(conn);
            }
        }
        #endregion
        #endregion
    }
}
