/*
 * Binds a DevExpress LookUpEdit to rows taken either from a list of objects, copied by reflection
 * into a new DataTable, or from a DataTable the caller supplies. Both overloads can put an "all"
 * row with value "-1" first, show only the display column, and select the first row. On any
 * exception they clear the data source and pass the exception to ExceptionHelper without
 * rethrowing.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using NORRAREL.Framework.Core;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public static class ControlBindHelper
    {
        public static void InitLookUpControl<T>(LookUpEdit lookUpEdit, IList<T> list, string name, string value, bool isAddAll,string firstName) where T : class
        {
            try
            {
                List<PropertyInfo> pList = new List<PropertyInfo>();
                DataTable dt = new DataTable();
                Type t = typeof(T);
                // Each public property of T becomes a column with the same name and type. name and
                // value must be among these columns, or the row indexer below throws and the catch
                // runs.
                PropertyInfo[] pArray = t.GetProperties();
                pList = pArray.ToList<PropertyInfo>();
                Array.ForEach(pArray, p =>
                {
                    pList.Add(p);
                    dt.Columns.Add(p.Name, p.PropertyType);
                });
                // This row is added before the list rows, so it sits at index 0 and is the row
                // selected when ItemIndex is set.
                if (isAddAll)
                {
                    DataRow row = dt.NewRow();
                    row[name] = firstName;
                    row[value] = "-1"; // 赋值-1作为"全部"的value
                    dt.Rows.Add(row);
                }
                // A null list throws here and ends in the catch, leaving no data source.
                foreach (T i in list)
                {
                    DataRow row = dt.NewRow();
                    pList.ForEach(p => { row[p.Name] = p.GetValue(i, null); });
                    dt.Rows.Add(row);
                }
                // An empty NullText shows no placeholder when nothing is selected, for example
                // when the list is empty.
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();
                lookUpEdit.Properties.DataSource = dt;
                lookUpEdit.Properties.ValueMember = value;
                lookUpEdit.Properties.DisplayMember = name;
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(name, ""));
                if (dt.Rows.Count > 0)
                {
                    //默认选中第一行
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.NoRethrow);
            }
        }

        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="isAddAll"></param>
        /// <param name="firstName"></param>
        public static void InitLookUpControl(DevExpress.XtraEditors.LookUpEdit lookUpEdit, DataTable list, string name, string value, bool isAddAll, string firstName)
        {
            try
            {
                // A null table leaves the control as it was, including its existing data source.
                if (list != null)
                {
                    if (isAddAll)
                    {
                        DataRow row = list.NewRow();
                        row[name] = firstName;
                        row[value] = "-1"; // 赋值-1作为"全部"的value
                        // The row goes into the caller's own table at index 0, so binding the same
                        // table twice adds a second "all" row.
                        list.Rows.InsertAt(row, 0);
                    }
                    lookUpEdit.Properties.NullText = string.Empty;
                    lookUpEdit.Properties.Columns.Clear();
                    lookUpEdit.Properties.DataSource = list;
                    lookUpEdit.Properties.ValueMember = value;
                    lookUpEdit.Properties.DisplayMember = name;
                    lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(name, ""));
                    if (list.Rows.Count > 0)
                    {
                        //默认选中第一行
                        lookUpEdit.ItemIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.NoRethrow);
            }
        }

    }
}
