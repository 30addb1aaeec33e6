// Stand-in for DevExpress: shared code of the stand-in (no DevExpress type) that reads rows and fields of any data source
// (DataTable, DataView, IList, BindingSource) the way WinForms binding does.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    internal static class ListSourceHelper
    {
        public static IList GetList(object dataSource)
        {
            if (dataSource == null) return new object[0];
            return ListBindingHelper.GetList(dataSource) as IList ?? new ArrayList(((IEnumerable)dataSource).Cast());
        }

        static ArrayList Cast(this IEnumerable e) { var a = new ArrayList(); foreach (var o in e) a.Add(o); return a; }

        public static object GetValue(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            var p = TypeDescriptor.GetProperties(row).Find(member, true);
            return p?.GetValue(row);
        }

        /// <summary>Index of the row whose member equals the value, or -1.</summary>
        public static int IndexOf(IList list, string member, object value)
        {
            if (value == null || value is DBNull) return -1;
            for (int i = 0; i < list.Count; i++)
            {
                var v = GetValue(list[i], member);
                if (Equals(v, value) || (v != null && !(v is DBNull) && v.ToString() == value.ToString())) return i;
            }
            return -1;
        }

        public static string ToText(object value) => value == null || value is DBNull ? "" : Convert.ToString(value);
    }
}
