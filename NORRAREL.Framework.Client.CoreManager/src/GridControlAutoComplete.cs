/*
 * Shows the matches in a DevExpress grid docked in the text box's popup form, and implements the
 * navigation and selection calls the box makes. Columns are built from the box's Columns once, in
 * the constructor. GetDataSource rebinds the grid to the filtered rows, and ProcessPopup sizes the
 * popup and focuses the first row. A mouse click on a row is recorded in downSelect; SelectString
 * and GetSelectItem prefer that row over the focused row until GetSelectItem consumes it.
 */
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data;
using System.Reflection;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class GridControlAutoComplete : IAutoComplete
    {
        private GridControl gridControl;

        public GridView GridView
        {
            get { return (GridView)gridControl.MainView; }
        }

        public AutoCompleteTextBox AutoCompleteTextBox
        {
            get;
            set;
        }

        /// <summary>
        /// -1 means no click is pending; any other value is the handle of the row clicked last.
        /// </summary>
        private int downSelect = -1;
        private bool _hasDisplayMember = true;
        /// <summary>
        /// Cached lookup of DisplayMember on the row type. Once the lookup fails, _hasDisplayMember
        /// turns false and the lookup is never retried.
        /// </summary>
        private PropertyInfo _displayMemberPropertyInfo;

        public GridControlAutoComplete(AutoCompleteTextBox autoCompleteTextBox)
        {
            this.AutoCompleteTextBox = autoCompleteTextBox;
            this.gridControl = new GridControl();
            GridView defaultView = new GridView(gridControl);
            defaultView.OptionsView.ShowGroupPanel = false;
            defaultView.OptionsView.EnableAppearanceEvenRow = false;
            defaultView.OptionsView.EnableAppearanceOddRow = true;
            defaultView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;

            defaultView.OptionsCustomization.AllowColumnMoving = false;
            defaultView.OptionsCustomization.AllowColumnResizing = true;
            defaultView.OptionsCustomization.AllowGroup = false;
            defaultView.OptionsCustomization.AllowFilter = false;
            defaultView.OptionsCustomization.AllowSort = false;
            defaultView.OptionsSelection.EnableAppearanceFocusedCell = true;
            defaultView.OptionsBehavior.Editable = false;
            defaultView.PaintStyleName = "Orange";
            // Columns are read from the box only here, so entries added to Columns after
            // AutoComplete is first read do not appear.
            if (autoCompleteTextBox.Columns.Count > 0)
            {
                foreach (ColumnEntry item in autoCompleteTextBox.Columns)
                {
                    GridColumn column = new GridColumn();
                    column.Caption = item.CaptionName;
                    column.FieldName = item.FieldName;
                    column.Name = "col" + item.FieldName;
                    column.Visible = true;
                    column.VisibleIndex = item.VisibleIndex;
                    // A width of 0 keeps the grid's default column width.
                    if (item.ColumnWidth != 0)
                    {
                        column.Width = item.ColumnWidth;
                    }
                    defaultView.Columns.Add(column);
                }
            }
            gridControl.MainView = defaultView;
            gridControl.Cursor = Cursors.Hand;
            this.gridControl.MouseDown += List_MouseDown;
            this.gridControl.Dock = DockStyle.Fill;
            // Docked with Fill, the grid takes the popup's size, which ProcessPopup sets.
            this.AutoCompleteTextBox.Popup.Controls.Add(gridControl);
        }

        void List_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a click inside a row selects it. The row handle is stored before
            // SelectCurrentItem runs, so GetSelectItem returns the clicked row rather than the
            // focused one. Any click, even outside a row, hides the popup.
            GridHitInfo hitInfo = GridView.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.InRow)
            {
                downSelect = hitInfo.RowHandle;
                this.AutoCompleteTextBox.SelectCurrentItem();
            }
            this.AutoCompleteTextBox.HideList();
        }

        /// <summary>
        /// 
        /// </summary>
        public void MovePrev()
        {
            this.GridView.MovePrev();
        }

        /// <summary>
        /// 
        /// </summary>
        public void MoveNext()
        {
            this.GridView.MoveNext();
        }

        /// <summary>
        /// 
        /// </summary>
        public bool IsSelectItem
        {
            // Counts selected rows, not the focused row; SelectCurrentItem does nothing while this
            // is false.
            get { return this.GridView.SelectedRowsCount > 0; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Focused
        {
            // Lets the box keep the popup open while the grid has focus.
            get { return this.gridControl.Focused; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string SelectString
        {
            get
            {
                int rowHandle = 0;
                // A pending click takes priority over the keyboard-focused row. Unlike
                // GetSelectItem, this does not clear the pending click.
                if (downSelect != -1)
                {
                    rowHandle = downSelect;
                }
                else
                {
                    rowHandle = this.GridView.FocusedRowHandle;
                }
                object row = this.GridView.GetRow(rowHandle);
                if (row == null)
                {
                    return null;
                }
                // With no DisplayMember, the row's ToString gives the text. A DataRowView is read
                // by column name, and a null value gives an empty string. Any other row is read
                // through the cached property, or through ToString when its type has no such
                // property.
                if (string.IsNullOrEmpty(this.AutoCompleteTextBox.DisplayMember))
                {
                    return row.ToString();
                }
                else
                {
                    if (row is DataRowView)
                    {
                        object value = ((DataRowView)row)[this.AutoCompleteTextBox.DisplayMember];
                        return value == null ? "" : value.ToString();
                    }
                    else
                    {
                        if (_displayMemberPropertyInfo == null && _hasDisplayMember)
                        {
                            _displayMemberPropertyInfo = row.GetType().GetProperty(this.AutoCompleteTextBox.DisplayMember);

                            if (_displayMemberPropertyInfo == null)
                            {
                                _hasDisplayMember = false;
                            }
                        }

                        if (_displayMemberPropertyInfo != null)
                        {
                            object displayValue = _displayMemberPropertyInfo.GetValue(row, null);
                            if (displayValue != null)
                            {
                                return displayValue.ToString();
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else
                        {
                            return row.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool HasItems
        {
            get { return this.GridView.RowCount > 0; }
        }

        public int ItemCount
        {
            get { return this.GridView.RowCount; }
        }

        /// <summary>
        /// 
        /// </summary>
        public void SelectClear()
        {
            this.GridView.ClearSelection();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public object GetSelectItem()
        {
            object row;
            // Returning the clicked row resets downSelect, so later keyboard choices use the
            // focused row again.
            if (downSelect != -1)
            {
                row = this.GridView.GetRow(downSelect);
                downSelect = -1;
                return row;
            }
            else
            {
                row = this.GridView.GetRow(GridView.FocusedRowHandle);
                return row;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void GetDataSource()
        {
            this.gridControl.DataSource = null;
            // The key is the upper-cased text, which the entry filter compares against upper-cased
            // match strings.
            this.gridControl.DataSource = this.AutoCompleteTextBox.AutoCompleteGetData.GetDataSource(this.AutoCompleteTextBox.Text.ToUpper());
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Contains(object item)
        {
            // Always false, so UpdateList never reselects a previous item in the grid; SelectItem
            // does nothing either.
            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="selectedItem"></param>
        public void SelectItem(object selectedItem)
        {
            //系统不支持
        }

        /// <summary>
        /// 
        /// </summary>
        public void ProcessPopup()
        {
            int rowCnt = this.GridView.RowCount;
            // The popup shows at most VisibleItem rows. With 20 matches, VisibleItem 8 and a row
            // height of 20, the height is 8 × 20 + 2 = 162. With RowHeight -1, the height is 8 ×
            // 21 + 20 = 188.
            if (rowCnt > this.AutoCompleteTextBox.VisibleItem)
                rowCnt = this.AutoCompleteTextBox.VisibleItem;

            #region 设置GridView高度和宽度，宽度与输入框宽度相同
            if (this.GridView.RowHeight != -1)
            {
                this.AutoCompleteTextBox.Popup.Height = rowCnt * this.GridView.RowHeight + 2;
            }
            else
            {
                this.AutoCompleteTextBox.Popup.Height = rowCnt * 21 + 20;
            }
            this.AutoCompleteTextBox.Popup.Width = this.AutoCompleteTextBox.PopupWidth;
            #endregion

            // When nothing is selected, the first row is focused in List mode, so the list opens
            // with a row highlighted; the box's previous mode is then put back.
            if (this.GridView.RowCount > 0 && this.GridView.SelectedRowsCount == 0)
            {
                var savedMode = this.AutoCompleteTextBox.Mode;
                this.AutoCompleteTextBox.Mode = AutoCompleteTextBox.EntryMode.List;
                this.GridView.MoveFirst();
                this.AutoCompleteTextBox.Mode = savedMode;
            }
        }
    }
}
