/*
 * Provides two auto-complete sources built from the NetworkInfo values in
 * ConcentratAreaCache.StationCentralDistrict. Each source builds a DataTable on its first keyed
 * call and reuses it afterwards, so later changes to the cache are not seen by an existing
 * instance. The table maps the Code and Name properties to CODE and DISPLAYNAME columns, and a new
 * DataView over it is filtered by the key in either column. The second class keeps only entries
 * whose Type is "1". Neither class offers a parameterless source; both return null there.
 */
using C5.Mdm.Service.Contract.BasicData.DownLoadInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class ConcentratedAreAutoCompleteGetData:IAutoCompleteGetData
    {
        /// <summary>
        /// Null until the first keyed call, then fixed for the life of the instance.
        /// </summary>
        private DataTable datatable;

        [MethodImpl(MethodImplOptions.NoInlining)]public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim().Replace("'", "''");
            }
            if (datatable == null)
            {
                var values = ConcentratAreaCache.StationCentralDistrict.Values.Cast<NetworkInfo>().ToList();
                if (values == null)
                {
                    return null;
                }
                // Keys are NetworkInfo property names and values are the column names that the row
                // filter below refers to.
                var mappings = new Dictionary<string, string>();
                mappings.Add("Code", "CODE");
                mappings.Add("Name", "DISPLAYNAME");
                // An empty list still gets a table with CODE and DISPLAYNAME columns, so the
                // filter can name its columns and simply yields no rows.
                if (values == null || values.Count() == 0)
                {
                    datatable = new DataTable();
                    foreach (var key in mappings.Values)
                    {
                        datatable.Columns.Add(key);
                    }
                }
                else
                {
                    datatable = ListDataTableHelper.ListToDataTable<NetworkInfo>(values, mappings);
                }
            }
            try
            {
                DataView dv = new DataView(datatable);
                // The key is matched anywhere in either column; with the key ab, every row whose
                // CODE or DISPLAYNAME contains ab is kept.
                dv.RowFilter = @"CODE LIKE'%" + keyValue + @"%' OR DISPLAYNAME LIKE'%" + keyValue + @"%'";

                return dv;
            }
            catch (Exception)
            {
                // A filter that the DataView rejects yields null here without being passed to
                // CommonUI, unlike the organization sources elsewhere in this folder.
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public object GetDataSource()
        {
            return null;
        }



    }
    public class BranchConcentratedAreAutoCompleteGetData : IAutoCompleteGetData
    {
        private DataTable datatable;

        [MethodImpl(MethodImplOptions.NoInlining)]public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim().Replace("'", "''");
            }
            if (datatable == null)
            {
                var values = ConcentratAreaCache.StationCentralDistrict.Values.Cast<NetworkInfo>().ToList();
                // The Type filter runs before the table is cached, so the cached table holds only
                // Type "1" entries and no later key can reach other entries.
                values = values.Where(l => l.Type == "1").ToList();
                if (values == null)
                {
                    return null;
                }
                var mappings = new Dictionary<string, string>();
                mappings.Add("Code", "CODE");
                mappings.Add("Name", "DISPLAYNAME");
                if (values == null || values.Count() == 0)
                {
                    datatable = new DataTable();
                    foreach (var key in mappings.Values)
                    {
                        datatable.Columns.Add(key);
                    }
                }
                else
                {
                    datatable = ListDataTableHelper.ListToDataTable<NetworkInfo>(values, mappings);
                }
            }
            try
            {
                DataView dv = new DataView(datatable);
                dv.RowFilter = @"CODE LIKE'%" + keyValue + @"%' OR DISPLAYNAME LIKE'%" + keyValue + @"%'";

                return dv;
            }
            catch (Exception)
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public object GetDataSource()
        {
            return null;
        }



    }
}
