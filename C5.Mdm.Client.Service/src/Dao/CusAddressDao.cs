/*
 * Writes customer address rows to the T_K_CRM_CUSTOMER_ADDRESS table in the CRM database, either
 * as a batch or one address at a time. Store walks every address of every customer in the list,
 * checks by fid whether a row exists, and then updates or inserts it, all inside one transaction
 * on a connection from DbFactory. The single-row methods instead build ParameterInfo lists and
 * pass each statement to MdmDaoHelper.GetDataAccessBase, without opening a transaction of their
 * own. Delete does not remove rows; it sets FDELETE to 1.
 */
using Dapper;
using Dapper.Data;
using System.Linq;
using System;
using System.Collections.Generic;
using C5.Mdm.Service.Contract;
using NORRAREL.Framework.Client.DataAccess;
using C5.Common;
namespace C5.Mdm.Client.Service.Dao
{
    internal class CusAddressDao
    {
        #region 保存客户地址信息
        /// <summary>
        /// 保存客户地址信息
        /// </summary>
        public void Store(List<CustomerInfo> obj)
        {
            // The factory is kept because the connection must go back through fac.Release in the
            // finally block, whether the batch commits or fails.
            var fac = new DbFactory(DataBaseName.CRM);
            var conn = fac.CreateDbConnection();
            // One transaction covers the whole list, so a failure on any address rolls back every
            // insert and update made before it, and the batch is stored entirely or not at all.
            var Trans = conn.BeginTransaction();
            try
            {
                foreach (var customer in obj)
                {
                    foreach (var cusAddr in customer.CustomerAddresses)
                    {
                        // Both branches use the same parameter set; Id and Status are passed as
                        // given, without the defaults that InsertCusAddress applies.
                        var param = GetParameters(cusAddr);

                        // The count runs inside the same transaction, so an address Id that
                        // appears twice in one batch is inserted the first time and updated the
                        // second time.
                        if (conn.ExecuteScalar<long>("select count(fid) from T_K_CRM_CUSTOMER_ADDRESS where fid=@fid", new { fid = cusAddr.Id }, Trans) > 0)
                        {
                            // The update does not set fcustomerId, so an existing address keeps
                            // its stored customer even when the incoming CustomerId differs.
                            conn.Execute("update T_K_CRM_CUSTOMER_ADDRESS set faddress=@faddress,fpostalcode=@fpostalcode,fstatus=@fstatus,fcountrycode=@fcountrycode,fprovincecode=@fprovincecode,FCITYCODE=@FCITYCODE,fareacode=@fareacode where FID=@FID", param, Trans);
                        }
                        else
                        {
                            conn.Execute("insert into T_K_CRM_CUSTOMER_ADDRESS (FID,fcustomerId,faddress,fpostalcode,fstatus,fcountrycode,fprovincecode,FCITYCODE,fareacode) values (@FID,@fcustomerId,@faddress,@fpostalcode,@fstatus,@fcountrycode,@fprovincecode,@FCITYCODE,@fareacode)", param, Trans);
                        }
                    }
                }
                // Commit happens only after every customer is processed; an empty list, or
                // customers with no addresses, commits without writing anything.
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



        #region 获得参数
        /// <summary>
        /// Maps each address property to the parameter name used by Store's statements; NationId,
        /// ProvinceId, CityId and CountId feed the country, province, city and area code columns.
        /// </summary>
        public DynamicParameters GetParameters(CustomerAddressInfo obj)
        {
            var param = new DynamicParameters();

            param.Add("FID", obj.Id);
            param.Add("fcustomerId", obj.CustomerId);
            param.Add("faddress", obj.Address);
            param.Add("fpostalcode", obj.PostalCode);
            param.Add("fstatus", obj.Status);
            param.Add("fcountrycode", obj.NationId);
            param.Add("fprovincecode", obj.ProvinceId);
            param.Add("FCITYCODE", obj.CityId);
            param.Add("fareacode", obj.CountId);

            return param;
        }

        #endregion

        #region 插入客户地址信息
        ///<summary>
        ///插入客户地址信息
        ///</summary>
        public void Insert(CustomerAddressInfo obj)
        {
            // Inserts the values exactly as given, with no generated Id and no default Status;
            // InsertCusAddress is the variant that fills those in.
            string strSql = @"insert into T_K_CRM_CUSTOMER_ADDRESS (FID,fcustomerId,faddress,fpostalcode,fstatus,fcountrycode,fprovincecode,FCITYCODE,fareacode) values (@FID,@fcustomerId,@faddress,@fpostalcode,@fstatus,@fcountrycode,@fprovincecode,@FCITYCODE,@fareacode)";

            List<ParameterInfo> list = new List<ParameterInfo>();

            list.Add(new ParameterInfo("@fid", obj.Id));
            list.Add(new ParameterInfo("@fcustomerId", obj.CustomerId));
            list.Add(new ParameterInfo("@faddress", obj.Address));
            list.Add(new ParameterInfo("@fpostalcode", obj.PostalCode));
            list.Add(new ParameterInfo("@fstatus", obj.Status));
            list.Add(new ParameterInfo("@fcountrycode", obj.NationId));
            list.Add(new ParameterInfo("@fprovincecode", obj.ProvinceId));
            list.Add(new ParameterInfo("@FCITYCODE", obj.CityId));
            list.Add(new ParameterInfo("@fareacode", obj.CountId));

            MdmDaoHelper.GetDataAccessBase.ExecuteNonQuery(strSql, list);
        }
        #endregion

        #region 更新客户地址信息
        ///<summary>
        ///更新客户地址信息
        ///</summary>
        public void Update(CustomerAddressInfo obj)
        {
            string strSql = @"update T_K_CRM_CUSTOMER_ADDRESS set faddress=@faddress,fpostalcode=@fpostalcode,fstatus=@fstatus,fcountrycode=@fcountrycode,fprovincecode=@fprovincecode,FCITYCODE=@FCITYCODE,fareacode=@fareacode where FID=@FID";

            List<ParameterInfo> list = new List<ParameterInfo>();

            list.Add(new ParameterInfo("@fid", obj.Id));
            list.Add(new ParameterInfo("@fcustomerId", obj.CustomerId));
            list.Add(new ParameterInfo("@faddress", obj.Address));
            list.Add(new ParameterInfo("@fpostalcode", obj.PostalCode));
            list.Add(new ParameterInfo("@fstatus", obj.Status));
            list.Add(new ParameterInfo("@fcountrycode", obj.NationId));
            list.Add(new ParameterInfo("@fprovincecode", obj.ProvinceId));
            list.Add(new ParameterInfo("@FCITYCODE", obj.CityId));
            list.Add(new ParameterInfo("@fareacode", obj.CountId));
            MdmDaoHelper.GetDataAccessBase.ExecuteNonQuery(strSql, list);
        }
        #endregion

        #region 删除客户地址信息
        ///<summary>
        ///删除客户地址信息
        ///</summary>
        public void Delete(CustomerAddressInfo obj)
        {
            // The one Id is matched against both FID and fcustomerId. Passing an address Id flags
            // that address, and passing a customer Id flags every address of that customer.
            string strSql = @"update T_K_CRM_CUSTOMER_ADDRESS set FDELETE=1 where FID=@FID or fcustomerId=@FID";

            List<ParameterInfo> list = new List<ParameterInfo>();
            list.Add(new ParameterInfo("@fid", obj.Id));
            MdmDaoHelper.GetDataAccessBase.ExecuteNonQuery(strSql, list);
        }
        #endregion

        #region 根据客户地址编码查询是否存在
        ///<summary>
        ///根据客户地址编码查询是否存在
        ///</summary>
        public int FindById(CustomerAddressInfo obj)
        {
            string strSql = "select count(fid) from T_K_CRM_CUSTOMER_ADDRESS where fid=@fid";

            List<ParameterInfo> list = new List<ParameterInfo>();
            list.Add(new ParameterInfo("@fid", obj.Id));
            // Returns 0 when no row has that fid, otherwise the number of matching rows;
            // Convert.ToInt32 turns the scalar result into an int.
            return Convert.ToInt32(MdmDaoHelper.GetDataAccessBase.ExecuteScalar(strSql, list));
        }
        #endregion

        #region 根据客户ID插入客户地址信息
        /// <summary>
        ///根据客户ID插入客户地址信息
        /// </summary>
        /// <param name="customerAddress"></param>
        public void InsertCusAddress(CustomerAddressInfo customerAddress)
        {
            string strSql = @"insert into T_K_CRM_CUSTOMER_ADDRESS (FID,fcustomerId,faddress,fpostalcode,fstatus,fcountrycode,fprovincecode,FCITYCODE,fareacode) values (@FID,@fcustomerId,@faddress,@fpostalcode,@fstatus,@fcountrycode,@fprovincecode,@FCITYCODE,@fareacode)";
            List<ParameterInfo> list = new List<ParameterInfo>();
            // A null or empty Id is replaced by a new GUID string, so callers can insert without
            // supplying a key. Each call generates a fresh value.
            list.Add(new ParameterInfo("@fid", string.IsNullOrEmpty(customerAddress.Id) ? Guid.NewGuid().ToString() : customerAddress.Id));
            list.Add(new ParameterInfo("@fcustomerId", customerAddress.CustomerId));
            list.Add(new ParameterInfo("@faddress", customerAddress.Address));
            list.Add(new ParameterInfo("@fpostalcode", customerAddress.PostalCode));
            // A null or empty Status is stored as "1"; any other value is kept as given.
            list.Add(new ParameterInfo("@fstatus", string.IsNullOrEmpty(customerAddress.Status) ? "1" : customerAddress.Status));
            list.Add(new ParameterInfo("@fcountrycode",  customerAddress.NationId));
            list.Add(new ParameterInfo("@fprovincecode",  customerAddress.ProvinceId));
            list.Add(new ParameterInfo("@FCITYCODE",  customerAddress.CityId));
            list.Add(new ParameterInfo("@fareacode",  customerAddress.CountId));
            MdmDaoHelper.GetDataAccessBase.ExecuteNonQuery(strSql, list);    
        }
        #endregion


    }
}
