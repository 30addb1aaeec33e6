/*
 * Declares contracts for database-specific work: setting up a data adapter and its select, delete
 * and insert commands, building paging and count SQL, and reducing an exception to a number. Each
 * call receives a dbName string.
 */
using System;

using System.Data;
using System.Data.Common;

namespace NORRAREL.Framework.Client.DataAccess
{
    public interface IDbBulid
    {
        void BuildDataAdapter(IDataAdapter dataAdapter, string dbName);
        void SetSelectCommand(IDataAdapter dataAdapter, IDbCommand command, string dbName);
        void SetDeleteCommand(IDataAdapter dataAdapter, IDbCommand command, string dbName);
        void SetInsertCommand(IDataAdapter dataAdapter, IDbCommand command, string dbName);

        /// <summary>
        /// Only builds and returns SQL text; running it is left to the caller.
        /// </summary>
        string GetPageSelectSql(string tableName, string selectFiels, string stringOrder, string stringWhere, int beginRowID, int pageSize, string dbName);
        string GetPageCountSql(string tableName, string stringWhere, string dbName);
    }
    public interface IDbHelper
    {
        int GetDbExceptionNumber(Exception exception, string dbName);
    }
}
