/*
 * Copies a DataTable into a new one where every Int64 column becomes Int32, copying each row's
 * values by column name.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;

namespace C5.Common.Client
{
    /// <summary>
    /// 数据表类型更改Helper
    /// </summary>
    public static class ChangeDataTypeHelp
    { 
        /// <summary>
        /// 将table中所有long类型字段转化为int类型
        /// </summary>
        /// <param name="dataTable">需要进行类型变更的DataTable</param>
        /// <returns>返回经过转换后的Datatable</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ChangeDataType(DataTable dataTable) 
        {
            //为空则返回空值，不进行转换
            if (dataTable == null)
                return null;
            //生成一张类型一样的table
            DataTable newDataTable = new DataTable(dataTable.TableName);
            // Only each column's name and type are copied, in the original order; other column
            // settings and table constraints are not.
            foreach (DataColumn column in dataTable.Columns)
            {//若类型为long则转换为int类型，否则保持原始类型
                if (column.DataType == typeof(Int64))
                    newDataTable.Columns.Add(column.ColumnName, typeof(Int32));
                else
                    newDataTable.Columns.Add(column.ColumnName, column.DataType);
            }
            foreach (DataRow row in dataTable.Rows)
            {
                // For example, a long 42 from an Int64 column is written into the new Int32
                // column, and the DataTable stores it as int 42.
                DataRow dataRow = newDataTable.NewRow();
                foreach (DataColumn column in dataTable.Columns)
                {
                    //保持数据原始数值不变
                    dataRow[column.ColumnName] = row[column.ColumnName];
                }
                newDataTable.Rows.Add(dataRow);
            }
            // An input with columns but no rows returns an empty table with the new schema.
            return newDataTable;
        }
    }
}
