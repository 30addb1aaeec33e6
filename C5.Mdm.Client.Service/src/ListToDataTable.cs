/*
 * Builds a DataTable from a list by reading T's properties through TypeDescriptor, with one column
 * per property in descriptor order and one row per item.
 */
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace C5.Mdm.Client.Service
{
    public static class ListToDataTable
    {
        /// <summary>
        /// 列表集转DataTable   
        /// </summary>   
        /// <typeparam name="T"> </typeparam>
        /// <param name="data"> </param>   
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ToDataTable<T>(this IList<T> data)
        {
            PropertyDescriptorCollection proper = TypeDescriptor.GetProperties(typeof(T));
            DataTable dt = new DataTable();

            for (int i = 0; i < proper.Count; i++)
            {
                PropertyDescriptor prop = proper[i];
                // A Nullable property gets a column of its underlying type, so an int? property
                // yields an Int32 column and its null values are stored as DBNull.
                dt.Columns.Add(prop.Name, System.Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }

            // One buffer is reused for every row, which works because Rows.Add copies the values
            // into the new row.
            object[] values = new object[proper.Count];
            // A null list throws, and an empty list gives a table with columns but no rows.
            foreach (T item in data)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = proper[i].GetValue(item);
                }
                dt.Rows.Add(values);
            }
            return dt;
        }
    }
}
