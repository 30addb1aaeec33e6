/*
 * Shows suggestions as an owner-drawn list box docked in the text box's popup. Items come from the
 * box's AutoCompleteGetData, either filtered by the upper-cased text or, when SelectAll is set,
 * the whole collection once. Each entry is drawn with the text of the DisplayMember property, and
 * selected entries use the box's selection colours. Keyboard moves change SelectedIndex. A mouse
 * click selects the entry under the pointer and calls the text box's SelectCurrentItem, which
 * reads SelectedItem back through GetSelectItem.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;


namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// ListBoxRichAutoComplete
    /// </summary>
    public class ListBoxRichAutoComplete : IRichAutoComplete
    {
        /// <summary>
        /// The list
        /// </summary>
        private readonly ListBox _list;

        /// <summary>
        /// DisplayMember对应的属性
        /// </summary>
        private PropertyInfo _displayMemberPropertyInfo;

        /// <summary>
        /// Set to false after a failed property lookup, so drawing and SelectString stop retrying
        /// and fall back as their code describes.
        /// </summary>
        private bool _hasDisplayMember = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ListBoxRichAutoComplete"/> class.
        /// </summary>
        /// <param name="autoCompleteTextBox"></param>
        public ListBoxRichAutoComplete(AutoCompleteRichTextBox autoCompleteTextBox)
        {
            this.AutoCompleteTextBox = autoCompleteTextBox;


            // ProcessPopup sizes the popup from this fixed ItemHeight, so changing it also changes
            // the popup height.
            _list = new ListBox
            {
                ItemHeight = 14, //ListBox每项的高度
                Dock = DockStyle.Fill, //填充弹出窗口
                Cursor = Cursors.Hand, //弹出窗口游标为手形
                BorderStyle = BorderStyle.None
            };
           _list.SelectedIndexChanged += new EventHandler(List_SelectedIndexChanged);
            _list.MouseDown += new MouseEventHandler(List_MouseDown);
            // Owner drawing is what makes DrawItem run, and DrawItem uses DisplayMember instead of
            // the list's own display.
            _list.DrawMode = DrawMode.OwnerDrawFixed;
            _list.DrawItem += new DrawItemEventHandler(List_DrawItem);

            this.AutoCompleteTextBox.Popup.Controls.Add(_list); //将listbox添加进panel中
        }



        /// <summary>
        /// Gets or sets the auto complete text box.
        /// </summary>
        /// <value>The auto complete text box.</value>
        public AutoCompleteRichTextBox AutoCompleteTextBox { get; set; }

        #region ListBox函数监控
        
        /// <summary>
        /// Handles the SelectedIndexChanged event of the List control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With an empty DisplayMember the item's ToString is drawn. If the property lookup failed,
        /// text stays null and the string is drawn with null text.
        /// </summary>
        private void List_DrawItem(object sender, DrawItemEventArgs e)
        {
            
            if (e.Index < 0)
            {
                return;
            }

            string text = null;
            if (string.IsNullOrEmpty(this.AutoCompleteTextBox.DisplayMember))
            {
                text = _list.Items[e.Index].ToString();
            }
            else
            {
                // The property is resolved from the first item drawn and cached, so all items are
                // assumed to share that type.
                if (_displayMemberPropertyInfo == null && _hasDisplayMember)
                {
                    _displayMemberPropertyInfo = ((_list.Items[e.Index])).GetType().GetProperty(this.AutoCompleteTextBox.DisplayMember); //判断对象有该属性

                    if (_displayMemberPropertyInfo == null)
                    {
                        _hasDisplayMember = false;
                    }
                }

                if (_displayMemberPropertyInfo != null)
                {
                    object value = _displayMemberPropertyInfo.GetValue((_list.Items[e.Index]), null);
                    text = value != null ? value.ToString() : null;
                }
            }

            // Selection colours are used whenever the state includes Selected. Any other
            // state combination draws with the default background and fore colour.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                using (var backBrush = new SolidBrush(this.AutoCompleteTextBox.PopupSelectionBackColor))
                using (var foreBrush = new SolidBrush(this.AutoCompleteTextBox.PopupSelectionForeColor))
                {
                    e.Graphics.FillRectangle(backBrush,e.Bounds);
                    e.Graphics.DrawString(text, e.Font, foreBrush,e.Bounds, StringFormat.GenericDefault); 
                }
            }
            else
            {
                e.DrawBackground();
                using (var foreBrush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(text, e.Font, foreBrush, e.Bounds, StringFormat.GenericDefault); 
                }
            }
        }
        #endregion

        /// <summary>
        /// ListBox每项的鼠标点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void List_MouseDown(object sender, MouseEventArgs e)
        {
            // Every item is hit-tested against the click point. A match selects it and picks it
            // before the popup is closed below.
            for (int i = 0; i < _list.Items.Count; i++)
            {
                if (_list.GetItemRectangle(i).Contains(e.X, e.Y)) //获取矩形区域，判断当前的xy是否包含矩形区域
                {
                    _list.SelectedIndex = i;
                        this.AutoCompleteTextBox.SelectCurrentItem();
                   
                }
            }



            // Clicks on empty space below the items also close the popup, without a pick.
            this.AutoCompleteTextBox.HideList();
        }

        /// <summary>
        /// ->上翻一行
        /// </summary>
        public void MovePrev() 
        {
            // Stops at the first item. With nothing selected (-1), this does nothing.
            if (_list.SelectedIndex > 0)
            {
                _list.SelectedIndex--;
            }
        }

        /// <summary>
        /// ->下翻一行
        /// </summary>
        public void MoveNext() 
        {
            // Stops at the last item. From -1 it selects index 0; with an empty list it does
            // nothing, because -1 < -1 is false.
            if (_list.SelectedIndex < _list.Items.Count - 1)
            {
                _list.SelectedIndex++;
            }
        }

        /// <summary>
        /// 是否存在选中的项目 只要不是-1就是被选中的
        /// </summary>
        public bool IsSelectItem 
        { 
            get 
            {
                return _list.SelectedIndex != -1;
            }
        }

        /// <summary>
        /// 获取list是否获得焦点
        /// </summary>
        public bool Focused
        {
            get
            {
                return this._list.Focused;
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
                // Same resolution as DrawItem: null when nothing is selected, else the
                // DisplayMember value as a string, with ToString when no property name is set or
                // the lookup failed.
                object item = _list.SelectedItem;

                if (item == null)
                {
                    return null;
                }
                if (string.IsNullOrEmpty(this.AutoCompleteTextBox.DisplayMember))
                {
                    return item.ToString();
                }

                if (_displayMemberPropertyInfo == null && _hasDisplayMember)
                {
                    _displayMemberPropertyInfo = item.GetType().GetProperty(this.AutoCompleteTextBox.DisplayMember); //判断对象有该属性

                    if (_displayMemberPropertyInfo == null)
                    {
                        _hasDisplayMember = false;
                    }
                }

                if (_displayMemberPropertyInfo != null)
                {
                    object value = _displayMemberPropertyInfo.GetValue(item, null);
                    if (value != null)
                    {
                        return value.ToString();
                    }
                    return null;
                }

                return item.ToString();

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
                return _list.Items.Count > 0;
            }
        }

        /// <summary>
        /// Gets the item count.
        /// </summary>
        /// <value>The item count.</value>
        public int ItemCount { get { return _list.Items.Count; } }

        /// <summary>
        /// Selects the clear.
        /// </summary>
        public void SelectClear()
        {
            // Called by ShowList so the fresh list starts without a highlight and ProcessPopup can
            // highlight index 0.
            _list.SelectedIndex = -1;
        }

        /// <summary>
        /// 获取选中的对象
        /// </summary>
        /// <returns></returns>
        public object GetSelectItem()
        {

            return this._list.SelectedItem;
        }

        public void GetDataSource() {


            // Clearing first forces a rebind. When SelectAll is set, the whole collection is
            // loaded once and the flag is reset, so the next reload filters again.
            this._list.DataSource = null;
            if (AutoCompleteTextBox.SelectAll)
            {
                this._list.DataSource = AutoCompleteTextBox.AutoCompleteGetData.GetDataSource();
                AutoCompleteTextBox.SelectAll = false;
            }
            else
            {
                this._list.DataSource = AutoCompleteTextBox.AutoCompleteGetData.GetDataSource(AutoCompleteTextBox.Text.ToUpper());
            }
        }




        /// <summary>
        /// Contains the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public bool Contains(object item)
        {
            // Used by UpdateList to keep the previous highlight when the reloaded source still
            // holds the same object.
            return _list.Items.Contains(item);
        }

        /// <summary>
        /// Selects the item.
        /// </summary>
        /// <param name="selectedItem">The selected item.</param>
        public void SelectItem(object selectedItem)
        {
            this._list.SelectedItem = selectedItem;
        }

        /// <summary>
        /// Processes the popup.
        /// </summary>
        public void ProcessPopup()
        {
            // Up to 8 rows are shown, whatever VisibleItem says. For example, 3 items give 3 * 14
            // + 2 = 44 pixels and 20 items give 8 * 14 + 2 = 114.
            int count = _list.Items.Count;
            if (count > 8) count = 8;
            this.AutoCompleteTextBox.Popup.Height = count * _list.ItemHeight + 1 + 1; //listbox的项数*每项的高度
            this.AutoCompleteTextBox.Popup.Width = this.AutoCompleteTextBox.PopupWidth;


            // Highlights the first entry when nothing is selected, so Enter-style triggers can
            // pick at once. Mode is List only during that change.
            if (_list.Items.Count > 0 && _list.SelectedIndex == -1)
            {
                var mode = this.AutoCompleteTextBox.Mode;
                this.AutoCompleteTextBox.Mode = AutoCompleteRichTextBox.EntryMode.List;
                _list.SelectedIndex = 0; //设置当前展示的item索引为0
                this.AutoCompleteTextBox.Mode = mode;
            }
        }
    }
}
