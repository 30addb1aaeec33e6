/*
 * Shows suggestions as a DevExpress grid docked in the text box's popup, with one read-only column
 * per entry in the text box's Columns. The box's AutoCompleteGetData supplies rows filtered by the
 * upper-cased text. Keyboard moves go to the grid view's focused row. A mouse click stores the hit
 * row in _downSelect and asks the text box to pick, and GetSelectItem then consumes that row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Reflection;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data;


namespace NORRAREL.Framework.Client.CoreManager
{
    public class GridControlRichAutoComplete : IRichAutoComplete
    {
        private readonly GridControl _gridControl;
        private PropertyInfo _displayMemberPropertyInfo;
        private bool _hasDisplayMember = true;
        /// <summary>
        /// Row handle of the last clicked row, or -1. It takes priority over the focused row in
        /// SelectString and GetSelectItem, and GetSelectItem resets it to -1.
        /// </summary>
        private int _downSelect = -1;

        public GridControlRichAutoComplete(AutoCompleteRichTextBox autoCompleteTextBox)
        {
            this.AutoCompleteTextBox = autoCompleteTextBox;

            //构造GridControl
            _gridControl = new GridControl();
           
            // The view is read-only, with grouping, filtering, sorting and column moving off, so
            // rows stay in the order the data source returns.
            GridView gridView = new GridView(_gridControl)
            {
                OptionsView = { ShowGroupPanel = false, EnableAppearanceEvenRow = false, EnableAppearanceOddRow = true,ShowFilterPanelMode = ShowFilterPanelMode.Never }, //隐藏GroupPanel ,表格样式
                OptionsCustomization = { AllowColumnMoving = false, AllowColumnResizing = true, AllowGroup = false, AllowFilter = false, AllowSort = false },
                OptionsSelection = { EnableAppearanceFocusedCell = true },
                OptionsBehavior = { Editable = false },
                PaintStyleName = "Orange"
                
            };

            //设置表头
            if (autoCompleteTextBox.Columns.Count > 0)
            {

                  // Columns are read only here, at construction. Each FieldName must match a field
                  // or property of the rows for the cell to show a value.
                  foreach (ColumnEntry colEntry in autoCompleteTextBox.Columns)
                  {

                      GridColumn col = new GridColumn();
                      col.Caption = colEntry.CaptionName;
                      col.FieldName = colEntry.FieldName;
                      col.Name = "col" + colEntry.FieldName; ;
                      col.Visible = true;
                      col.VisibleIndex = colEntry.VisibleIndex; //设置列的位置
                      // A width of 0 keeps the grid's default column width.
                      if (colEntry.ColumnWidth != 0)
                      {
                          col.Width = colEntry.ColumnWidth; //每列宽度
                      }
                      gridView.Columns.Add(col);
                  }
            }

            _gridControl.MainView = gridView;
            _gridControl.Cursor =  Cursors.Hand;
            _gridControl.MouseDown += new MouseEventHandler(List_MouseDown); //鼠标点击
            _gridControl.Dock = DockStyle.Fill; //充满popup窗口
            
            // Filling the popup means the popup's height, set in ProcessPopup, decides how many
            // rows are visible.
            this.AutoCompleteTextBox.Popup.Controls.Add(_gridControl);

        }

        public GridView GridView
        {
            get { return (GridView)_gridControl.MainView; }
        }

        public AutoCompleteRichTextBox AutoCompleteTextBox { get; set; }

        #region IRichAutoComplete 成员

        /// <summary>
        /// Moves the prev.
        /// </summary>
        public void MovePrev()
        {
            GridView.MovePrev();
        }

        /// <summary>
        /// Moves the next.
        /// </summary>
        public void MoveNext()
        {
            GridView.MoveNext();
        }

        /// <summary>
        /// Gets a value indicating whether this instance is select item.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is select item; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectItem
        {
            // ProcessPopup moves to the first row when no row is selected, so after a non-empty
            // reload this normally reports true.
            get { return GridView.SelectedRowsCount > 0; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is focused.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is focused; otherwise, <c>false</c>.
        /// </value>
        public bool Focused
        {
            get
            {
                return _gridControl.Focused;
            }
        }

        /// <summary>
        /// Gets the select string.
        /// </summary>
        /// <value>The select string.</value>
        public string SelectString
        {
            get
            {
                int rowHandle = 0;

                // A pending clicked row wins over the keyboard-focused row.
                if (_downSelect != -1)
                {
                    rowHandle = _downSelect;

                }
                else
                {
                    rowHandle = GridView.FocusedRowHandle;
                }
                object list = GridView.GetRow(rowHandle);
                if(list == null)
                {
                    return null;
                }

                // Without a DisplayMember, the row's ToString is used.
                if (string.IsNullOrEmpty(this.AutoCompleteTextBox.DisplayMember))
                {
                    return list.ToString();
                }

                // DataTable-backed rows are indexed by column name. A null value gives an empty
                // string rather than null.
                if (list is DataRowView)
                {
                    var value = ((DataRowView)list)[this.AutoCompleteTextBox.DisplayMember];
                    return value==null?"":value.ToString();
                }

                // The property is looked up on the first row type seen and cached. A failed lookup
                // is remembered, and later rows then fall back to ToString.
                if (_displayMemberPropertyInfo == null && _hasDisplayMember)
                {
                    _displayMemberPropertyInfo = list.GetType().GetProperty(this.AutoCompleteTextBox.DisplayMember);

                    if (_displayMemberPropertyInfo == null)
                    {
                        _hasDisplayMember = false;
                    }
                }

                if (_displayMemberPropertyInfo != null)
                {
                    object value = _displayMemberPropertyInfo.GetValue(list, null);
                    if (value != null)
                    {
                        return value.ToString();
                    }
                    return null;
                }

                return list.ToString();

            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has items.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has items; otherwise, <c>false</c>.
        /// </value>
        public bool HasItems
        {
            get
            {
                return GridView.RowCount > 0;
            }
        }

        public int ItemCount { get { return GridView.RowCount; } }

        /// <summary>
        /// Selects the clear.
        /// </summary>
        public void SelectClear()
        {
            GridView.ClearSelection();
        }
        /// <summary>
        /// 获取选中的项目
        /// </summary>
        public object GetSelectItem()
        {
            object result;
            // Reading a clicked row consumes it, so a later keyboard pick uses the focused row
            // again.
            if (_downSelect != -1)
            {
                result = GridView.GetRow(_downSelect);
                _downSelect = -1;
                return result;
            }

            result = GridView.GetRow(GridView.FocusedRowHandle);

            return result;
        }
        /// <summary>
        /// 加载数据源
        /// </summary>
        public void GetDataSource()
        {
            // Clearing the source first forces a rebind even if the getter returns the same
            // object. Unlike the list strategy, SelectAll is not consulted.
            _gridControl.DataSource = null;
            _gridControl.DataSource = AutoCompleteTextBox.AutoCompleteGetData.GetDataSource(AutoCompleteTextBox.Text.ToUpper());
            
        }

        /// <summary>
        /// Contains the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public bool Contains(object item)
        {
            return false;
        }

        /// <summary>
        /// Selects the item.
        /// </summary>
        /// <param name="selectedItem">The selected item.</param>
        public void SelectItem(object selectedItem)
        {
        }

        /// <summary>
        /// Processes the popup.
        /// </summary>
        public void ProcessPopup()
        {
            // Example: 12 rows with VisibleItem 8 are capped to 8. With a fixed RowHeight of 20
            // the popup is 8 * 20 + 2 = 162 high; when RowHeight is -1 it is 8 * 21 + 20 = 188.
            int rowcount = GridView.RowCount;
            if (rowcount > AutoCompleteTextBox.VisibleItem) rowcount = AutoCompleteTextBox.VisibleItem;
            if (GridView.RowHeight != -1)
            {
                AutoCompleteTextBox.Popup.Height = rowcount * GridView.RowHeight + 1 + 1;
            }
            else
            {
                AutoCompleteTextBox.Popup.Height = rowcount * 21 + 20;
            }
            AutoCompleteTextBox.Popup.Width = AutoCompleteTextBox.PopupWidth;
            // Mode is List while the first row gets focus, then restored.
            if (GridView.RowCount > 0 && GridView.SelectedRowsCount == 0)
            {
                var mode = this.AutoCompleteTextBox.Mode;
                this.AutoCompleteTextBox.Mode = AutoCompleteRichTextBox.EntryMode.List;
                GridView.MoveFirst();
                this.AutoCompleteTextBox.Mode = mode;
            }
        }
        #endregion

        private void List_MouseDown(object sender, MouseEventArgs e)
        {
            // Only clicks that land on a data row pick. Any click in the grid closes the popup
            // afterwards.
            GridHitInfo hitInfo = GridView.CalcHitInfo(new Point(e.X, e.Y));
            if(hitInfo.InRow)
            {   //单击确定选的项
                _downSelect = hitInfo.RowHandle;
                this.AutoCompleteTextBox.SelectCurrentItem();
            }
            this.AutoCompleteTextBox.HideList();

        }
    }
}
