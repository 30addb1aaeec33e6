/*
 * Reads and writes recipient rows of the t_cus_recipient table in the CRM database through Dapper.
 * Store, InsertCusRecipient and UpdateCusRecipient each open their own connection from DbFactory.
 * Each runs its writes in one transaction that is rolled back and rethrown on any exception, and
 * releases the connection in finally. All three take their values from GetParameters, whose names
 * match the SQL placeholders. FindRecipient and IsNewRecipient look a recipient up by customer,
 * name, region column and address, trying the landline phone before the mobile number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using C5.Mdm.Service.Contract;
using C5.Common;
using Dapper;
using Dapper.Data;
using NORRAREL.Framework.Client.DataAccess;
namespace C5.Mdm.Client.Service.Dao
{
    /// <summary>
    /// Has no fields, so each method acquires and releases its own connection and nothing carries
    /// over between calls.
    /// </summary>
    internal class RecipientDao
    {
        /// <summary>
        /// 存储客户收件人信息
        /// </summary>
        /// <param name="obj"></param>
        public void Store(List<CustomerInfo> obj)
        {
            // The transaction is begun before the loops so all customers' recipients are written
            // as one unit; a failure on any recipient undoes the rows already written for earlier
            // ones.
            DbFactory factory = new DbFactory(DataBaseName.CRM);
            IDbConnection DB = factory.CreateDbConnection();
            IDbTransaction tran = DB.BeginTransaction();

            try
            {
                // An empty list commits an empty transaction. A null list, or a customer whose
                // RecipientInfos is null, throws inside the try and is rolled back.
                foreach (CustomerInfo customer in obj)
                {
                    foreach (RecipientInfo recipient in customer.RecipientInfos)
                    {
                        // One parameter set per recipient serves both the UPDATE and the INSERT,
                        // since both statements use the same sixteen placeholder names.
                        DynamicParameters para = GetParameters(recipient);
                        // Upsert by recipient_id. The existence check runs in the same transaction
                        // as the writes, so it sees rows inserted earlier in this loop. Example: a
                        // list holding the same Id twice inserts it the first time and updates it
                        // the second, and the later values win.
                        if (DB.ExecuteScalar<long>("SELECT count(*) FROM t_cus_recipient WHERE recipient_id = @Id", new { Id = recipient.Id }, tran) > 0)
                            DB.Execute("UPDATE t_cus_recipient SET cus_id = @CustomerId,name = @Name,prov_id = @ProvId,city_id = @CityId,count_id = @CountId,address = @Address,postal_code = @PostalCode,mobilephone = @Mobilephone,phone = @Phone,qq_no = @QqNo,msn_no = @MsnNo,wangwang_no = @WangwangNo,email = @Email,cus_company= @CustomerCompany,deliver_org_code= @DeliveryOrgCode WHERE recipient_id = @Id", para, tran);
                        else
                            DB.Execute("INSERT INTO t_cus_recipient (recipient_id,cus_id,name,prov_id,city_id,count_id,address,postal_code,mobilephone,phone,qq_no,msn_no,wangwang_no,email,cus_company,deliver_org_code)VALUES (@Id,@CustomerId,@Name,@ProvId,@CityId,@CountId,@Address,@PostalCode,@Mobilephone,@Phone,@QqNo,@MsnNo,@WangwangNo,@Email,@CustomerCompany,@DeliveryOrgCode)", para, tran);
                    }
                }

                // Commit happens only after every recipient of every customer has been written.
                tran.Commit();
            }
            catch (Exception ex)
            {
                // Rolling back before rethrowing discards the partial upsert, and the caller still
                // receives the exception.
                tran.Rollback();
                throw ex;
            }
            finally
            {
                // Runs on success and failure alike, handing the connection back to the factory.
                factory.Release(DB);
            }
        }

        /// <summary>
        /// Maps every RecipientInfo field to a Dapper parameter named after the @ placeholders used
        /// by Store, InsertCusRecipient and UpdateCusRecipient. Renaming one side without the other
        /// leaves a placeholder unbound.
        /// </summary>
        public DynamicParameters GetParameters(RecipientInfo obj)
        {
            DynamicParameters para = new DynamicParameters();
            para.Add("Id", obj.Id);
            para.Add("CustomerId", obj.CustomerId);
            para.Add("Name", obj.Name);
            para.Add("ProvId", obj.ProvId);
            para.Add("CityId", obj.CityId);
            para.Add("CountId", obj.CountId);
            para.Add("Address", obj.Address);
            para.Add("PostalCode", obj.PostalCode);
            para.Add("Mobilephone", obj.Mobilephone);
            para.Add("Phone", obj.Phone);
            para.Add("QqNo", obj.QqNo);
            para.Add("MsnNo", obj.MsnNo);
            para.Add("WangwangNo", obj.WangwangNo);
            para.Add("Email", obj.Email);
            para.Add("CustomerCompany", obj.CustomerCompany);
            para.Add("DeliveryOrgCode", obj.DeliveryOrgCode);
            return para;
        }

        /// <summary>
        /// 从crm数据库查询收件人信息
        /// </summary>
        /// <param name="recipientInfo"></param>
        /// <returns></returns>
        public DataTable FindRecipient(RecipientInfo recipientInfo)
        {
            // Read-only lookup, so no transaction is opened; the connection is still released in
            // finally.
            DbFactory factory = new DbFactory(DataBaseName.CRM);
            IDbConnection DB = factory.CreateDbConnection();
            try
            {
                DynamicParameters para = new DynamicParameters();
                // Both attempts below share this base filter and append their own phone condition;
                // WHERE 1=1 lets each appended clause begin with and.
                string sql = "SELECT * FROM t_cus_recipient WHERE 1=1 and cus_id =@CustomerId and name =@Name and city_id = @CityId and address=@Address ";
                para.Add("CustomerId", recipientInfo.CustomerId);
                para.Add("Name", recipientInfo.Name);
                para.Add("CityId", recipientInfo.CityId);
                para.Add("Address", recipientInfo.Address);

                // The landline is tried first. A match there returns immediately, and the mobile
                // number is never consulted.
                if (!string.IsNullOrEmpty(recipientInfo.Phone))
                {
                    para.Add("Phone", recipientInfo.Phone);
                    DataTable dt = DB.ExecuteDataTable(sql + " and phone=@Phone", para);
                    if (dt != null && dt.Rows.Count > 0)
                        return dt;
                }
                if (!string.IsNullOrEmpty(recipientInfo.Mobilephone))
                {
                    // Reuses the parameter name Phone for the mobile number. DynamicParameters
                    // keeps one value per name, so this replaces the landline value added above,
                    // and the appended clause compares mobilephone against it.
                    para.Add("Phone", recipientInfo.Mobilephone);
                    DataTable dt = DB.ExecuteDataTable(sql + " and mobilephone=@Phone", para);
                    if (dt != null && dt.Rows.Count > 0)
                        return dt;
                }
                // Returns null, not an empty table, when both numbers are empty or neither query
                // finds a row, so callers must check for null.
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                factory.Release(DB);
            }
        }

        /// <summary>
        /// Returns the matching row's cus_id as an int, or 0 when nothing matches. Unlike
        /// FindRecipient, it filters on count_id rather than city_id, and it runs through
        /// MdmDaoHelper instead of a DbFactory connection.
        /// </summary>
        public int IsNewRecipient(RecipientInfo recipientInfo)
        {
            string sqlphone = "SELECT Convert(int,cus_id) FROM t_cus_recipient WHERE 1=1 and cus_id =@CustomerId and name =@Name and count_id = @CountId and address=@Address and phone=@Phone";
            string sqlmobile = "SELECT Convert(int,cus_id) FROM t_cus_recipient WHERE 1=1 and cus_id =@CustomerId and name =@Name and count_id = @CountId and address=@Address and mobilephone=@Phone";
            if (!string.IsNullOrEmpty(recipientInfo.Phone))
            {
                List<ParameterInfo> para = new List<ParameterInfo>();
                para.Add(new ParameterInfo("CustomerId", recipientInfo.CustomerId));
                para.Add(new ParameterInfo("Name", recipientInfo.Name));
                para.Add(new ParameterInfo("CountId", recipientInfo.CountId));
                para.Add(new ParameterInfo("Address", recipientInfo.Address));
                para.Add(new ParameterInfo("Phone", recipientInfo.Phone));
                // A null scalar converts to 0 with Convert.ToInt32. The check below treats that as
                // no match and falls through to the mobile lookup.
                int customreid = Convert.ToInt32(MdmDaoHelper.GetDataAccessBase.ExecuteScalar(sqlphone, para));
                if (customreid > 0)
                {
                    return customreid;
                }
            }
            // Example: the Phone lookup yields 0 and the Mobilephone lookup yields 57, so the
            // result is 57. The mobile result is returned as is, even when it is 0.
            if (!string.IsNullOrEmpty(recipientInfo.Mobilephone))
            {
                List<ParameterInfo> para = new List<ParameterInfo>();
                para.Add(new ParameterInfo("CustomerId", recipientInfo.CustomerId));
                para.Add(new ParameterInfo("Name", recipientInfo.Name));
                para.Add(new ParameterInfo("CountId", recipientInfo.CountId));
                para.Add(new ParameterInfo("Address", recipientInfo.Address));
                para.Add(new ParameterInfo("Phone", recipientInfo.Mobilephone));
                return Convert.ToInt32(MdmDaoHelper.GetDataAccessBase.ExecuteScalar(sqlmobile, para));
            }
            // Reached only when both Phone and Mobilephone are null or empty.
            return 0;
        }

        /// <summary>
        /// Inserts one recipient without the existence check that Store performs, inside its own
        /// transaction that is rolled back and rethrown on error.
        /// </summary>
        public void InsertCusRecipient(RecipientInfo recipientInfo)
        {
            DbFactory factory = new DbFactory(DataBaseName.CRM);
            IDbConnection DB = factory.CreateDbConnection();
            IDbTransaction tran = DB.BeginTransaction();

            try
            {
                DynamicParameters para = GetParameters(recipientInfo);
                DB.Execute("INSERT INTO t_cus_recipient (recipient_id,cus_id,name,prov_id,city_id,count_id,address,postal_code,mobilephone,phone,qq_no,msn_no,wangwang_no,email,cus_company,deliver_org_code)VALUES (@Id,@CustomerId,@Name,@ProvId,@CityId,@CountId,@Address,@PostalCode,@Mobilephone,@Phone,@QqNo,@MsnNo,@WangwangNo,@Email,@CustomerCompany,@DeliveryOrgCode)", para, tran);

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw ex;
            }
            finally
            {
                factory.Release(DB);
            }
        }

        /// <summary>
        /// Updates every row whose cus_id, name, city_id, count_id and address equal the
        /// recipient's own values, setting only the columns whose new values are non-empty.
        /// </summary>
        public void UpdateCusRecipient(RecipientInfo recipientInfo)
        {

            List<ParameterInfo> para = new List<ParameterInfo>();
            // recipient_id=@Id always heads the SET list, so each optional column below can be
            // appended with a leading comma. Fields that are null or empty are left out, so their
            // stored values stay unchanged.
            string sql = "update t_cus_recipient  set recipient_id=@Id ";

            para.Add(new ParameterInfo("Id", recipientInfo.Id));
            if (!string.IsNullOrEmpty(recipientInfo.CustomerId))
            {
                sql += " ,cus_id=@CustomerId";
                para.Add(new ParameterInfo("CustomerId", recipientInfo.CustomerId));

            }
            if (!string.IsNullOrEmpty(recipientInfo.Name))
            {
                sql += " ,name =@Name ";
                para.Add(new ParameterInfo("Name", recipientInfo.Name));
            }
            if (!string.IsNullOrEmpty(recipientInfo.ProvId))
            {
                sql += " ,prov_id=@ProvId ";
                para.Add(new ParameterInfo("ProvId", recipientInfo.ProvId));
            }
            if (!string.IsNullOrEmpty(recipientInfo.CityId))
            {
                sql += " ,city_id=@CityId ";
                para.Add(new ParameterInfo("CityId", recipientInfo.CityId));
            }
            if (!string.IsNullOrEmpty(recipientInfo.CountId))
            {
                sql += ",count_id=@CountId ";
                para.Add(new ParameterInfo("CountId", recipientInfo.CountId));
            }
            if (!string.IsNullOrEmpty(recipientInfo.Address))
            {
                sql += ", address=@Address ";
                para.Add(new ParameterInfo("Address", recipientInfo.Address));
            }
            if (!string.IsNullOrEmpty(recipientInfo.PostalCode))
            {
                sql += ",postal_code=@PostalCode ";
                para.Add(new ParameterInfo("PostalCode", recipientInfo.PostalCode));
            }
            if (!string.IsNullOrEmpty(recipientInfo.Mobilephone))
            {
                sql += " , mobilephone=@Mobilephone ";
                para.Add(new ParameterInfo("Mobilephone", recipientInfo.Mobilephone));
            }
            if (!string.IsNullOrEmpty(recipientInfo.Phone))
            {
                sql += " ,phone=@Phone ";
                para.Add(new ParameterInfo("Phone", recipientInfo.Phone));
            }
            if (!string.IsNullOrEmpty(recipientInfo.QqNo))
            {
                sql += " ,qq_no =@QqNo ";
                para.Add(new ParameterInfo("QqNo", recipientInfo.QqNo));
            }
            if (!string.IsNullOrEmpty(recipientInfo.MsnNo))
            {
                sql += " ,msn_no =@MsnNo ";
                para.Add(new ParameterInfo("MsnNo", recipientInfo.MsnNo));
            }
            if (!string.IsNullOrEmpty(recipientInfo.WangwangNo))
            {
                sql += " , wangwang_no=@WangwangNo ";
                para.Add(new ParameterInfo("WangwangNo", recipientInfo.WangwangNo));
            }
            if (!string.IsNullOrEmpty(recipientInfo.Email))
            {
                sql += " ,email =@Email ";
                para.Add(new ParameterInfo("Email", recipientInfo.Email));
            }
            if (!string.IsNullOrEmpty(recipientInfo.CustomerCompany))
            {
                sql += " ,cus_company =@CustomerCompany ";
                para.Add(new ParameterInfo("CustomerCompany", recipientInfo.CustomerCompany));
            }
            if (!string.IsNullOrEmpty(recipientInfo.DeliveryOrgCode))
            {
                sql += " ,deliver_org_code =@DeliveryOrgCode ";
                para.Add(new ParameterInfo("DeliveryOrgCode", recipientInfo.DeliveryOrgCode));
            }

            // The WHERE clause reads the same parameters as the SET list, so the key columns are
            // matched against the recipient's current values. Any number of matching rows,
            // including none, is updated.
            sql += " where cus_id =@CustomerId and name =@Name and city_id = @CityId and count_id = @CountId and address=@Address";

            DbFactory factory = new DbFactory(DataBaseName.CRM);
            IDbConnection con = factory.CreateDbConnection();
            IDbTransaction tran = con.BeginTransaction();
            try
            {
                // Executes with the full parameter set from GetParameters, which supplies every
                // placeholder the built SQL can contain, including those in the WHERE clause.
                DynamicParameters para2 = GetParameters(recipientInfo);

                con.Execute(sql, para2, tran);

                tran.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back the update before rethrowing, so no row is left partly changed.
                tran.Rollback();
                throw ex;
            }
            finally
            {
                factory.Release(con);
            }
        }
    }
}
