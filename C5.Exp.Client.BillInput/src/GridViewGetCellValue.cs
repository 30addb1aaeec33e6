/*
 * Reads a cell's display text from the grid view given to SetGridView and returns it as a double,
 * an int, a string or a date-time string. Each getter first matches the header name against the
 * view's columns through the same two helper calls, then reads the text of the requested row.
 * SetGridView must be called first, because every getter uses the stored view. An empty name, an
 * unmatched column, or text that fails the format check gives a default instead: 0.00, 0, an empty
 * string, or the system time (or null) for dates.
 */
using System;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// GridView获取单元格的值
    /// </summary>
    public class GridViewGetCellValue
    {
        /// <summary>
        /// Null until SetGridView assigns it.
        /// </summary>
        private GridView GridView { get; set; }

        /// <summary>
        /// 设置要获取的GridView
        /// </summary>
        /// <param name="gridView"></param>
        public void SetGridView(GridView gridView)
        {
            GridView = gridView;
        }

        /// <summary>
        /// 字符转换成double值
        /// </summary>
        /// <param name="rowCount">行</param>
        /// <param name="headName">GridView行的中文名</param>
        /// <returns></returns>
        public double GetGridViewDouble(int rowCount, string headName)
        {
            if (!string.IsNullOrEmpty(headName))
            {
                // The header name is looked up among the view's columns to get the column
                // identifier that GetRowCellDisplayText takes. An empty result means no column
                // matched, and the method returns 0.00.
                var columns = GridViewHelper.GetColums(GridView);
                var column = CompanyColumnName.GetTableColumn(columns, headName);
                if (!string.IsNullOrEmpty(column))
                {
                    // Display text is parsed, so the number comes from what the cell shows,
                    // including its formatting.
                    var strValue = GridView.GetRowCellDisplayText(rowCount, column);
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        // Text that fails IsFloat returns 0.00, the same as an empty cell. A
                        // caller therefore cannot tell a real zero from unusable input.
                        if (UtilityHelper.IsFloat(strValue))
                        {
                            return Convert.ToDouble(strValue);
                        }
                    }
                }
            }
            return 0.00;
        }

        /// <summary>
        /// 字符转换成Int值
        /// </summary>
        /// <param name="i">行</param>
        /// <param name="headName">GridView行的中文名</param>
        /// <returns></returns>
        public int GetGridViewInt(int i, string headName)
        {
            if (!string.IsNullOrEmpty(headName))
            {
                var columns = GridViewHelper.GetColums(GridView);
                var column = CompanyColumnName.GetTableColumn(columns, headName);
                var strValue = GridView.GetRowCellDisplayText(i, column);
                if (!string.IsNullOrEmpty(strValue))
                {
                    // Only text that passes IsInt is converted. Anything else, like empty text,
                    // yields 0.
                    if (UtilityHelper.IsInt(strValue))
                    {
                        return Convert.ToInt32(strValue);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取Col字符值
        /// </summary>
        /// <param name="i">行</param>
        /// <param name="headName">GridView行的中文名</param>
        /// <returns></returns>
        public string GetGridViewString(int i, string headName)
        {
            if (!string.IsNullOrEmpty(headName))
            {
                var columns = GridViewHelper.GetColums(GridView);
                var column = CompanyColumnName.GetTableColumn(columns, headName);
                if (!string.IsNullOrEmpty(column))
                {
                    // The display text is returned as is and may be empty. The final empty string
                    // is used only when the name is empty or no column matches.
                    return GridView.GetRowCellDisplayText(i, column);
                }
            }
            return "";
        }

        /// <summary>
        /// 获取日期Col字符值 没值默认系统时间
        /// </summary>
        /// <param name="i">行</param>
        /// <param name="headName">GridView行的中文名</param>
        /// <returns></returns>
        public string GetGridViewDate(int i, string headName)
        {
            if (!string.IsNullOrEmpty(headName))
            {
                var columns = GridViewHelper.GetColums(GridView);
                var column = CompanyColumnName.GetTableColumn(columns, headName);
                if (!string.IsNullOrEmpty(column))
                {
                    var strValue = GridView.GetRowCellDisplayText(i, column);
                    // Text made only of whitespace counts as empty here, so it falls through to
                    // the current system time at the end.
                    if (!string.IsNullOrEmpty(strValue.Trim()))
                    {
                        if (UtilityHelper.IsDateTime(strValue))
                        {
                            // Only the date comes from the cell. The time of day is the current
                            // system time, appended as " HH:mm:ss" with a leading space.
                            return CoreTime.FormatDate(Convert.ToDateTime(strValue)) + CoreTime.SystemTime.ToString(" HH:mm:ss");
                        }
                        else
                        {
                            // Non-blank text that is not a date returns null. Blank text instead
                            // gets the system time.
                            return null;
                        }
                    }
                }
            }
            // Reached for an empty name, an unmatched column or blank cell text.
            return CoreTime.GetSystemTime;
        }
    }
}
