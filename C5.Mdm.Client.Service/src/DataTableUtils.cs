/*
 * Converts between typed lists and DataTable by round-tripping through Newtonsoft.Json text, and
 * rebuilds a table with its Int64 columns narrowed to Int32. The two JSON methods are independent,
 * and each goes through one serialize and one deserialize step. ChangeDataType copies the schema
 * first and then the rows, matching values by column name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// DataTable与列表类Utils类
    /// </summary>
    public class DataTableUtils
    {
        /// <summary>
        /// 列表集转DataTable
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ListToDataTable<T>(IList<T> list)
        {
            // The list becomes a JSON array of objects, and the DataTable converter turns each
            // object into a row and each property name into a column.
            var json = JsonConvert.SerializeObject(list);
            return JsonConvert.DeserializeObject<DataTable>(json);
        }

        /// <summary>
        /// DataTable转列表集
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<T> DataTableToList<T>(DataTable dataTable)
        {
            // Rows serialize as objects keyed by column name, which then bind to T's members by
            // name; by default, columns with no matching member are ignored.
            var json = JsonConvert.SerializeObject(dataTable);
            return JsonConvert.DeserializeObject<IList<T>>(json);
        }

        /// <summary>
        /// 将DataTable的Long类型Columns改为系统Int类型
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ChangeDataType(DataTable dataTable)
        {
            // A null input gives null rather than an empty table.
            if (dataTable == null)
            {
                return null;
            }

            DataTable newDataTable = new DataTable(dataTable.TableName);
            foreach (DataColumn col in dataTable.Columns)
            {
                // An Int64 column becomes Int32 unless it is named exactly COUNT(1), which keeps
                // Int64; other types copy unchanged. Only the name and type carry over, not keys,
                // constraints or expressions.
                newDataTable.Columns.Add(
                    col.ColumnName
                    , col.DataType == typeof(Int64) && !col.ColumnName.Equals("COUNT(1)") ? typeof(Int32) : col.DataType
                    );
            }
            foreach (DataRow row in dataTable.Rows)
            {
                DataRow newRow = newDataTable.NewRow();
                foreach (DataColumn col in dataTable.Columns)
                {
                    // Storing a long in an Int32 column makes the DataTable convert it, so a value
                    // outside the Int32 range, such as 3000000000, throws during this copy.
                    newRow[col.ColumnName] = row[col.ColumnName];
                }

                newDataTable.Rows.Add(newRow);
            }

            return newDataTable;
        }
    }
}
