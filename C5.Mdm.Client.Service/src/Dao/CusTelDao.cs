/*
 * Writes customer contact rows to T_K_CRM_CUSTOMER_LINKMAN in the CRM database through Dapper.
 * Each public method opens its own DbFactory connection and transaction, commits on success, rolls
 * back and rethrows on failure, and releases the connection in finally. InsertCusTel and Store
 * share GetParameters, which fills defaults for Id, Sex and Status and supplies every value under
 * both its given name and its uppercase name. Store upserts every contact of every customer in one
 * transaction, choosing update or insert by an fid count, while UpdateCusTel builds its SET clause
 * from only the non-empty fields.
 */
using Dapper;
using Dapper.Data;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Text;
using C5.Mdm.Service.Contract;
using NORRAREL.Framework.Client.DataAccess;
using C5.Common;


namespace C5.Mdm.Client.Service.Dao
{
    internal class CusTelDao
    {
        #region 根据客户ID插入联系方式信息
        /// <summary>
        ///根据客户ID插入联系方式信息
        /// </summary>
        /// <param name="customerContact"></param>
        public void InsertCusTel(CustomerContactInfo customerContact)
        {
            var fac = new DbFactory(DataBaseName.CRM);
            var conn = fac.CreateDbConnection();
            var Trans = conn.BeginTransaction();
            try
            {
                // GetParameters supplies a generated GUID when Id is null or empty, so this insert
                // does not need a key from the caller.
                var param = GetParameters(customerContact);
                conn.Execute(@"insert into T_K_CRM_CUSTOMER_LINKMAN (FID,fname,fsex,fphone,fmobilephone,femail,fmsn,fqq,fwangwang,fcustomerId,fstatus,FENGLISHNAME,FFax) values 
                    (@FID,@fname,@fsex,@fphone,@fmobilephone,@femail,@fmsn,@fqq,@fwangwang,@fcustomerId,@fstatus,@FENGLISHNAME,@FFax)          
                  ", param, Trans);
                // Commit is reached only after the single insert succeeds; any failure goes to the
                // catch and is rolled back before it propagates.
                Trans.Commit();
            }
            catch (Exception e)
            {
                Trans.Rollback();
                throw e;
            }
            finally
            {
                fac.Release(conn);
            }
        }
        #endregion

        #region 构造参数
        /// <summary>
        /// 构造参数
        /// </summary>
        public DynamicParameters GetParameters(CustomerContactInfo customerContact)
        {
            var param = new DynamicParameters();

            // A null or empty Id becomes a new GUID string. Because this runs on every call, the
            // same contact passed twice without an Id receives two different keys.
            param.Add("fid", string.IsNullOrEmpty(customerContact.Id) ? Guid.NewGuid().ToString() : customerContact.Id);
            param.Add("fname", customerContact.Name);
            // Sex, and Status below, default to "1" when null or empty; all other fields pass
            // through unchanged, nulls included.
            param.Add("fsex", string.IsNullOrEmpty(customerContact.Sex) ? "1" : customerContact.Sex);
            param.Add("fphone", customerContact.Phone);
            param.Add("fmobilephone", customerContact.Mobilephone);
            param.Add("femail", customerContact.Email);
            param.Add("fmsn", customerContact.Msn);
            param.Add("fqq", customerContact.Qq);
            param.Add("fwangwang", customerContact.Wangwang);
            param.Add("fcustomerId", customerContact.CustomerId);
            param.Add("fstatus", string.IsNullOrEmpty(customerContact.Status) ? "1" : customerContact.Status);
            param.Add("fEnglishName", customerContact.EnglishName);
            param.Add("FFax", customerContact.Fax);
            // SQLite 的参数名区分大小写，插入与更新语句写法不同：再以大写名各给一份
            foreach (var name in param.ParameterNames.ToList()) param.Add(name.ToUpper(), param.Get<object>(name));
            // For example, fEnglishName is also added as FENGLISHNAME, the name that the
            // @FENGLISHNAME placeholder in the insert expects.
            return param;
        }

        #endregion

        #region 更新联系方式信息
        /// <summary>
        ///更新联系方式信息
        /// </summary>
        /// <param name="customerContact"></param>
        public void UpdateCusTel(CustomerContactInfo customerContact)
        {
            var fac = new DbFactory(DataBaseName.CRM);
            var conn = fac.CreateDbConnection();
            var Trans = conn.BeginTransaction();
          
            try
            {
                #region 动态构造Sql
                // The SET clause is built field by field: each non-empty property appends
                // "col=@col," plus its parameter. Null or empty strings are skipped, so this
                // method cannot clear a column, and Status and EnglishName are never written here.
                StringBuilder sqlBuilder = new StringBuilder("update  T_K_CRM_CUSTOMER_LINKMAN set ");
                List<ParameterInfo> list = new List<ParameterInfo>();

                // @fid is always added first, so list.Count equals 1 exactly when no field was
                // appended.
                list.Add(new ParameterInfo("@fid", customerContact.Id));
                if (!string.IsNullOrEmpty(customerContact.Name))
                {
                    sqlBuilder.Append("fname=@fname,");
                    list.Add(new ParameterInfo("@fname", customerContact.Name));
                }
                if (!string.IsNullOrEmpty(customerContact.Sex))
                {
                    sqlBuilder.Append("fsex=@fsex,");
                    list.Add(new ParameterInfo("@fsex", customerContact.Sex));
                }
                if (!string.IsNullOrEmpty(customerContact.Phone))
                {
                    sqlBuilder.Append("fphone=@fphone,");
                    list.Add(new ParameterInfo("@fphone", customerContact.Phone));
                }
                if (!string.IsNullOrEmpty(customerContact.Mobilephone))
                {
                    sqlBuilder.Append("fmobilephone=@fmobilephone,");
                    list.Add(new ParameterInfo("@fmobilephone", customerContact.Mobilephone));
                }
                if (!string.IsNullOrEmpty(customerContact.Email))
                {
                    sqlBuilder.Append("femail=@femail,");
                    list.Add(new ParameterInfo("@femail", customerContact.Email));
                }
                if (!string.IsNullOrEmpty(customerContact.Msn))
                {
                    sqlBuilder.Append("fmsn=@fmsn,");
                    list.Add(new ParameterInfo("@fmsn", customerContact.Msn));
                }
                if (!string.IsNullOrEmpty(customerContact.Qq))
                {
                    sqlBuilder.Append("fqq=@fqq,");
                    list.Add(new ParameterInfo("@fqq", customerContact.Qq));
                }
                if (!string.IsNullOrEmpty(customerContact.Wangwang))
                {
                    sqlBuilder.Append("fwangwang=@fwangwang,");
                    list.Add(new ParameterInfo("@fwangwang", customerContact.Wangwang));
                }
                if (!string.IsNullOrEmpty(customerContact.CustomerId))
                {
                    sqlBuilder.Append("fcustomerId=@fcustomerId,");
                    list.Add(new ParameterInfo("@fcustomerId", customerContact.CustomerId));
                }
                if (!string.IsNullOrEmpty(customerContact.Fax))
                {
                    sqlBuilder.Append("FFax=@FFax,");
                    list.Add(new ParameterInfo("@FFax", customerContact.Fax));
                }

                // With nothing to set, the statement would read "set  where" and be invalid. The
                // no-op assignment FID=FID keeps it valid while changing no values.
                if (list.Count == 1)
                {
                    sqlBuilder.Append("FID=FID,");
                }
                // Removes the trailing comma left by the last assignment. With Name and Phone set,
                // for example, this gives "set fname=@fname,fphone=@fphone" before the where
                // clause is added.
                sqlBuilder.Remove(sqlBuilder.Length - 1, 1);
                sqlBuilder.Append(" where FID=@fid");
                #endregion

                // The ParameterInfo list goes through ChangeDynamicParameters before Dapper's
                // Execute runs the statement inside the transaction.
                conn.Execute(sqlBuilder.ToString(), list.ChangeDynamicParameters(), Trans);

                Trans.Commit();
            }
            catch (Exception e)
            {
                Trans.Rollback();
                throw e;
            }
            finally 
            {
                fac.Release(conn);
            }
        }
        #endregion

        #region 批量存储客户联系人
        /// <summary>
        /// 批量存储客户联系人
        /// </summary>
        public void Store(List<CustomerInfo> obj)
        {
            var fac = new DbFactory(DataBaseName.CRM);
            var conn = fac.CreateDbConnection();
            // One transaction spans the whole list, so a failure on any contact rolls back every
            // earlier insert and update in the batch.
            var Trans = conn.BeginTransaction();
            try
            {
                foreach (var customer in obj)
                {
                    foreach (var cusCon in customer.CustomerContacts)
                    {
                        // Built once and used by whichever branch runs; the generated Id only
                        // matters when the row is inserted.
                        var param = GetParameters(cusCon);

                        // The check uses cusCon.Id directly, not the parameter set. A null Id
                        // matches no row, so that contact is inserted under the GUID from
                        // GetParameters. Inside the transaction, an Id repeated in the batch is
                        // inserted first and updated afterwards.
                        if (conn.ExecuteScalar<long>("select count(fid) from T_K_CRM_CUSTOMER_LINKMAN where fid=@fid", new { fid = cusCon.Id }, Trans) > 0)
                        {

                            // Overwrites every column, even with null or empty values, unlike
                            // UpdateCusTel, which leaves empty fields unchanged.
                            conn.Execute(
                                @"Update T_K_CRM_CUSTOMER_LINKMAN set  
                                 FNAME=@FNAME,
                                FSEX=@FSEX,
                                FPHONE=@FPHONE,
                                FMOBILEPHONE=@FMOBILEPHONE,
                                FEMAIL=@FEMAIL,
                                FMSN=@FMSN,
                                FQQ=@FQQ,
                                FWANGWANG=@FWANGWANG,
                                FCUSTOMERID=@FCUSTOMERID,
                                FSTATUS=@FSTATUS,
                                FENGLISHNAME=@FENGLISHNAME,
                                FFAX=@FFAX where FID=@FID
                                ", param, Trans);
                        }
                        else
                        {
                            conn.Execute(@"insert into T_K_CRM_CUSTOMER_LINKMAN (FID,fname,fsex,fphone,fmobilephone,femail,fmsn,fqq,fwangwang,fcustomerId,fstatus,FENGLISHNAME,FFax) values 
                    (@FID,@fname,@fsex,@fphone,@fmobilephone,@femail,@fmsn,@fqq,@fwangwang,@fcustomerId,@fstatus,@FENGLISHNAME,@FFax)          
                  ", param, Trans);
                        }
                    }
                }

                // Reached only after all customers are processed; an empty list commits without
                // writing anything.
                Trans.Commit();
            }
            catch (Exception e)
            {
                Trans.Rollback();
                throw e;
            }
            finally
            {
                fac.Release(conn);
            }
        }
        #endregion
    }
}
