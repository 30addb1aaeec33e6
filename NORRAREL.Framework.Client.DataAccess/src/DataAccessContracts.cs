/*
 * Declares the client's data-access contracts: IDataAccessBase, a local interface for running SQL
 * and returning affected-row counts, single values, filled DataSets or a reader mapped through a
 * callback, and IDataAccessService, the WCF service contract for the same kinds of call. Each
 * service operation takes a dbName that picks the data source, and each declares WcfServiceFault
 * as its fault contract, so failures on the service side reach the caller as typed faults. The
 * service has one operation per kind of call, with the command type and timeout always passed
 * explicitly, where the local interface spreads them over overloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using NORRAREL.Framework.Data.DataAccess;
using System.ServiceModel;
using NORRAREL.Framework.Wcf;

namespace NORRAREL.Framework.Client.DataAccess
{
    /// <summary>
    /// Overloads without a CommandType or timeout leave those choices to the implementation; the
    /// List and params forms carry the same parameters in different shapes.
    /// </summary>
    public interface IDataAccessBase
    {
        int ExecuteNonQuery(string sql);
        int ExecuteNonQuery(string sql, params ParameterInfo[] parameters);
        int ExecuteNonQuery(string sql, List<ParameterInfo> parameters);
        int ExecuteNonQuery(string sql, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters);

        object ExecuteScalar(string sql);
        object ExecuteScalar(string sql, params ParameterInfo[] parameters);
        object ExecuteScalar(string sql, List<ParameterInfo> parameters);
        object ExecuteScalar(string sql, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters);
        object ExecuteScalar(string sql, CommandType commandType, int commandTimeout, List<ParameterInfo> parameters);

        void FillDataset(DataSet ds, string sql, string[] tableNames);
        void FillDataset(DataSet ds, string sql, string[] tableNames, params ParameterInfo[] parameters);
        void FillDataset(DataSet ds, string sql, CommandType commandType, int commandTimeout, string[] tableNames, params ParameterInfo[] parameters);

        DataSet ExecuteDataset(string sql);
        DataSet ExecuteDataset(string sql, params ParameterInfo[] parameters);
        DataSet ExecuteDataset(string sql, List<ParameterInfo> parameters);
        DataSet ExecuteDataset(string sql, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters);
        DataSet ExecuteDataset(string sql, CommandType commandType, int commandTimeout, List<ParameterInfo> parameters);
        DataSet ExecuteDataset(string sql, CommandType commandType, int commandTimeout, string[] tableName, params ParameterInfo[] parameters);

        void FillSchema(DataSet ds, string sql, CommandType commandType);
        int UpdateDataset(IDataAdapter dataAdapter, DataSet ds);
        void FillDataset(IDataAdapter dataAdapter, DataSet ds);
        void FillDataset(IDataAdapter dataAdapter, DataSet ds, string sql, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters);
        void FillDataset(IDataAdapter dataAdapter, DataSet ds, string sql, params ParameterInfo[] parameters);
        void FillSchema(IDataAdapter dataAdapter, DataSet ds);

        /// <summary>
        /// The callback receives the open SafeDataReader and its return value becomes the method's
        /// result, so the mapping to TResult happens while the reader is still available.
        /// </summary>
        TResult ExecuteReader<TResult>(string sql, CommandType commandType, int commandTimeout, Func<SafeDataReader, TResult> function, params ParameterInfo[] parameters);
        TResult ExecuteReader<TResult>(string sql, Func<SafeDataReader, TResult> function, params ParameterInfo[] parameters);
        TResult ExecuteReader<TResult>(string sql, Func<SafeDataReader, TResult> function, ParameterInfo parameters);
        TResult ExecuteReader<TResult>(string sql, Func<SafeDataReader, TResult> function, List<ParameterInfo> parameters);
        TResult ExecuteReader<TResult>(string sql, Func<SafeDataReader, TResult> function);


        /// <summary>
        /// Takes a DataAdapterInfo rather than an IDataAdapter, which is the same shape the
        /// service's UpdateDataset accepts.
        /// </summary>
        int UpdateDataset(DataAdapterInfo dataAdapterInfo, DataSet ds);
    }

    /// <summary>
    /// Marked as a WCF service contract; only members carrying OperationContract are exposed.
    /// </summary>
    [ServiceContract]
    public interface IDataAccessService
    {
        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        int ExecuteNonQuery(string sql, string dbName, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters);

        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        object ExecuteScalar(string sql, string dbName, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters);

        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        DataSet ExecuteDataset(string sql, string dbName, string[] tableNames, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters);


        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        int UpdateDataset(string dbName, DataAdapterInfo dataAdapterInfo, DataSet ds);
        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        int ExecuteBatch(List<BatchParamInfo> update, string dbName, bool isTrans);

        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        DataSet FillSchema(string dbName, string sql, CommandType commandType);

        /// <summary>
        /// The paging settings travel in PageCriterion and the page comes back as PageData, in one
        /// round trip.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        PageData ExecutePageQuery(PageCriterion pageCriterion, string dbName, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters);
    }

    /// <summary>
    /// Its numbers do not match System.Data.CommandType (Text 1, StoredProcedure 4, TableDirect
    /// 512), so a value cannot be cast from one enum to the other.
    /// </summary>
    public enum DataCommandType
    {
        StoredProcedure = 0,
        Text = 1,
        TableDirect = 2
    }

    /// <summary>
    /// Each member has an explicit number, so reordering the members does not change a member's
    /// value.
    /// </summary>
    public enum DBType
    {
        SqlServer = 0,
        Oracle = 1,
        MySql = 2
    }
}
