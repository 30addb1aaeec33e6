/*
 * Static helpers that set up DevExpress GridView instances and serve their drawing and
 * display-text events. Readonly, InitGridView, InitGridViewNew and InitGridViewAllowEdit each
 * apply a preset of option flags. The last three also paint odd rows White and even rows
 * WhiteSmoke, then call SetCenter. SetCenter only centers the columns that exist at that moment,
 * so these presets must run after the columns are created. AddRowNumber and ClearData are meant to
 * be called from the view's row-indicator drawing and custom display-text handlers. FocusedRow and
 * GetColums work on a view that is already populated.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// GridView工具类
    /// </summary>
    public class GridViewHelper
    {
        /// <summary>
        /// 设置GridView只读
        /// </summary>
        /// <param name="gridView"></param>
        public static void Readonly(GridView gridView)
        {
            gridView.OptionsView.ShowGroupPanel = false;

            // Only the odd-row appearance is switched on here and no OddRow colors are set, so the
            // striping comes from whatever OddRow appearance the view already has.
            gridView.OptionsView.EnableAppearanceEvenRow = false;
            gridView.OptionsView.EnableAppearanceOddRow = true;

            gridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowColumnResizing = true;
            gridView.OptionsCustomization.AllowGroup = false;

            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = true;
            // Editable stays true while ReadOnly is true, so cells can still be focused and
            // editors opened, but values cannot be changed.
            gridView.OptionsBehavior.Editable = true;
            gridView.OptionsBehavior.ReadOnly = true;

            // The skin is applied only when the view is already attached to a GridControl, and a
            // detached view keeps its look. Turning off UseDefaultLookAndFeel lets the named skin
            // override the application-wide default.
            if (gridView.GridControl != null)
            {
                gridView.GridControl.LookAndFeel.SkinName = "Office 2010 Blue";
                gridView.GridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            }
        }
        /// <summary>
        /// 设置GridView互斥一行
        /// </summary>
        public static void InitGridView(GridView gridView)
        {
            gridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            gridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            gridView.OptionsView.EnableAppearanceOddRow = true;

            gridView.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            gridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;

            gridView.OptionsView.EnableAppearanceEvenRow = true;

            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowColumnResizing = true;
            gridView.OptionsCustomization.AllowGroup = false;
            // Filtering is switched on for the view as a whole; the loop below then exempts some
            // columns one by one.
            gridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Default;
            gridView.OptionsCustomization.AllowFilter = true;

            // Only the columns present at call time are visited. A column whose caption is exactly
            // "操作", or contains "时间" or "日期", loses its own filter, and all other columns stay
            // filterable. For example, a caption such as "创建时间" matches and is exempted.
            foreach (GridColumn gridColumn in gridView.Columns)
            {
                if ((gridColumn.Caption.Equals("操作")) || (gridColumn.Caption.Contains("时间")) || (gridColumn.Caption.Contains("日期")))
                {
                    gridColumn.OptionsFilter.AllowFilter = false;
                }
            }
            gridView.OptionsCustomization.AllowSort = true;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsBehavior.ReadOnly = true;
            // With the column menu disabled, sorting is left to header clicks, which AllowSort
            // above permits.
            gridView.OptionsMenu.EnableColumnMenu = false;
            SetCenter(gridView);
        }

        /// <summary>
        /// 初始化GridView,可以通过字段指定初始化
        /// </summary>
        /// <param name="gridView">gridView</param>
        /// <param name="allowColumnMoving">是否允许列转移，默认false</param>
        /// <param name="allowColumnResizing">是否允许改变列大小；默认true</param>
        /// <param name="allowGroup">默认false</param>
        /// <param name="allowFilter">是否允许过滤，默认true</param>
        /// <param name="allowSort">默认true</param>
        public static void InitGridViewNew(GridView gridView, bool allowColumnMoving = false, bool allowColumnResizing = true, bool allowGroup = false, bool allowFilter = true, bool allowSort = true)
        {
            gridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            gridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            gridView.OptionsView.EnableAppearanceOddRow = true;

            gridView.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            gridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;

            gridView.OptionsView.EnableAppearanceEvenRow = true;

            // This uses the same color preset as InitGridView, but the customization flags come
            // from the parameters. The filter panel is always shown, and no column is exempted
            // from filtering.
            gridView.OptionsCustomization.AllowColumnMoving = allowColumnMoving;
            gridView.OptionsCustomization.AllowColumnResizing = allowColumnResizing;
            gridView.OptionsCustomization.AllowGroup = allowGroup;
            gridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;
            gridView.OptionsCustomization.AllowFilter = allowFilter;
            gridView.OptionsCustomization.AllowSort = allowSort;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsBehavior.ReadOnly = true;
            gridView.OptionsMenu.EnableColumnMenu = false;
            SetCenter(gridView);
        }

        /// <summary>
        /// 设置选中行
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="colomnName">列名称必须是FieldName的值</param>
        /// <param name="value">要选中行的值</param>
        public static void FocusedRow(GridView gridView, string colomnName, string value)
        {
            gridView.Focus();
            // The search matches the formatted display text, not the underlying value, in the
            // column whose FieldName is colomnName. The handle that is found is assigned to
            // FocusedRowHandle as is, with no check.
            int fRow = gridView.LocateByDisplayText(-1, gridView.Columns[colomnName], value);
            gridView.FocusedRowHandle = fRow;
        }
        /// <summary>
        /// 参考gridView_CustomDrawRowIndicator稀疏行号
        /// </summary>
        /// <param name="e"></param>
        public static void AddRowNumber(RowIndicatorCustomDrawEventArgs e)
        {
            // Row handles are zero-based, so handle 0 shows "1". Negative handles, used for group
            // and special rows, keep their default text.
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    // InvariantCulture keeps the number free of culture-specific formatting.
                    e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
                }
            }
        }
        /// <summary>
        /// 参考gridView_CustomDrawRowIndicator稀疏行号并包含自动调整行号宽度
        /// </summary>
        /// <param name="e"></param>
        public static void AddRowNumber(GridView gridView, RowIndicatorCustomDrawEventArgs e)
        {
            // This numbers rows the same way as the other overload, and also sets the indicator
            // width from the handle of the row being drawn.
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                    //自动调整行号宽度
                    if (e.RowHandle < 1000) gridView.IndicatorWidth = 40;
                    // Width is set as each row is painted. For example, handle 1500 shows "1501"
                    // and sets the width to 60, while handle 20 sets it to 40.
                    if (e.RowHandle >= 1000) gridView.IndicatorWidth = 60;
                }
            }
        }
        /// <summary>
        /// 获得GridView中的所有列名称
        /// </summary>
        /// <param name="gridView"></param>
        /// <returns></returns>
        public static List<string> GetColums(GridView gridView)
        {
            List<string> colums = new List<string>();
            // Index i runs from 1 to Count and reads Columns[i - 1], so each column is visited
            // once in collection order. An empty view yields an empty list, and each entry is the
            // column's ToString text.
            for (int i = 1; i < gridView.Columns.Count + 1; i++)
            {
                colums.Add(gridView.Columns[i - 1].ToString());
            }

            return colums;
        }
        /// <summary>
        /// 设置列水平和垂直居中方式
        /// </summary>
        /// <param name="gridView"></param>
        public static void SetCenter(GridView gridView)
        {
            // Only the current columns are changed; columns added later keep their own alignment.
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                gridView.Columns[i].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                gridView.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }
        }
        /// <summary>
        /// 用于名称带有外场时间,控件可读
        /// </summary>
        /// <param name="eventArgs"></param>
        /// <param name="names"></param>
        public static void ClearData(CustomColumnDisplayTextEventArgs eventArgs, System.Collections.Generic.List<string> names)
        {
            // FieldName is checked against every suffix in names. A match makes the column
            // non-editable and non-focusable. Example: with names {"Time"} and FieldName
            // "OutTime", the column is locked, and a DateTime.MinValue value is displayed empty.
            // An empty list changes nothing.
            foreach (var item in names)
            {
                if (eventArgs.Column.FieldName.EndsWith(item))
                {
                    eventArgs.Column.OptionsColumn.AllowEdit = false;
                    eventArgs.Column.OptionsColumn.AllowFocus = false;
                    if (eventArgs.Value is DateTime)
                    {
                        // Only DateTime values earlier than this fixed cutoff lose their text.
                        // Later dates and non-DateTime values keep it, and the underlying cell
                        // value is never changed.
                        if ((DateTime)eventArgs.Value < new DateTime(2000, 1, 1))
                        {
                            eventArgs.DisplayText = "";  //将DisplayText设置为空字符串
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置GridView互斥一行,控件可编辑
        /// </summary>
        public static void InitGridViewAllowEdit(GridView gridView, bool allowColumnMoving = false, bool allowColumnResizing = true, bool allowGroup = false, bool allowFilter = true, bool allowSort = true)
        {
            gridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            gridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            gridView.OptionsView.EnableAppearanceOddRow = true;

            gridView.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            gridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;

            gridView.OptionsView.EnableAppearanceEvenRow = true;
            gridView.OptionsCustomization.AllowColumnMoving = allowColumnMoving;
            gridView.OptionsCustomization.AllowColumnResizing = allowColumnResizing;
            gridView.OptionsCustomization.AllowGroup = allowGroup;
            gridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;
            gridView.OptionsCustomization.AllowFilter = allowFilter;
            // Unlike the other presets, this one leaves ReadOnly, the focused-cell appearance and
            // the column menu untouched, so the view keeps whatever edit settings it already had.
            gridView.OptionsCustomization.AllowSort = allowSort;

            SetCenter(gridView);

        }

    }
}
