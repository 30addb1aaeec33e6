/*
 * Turns a rich text box into a typing-driven picker that shows matching entries in a borderless
 * popup form and reports the chosen entry through ItemSelected. Text changes and command keys go
 * through Triggers, which decide whether to show, hide, refresh or pick. The popup content comes
 * from an IRichAutoComplete strategy. ListMode picks that strategy on its first use: a list box
 * fed by Items, or a grid fed by AutoCompleteGetData. While the popup is open, a WinHookRich
 * listens to the host form's messages so that outside clicks and form moves close it. HideList
 * releases that hook again.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;

namespace NORRAREL.Framework.Client.CoreManager
{
    using EventArgsEx = EventArgs;

    [Serializable]
    public class AutoCompleteRichTextBox : RichTextBox
    {

        #region variable
        /// <summary>
        /// Created once in the constructor and shared. The strategy docks its control into it and
        /// sets its height, ShowList places it, and HideList hides it.
        /// </summary>
        public System.Windows.Forms.Form Popup; //弹出窗口
        /// <summary>
        /// Created lazily by the AutoComplete getter and never replaced, so ListMode, Columns and
        /// Items must be set before its first use.
        /// </summary>
        private IRichAutoComplete _autoComplete;
        private IRichAutoCompleteGetData _autoCompleteGetData;
        /// <summary>
        /// Non-null only between a ShowList that found items and the next HideList.
        /// </summary>
        private WinHookRich _hook;
        private string _displayMember; //显示属性
        /// <summary>
        /// Despite its name, this caches the property found under ValueMember for SelectValue.
        /// After one failed lookup, _hasDisplayMember stays false and the lookup is never retried,
        /// even if the item type or ValueMember changes.
        /// </summary>
        private PropertyInfo _displayMemberPropertyInfo; //DisplayMember对应该的属性
        private bool _hasDisplayMember = true;

        private object _selectValue;//选择的值
        private string _valueMember;//设置值 List模式下根据实际对象属性和本类属性自动填值
        /// <summary>
        /// When true, leaving the control without a picked item empties Text, clears _selectValue
        /// and raises ItemSelected with null.
        /// </summary>
        private bool noSelectClear;//失去焦点时没选择项清空数据 如：ddback
        private object _selectItem;//选择的Item对象
        /// <summary>
        /// One-shot flag: the list strategy loads the whole collection on its next reload and then
        /// resets this flag to false.
        /// </summary>
        private bool selectAll;//全部数据
        private AutoCompleteEntryCollection _items = new AutoCompleteEntryCollection();
        private ListStyleMode _listMode = ListStyleMode.Combox;
        private EntryMode _mode = EntryMode.Text;
        /// <summary>
        /// Added to the popup's screen position in ShowList, except where the popup is pushed left
        /// to fit the monitor.
        /// </summary>
        private Point _popOffset = new Point(12, 0);
        private Color _popSelectBackColor = SystemColors.Highlight;
        private Color _popSelectForeColor = SystemColors.HighlightText;
        private AutoCompleteTriggerCollection _triggers = new AutoCompleteTriggerCollection();
        /// <summary>
        /// Set to false to suppress exactly one trigger evaluation. The next OnTextChanged or
        /// DefaultCmdKey switches it back on instead of evaluating.
        /// </summary>
        private bool _triggersEnabled = true;//在textchanged事件中使用
        private int visibleItem = 8;
        #endregion

        #region IRichAutoCompleteGetData来获取数据
        /// <summary>
        /// 获取数据源
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IRichAutoCompleteGetData AutoCompleteGetData
        {
            get
            {
                return _autoCompleteGetData;
            }
            set
            {
                _autoCompleteGetData = value;
            }
        }
        #endregion

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IRichAutoComplete AutoComplete
        {
            get
            {

                // The strategy is built on first access from the current ListMode. In Combox mode,
                // a data getter over Items is supplied if none was set. In Grid mode none is
                // supplied, so AutoCompleteGetData must be assigned before any data is loaded, or
                // the grid's reload dereferences null.
                if (_autoComplete == null)
                {
                    if (ListMode == ListStyleMode.Combox)
                    {
                        _autoComplete = new ListBoxRichAutoComplete(this);
                        if (_autoCompleteGetData == null)
                        {
                            _autoCompleteGetData = new RichAutoCompleteGetData(Items);
                        }
                    }
                    else
                    {
                        _autoComplete = new GridControlRichAutoComplete(this);
                    }
                }
                return _autoComplete;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public EntryMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>  
        /// 显示属性  
        /// </summary>  
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public string DisplayMember
        {
            get
            {
                return _displayMember;
            }
            set
            {
                _displayMember = value;
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public string ValueMember
        {
            get
            {
                return _valueMember;
            }
            set
            {
                _valueMember = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public bool NoSelectClear
        {
            get
            {
                return noSelectClear;
            }
            set
            {
                noSelectClear = value;
            }
        }

        /// <summary>该对象属性为ValueMember对应的值</summary>
        public object SelectValue
        {
            get {

                // With no picked item, or an empty ValueMember, the stored _selectValue is
                // returned. Otherwise the item's property named by ValueMember is read. For
                // example, with ValueMember "Code" and an item whose Code is 42, the result is the
                // string "42". If the item lacks that property, it falls back to _selectValue.
                if (_selectItem != null)
                {
                    if (string.IsNullOrEmpty(ValueMember))
                    {
                        return _selectValue;
                    }

                    if (_displayMemberPropertyInfo == null && _hasDisplayMember)
                    {
                        _displayMemberPropertyInfo = _selectItem.GetType().GetProperty(ValueMember); //判断对象有该属性

                        if (_displayMemberPropertyInfo == null)
                        {
                            _hasDisplayMember = false;
                        }
                    }

                    if (_displayMemberPropertyInfo != null)
                    {
                        object value = _displayMemberPropertyInfo.GetValue(_selectItem, null);
                        if (value != null)
                        {
                            return value.ToString();
                        }
                        return null;
                    }

                }

                return _selectValue;
            }
            set
            {

                // Writes are ignored unless an item is picked. OnTextChanged clears _selectItem on
                // every edit, so a value set before a pick, or after further typing, is not kept.
                if (_selectItem != null)
                {
                    _selectValue = value;
                }

            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public ListStyleMode ListMode
        {
            get { return _listMode; }
            set { _listMode = value; }
        }

        [System.ComponentModel.Editor(typeof(ColumnEntryCollection.ColumnEntryCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public ColumnEntryCollection Columns
        {
            get
            {
                if (_columns == null) { _columns = new ColumnEntryCollection(); }
                return _columns;
            }
            set { _columns = value; }
        }
        private ColumnEntryCollection _columns = new ColumnEntryCollection();


        /// <summary>作用为固定数据集的选项</summary>
        [System.ComponentModel.Editor(typeof(AutoCompleteEntryCollection.AutoCompleteEntryCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public AutoCompleteEntryCollection Items
        {
            get
            {
                if (_items == null)
                {
                    _items = new AutoCompleteEntryCollection();
                }
                return _items;
            }
            set { _items = value; }
        }


        /// <summary>
        /// 触发器Triggers是用来触发 AutoComplete 窗口的出现与消失的。
        /// </summary>
        [System.ComponentModel.Editor(typeof(AutoCompleteTriggerCollection.AutoCompleteTriggerCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public AutoCompleteTriggerCollection Triggers
        {
            get { 
                
                if (_triggers == null)
                {
                    _triggers = new AutoCompleteTriggerCollection();
                }
                return _triggers; 
            
            }
            set { _triggers = value; }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("The width of the popup (-1 will auto-size the popup to the width of the textbox).")]
        [Category("AutoComplete")]
        public int PopupWidth
        {
            // Reads straight from the popup form. Setting -1 copies the text box width as it is at
            // that moment and does not follow later resizes.
            get { return Popup.Width; }
            set
            {
                // If the size is -1 then we will set the width of the popup to the same width as the 
                // textbox.
                if (value == -1)
                    Popup.Width = this.Width;
                else
                    Popup.Width = value;
            }
        }

        /// <summary>
        /// 弹出窗里最多展示可见行数
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public int VisibleItem
        {
            get { return visibleItem; }
            // Zero or negative values fall back to 8 rows.
            set { if (value > 0) { visibleItem = value; } else { visibleItem = 8; } }
        }



        [Description("The popup defaults to the lower left edge of the textbox.")]
        public Point PopupOffset
        {
            get { return _popOffset; }
            set { _popOffset = value; }
        }


        [Category("AutoComplete")]
        public Color PopupSelectionBackColor
        {
            get { return _popSelectBackColor; }
            set { _popSelectBackColor = value; }
        }


        [Category("AutoComplete")]
        public Color PopupSelectionForeColor
        {
            get { return _popSelectForeColor; }
            set { _popSelectForeColor = value; }
        }


        public bool TriggersEnabled
        {
            get { return _triggersEnabled; }
            set { _triggersEnabled = value; }
        }

        [Browsable(true)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // A programmatic Text assignment must not open or refresh the popup. Disabling
                // triggers makes the resulting OnTextChanged skip them and turn them back on.
                TriggersEnabled = false;
                base.Text = value;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="T:System.Windows.Forms.RichTextBox"/> class.
        /// </summary>
        public AutoCompleteRichTextBox()
        {
            // Manual start position lets ShowList place the popup under the text box. TopMost with
            // no border and no taskbar entry keeps it floating over the host form.
            Popup = new Form {
            StartPosition= FormStartPosition.Manual,//手动设置窗口出现位置
            ShowInTaskbar = false,
            FormBorderStyle = FormBorderStyle.None,
            TopMost = true};
            // Closes the popup when it loses activation, unless focus stayed with the text box or
            // the list control.
            Popup.Deactivate += new EventHandler(Popup_Deactivate);

            this.Size = new Size(150, 20);
            //默认是去掉滚动条
            ScrollBars = RichTextBoxScrollBars.None;
        }
        #endregion

        
        #region GetSelectAll处理
        /// <summary>
        /// 设置为获取全部数据
        /// </summary>
        public bool SelectAll
        {
            get { return selectAll; }
            set { selectAll = value; }
        }
        #endregion

        #region GetSelectItem
        /// <summary>
        /// 获取选择的对象
        /// </summary>
        public object SelectItem
        {
            get { return _selectItem; }
            set
            {
                _selectItem = value;
            }
        }
        #endregion

        /// <summary>
        /// List Item集合条数
        /// </summary>
        public int ItemCount { get; set; }

        /// <summary>
        /// 当 AutoComplete 列表选中时的事件.
        /// </summary>
        [Category("AutoComplete")]
        public event Action<object> ItemSelected;
    
        #region GetCmdKey处理
        /// <summary>
        /// Handles the command key presses used to trigger the AutoComplete list.
        /// Can be overriden if custom code is necessary.
        /// </summary>
        /// <param name="msg">The MSG.</param>
        /// <param name="keyData">The key data.</param>
        /// <returns>
        /// 	<c>true</c> if the system should process the key; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool DefaultCmdKey(ref Message msg, Keys keyData)
        {
            // The base handling runs first. The trigger switch below can only turn the result into
            // true to consume the key, never back into false.
            bool retval = base.ProcessCmdKey(ref msg, keyData);

            if (this.TriggersEnabled)
            {
                switch (Triggers.OnCommandKey(keyData))
                {
                    case TriggerState.ShowAndConsume:
                        retval = true;
                        ShowList();
                        break;

                    case TriggerState.Show:
                        ShowList();
                        break;

                    case TriggerState.HideAndConsume:
                        retval = true;
                        HideList();
                        break;

                    case TriggerState.Hide:
                        HideList();
                        break;

                    case TriggerState.SelectAndConsume:
                        // Pick keys do nothing while the popup is hidden, so they keep their
                        // normal effect in the text box.
                        if (Popup.Visible)
                        {
                            retval = true;
                            SelectCurrentItem();
                        }
                        break;

                    case TriggerState.Select:
                        if (Popup.Visible)
                        {
                            SelectCurrentItem();
                        }
                        break;
                }
            }
            else
            {
                // This key was the one change to skip after a Text assignment. Turning triggers
                // back on means the following key is evaluated again.
                this.TriggersEnabled = true;
            }

            return retval;
        }

        /// <summary>
        /// On Command Key处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // Up and Down are always consumed, even with the popup hidden, so they never move the
            // caret. They switch Mode to List and move the highlighted entry.
            switch (keyData)
            {
                case Keys.Up:
                    Mode = EntryMode.List;
                    this.AutoComplete.MovePrev();
                    return true;

                case Keys.Down:
                    Mode = EntryMode.List;
                    this.AutoComplete.MoveNext();
                    return true;
            }

            return this.DefaultCmdKey(ref msg, keyData);
        }
        #endregion

        #region OnTextChanged处理

        /// <summary>
        /// Text改变时 When the <code>Text</code> property value of the control is changed.
        /// </summary>
        /// <param name="e">An <code>EventArgs</code> that contains the event data.</param>
        protected override void OnTextChanged(EventArgsEx e)
        {
            base.OnTextChanged(e);
            // Any edit invalidates an earlier pick. This is what makes NoSelectClear empty the box
            // when the user types after choosing.
            _selectItem = null;
            
            if (TriggersEnabled)
            {
                // Outcomes other than Show and Hide reload the list. UpdateList hides the popup
                // when the filter now matches nothing.
                switch (Triggers.OnTextChanged(this.Text))
                {
                    case TriggerState.Show:
                        ShowList();
                        break;

                    case TriggerState.Hide:
                        HideList();
                        break;

                    default:
                        UpdateList();
                        break;
                }
            }
            else
            {
                this.TriggersEnabled = true;
            }
        }

        /// <summary>
        /// Event Triggered when the control looses focus. Closes the popup.
        /// Can be overriden.
        /// </summary>
        /// <param name="e">The EventArgs</param>
        protected override void OnLostFocus(EventArgsEx e)
        {
            base.OnLostFocus(e);
            // Focus may move into the popup or its list control when the user clicks an entry. The
            // popup is only closed when neither of those nor the text box holds focus.
            if (!this.ContainsFocus && !Popup.Focused && !this.AutoComplete.Focused)
            {
                HideList();

                if (noSelectClear)
                {
                    if (_selectItem == null)
                    {
                        // Going through the Text setter disables triggers for this change, so
                        // clearing the box does not reopen the popup.
                        Text = string.Empty;
                        _selectValue = null;
                        if (ItemSelected != null)
                        {
                            ItemSelected(null);
                        }
                    }
                }
            }
        }
        #endregion

        #region SelectCurrentItem - 获取选中的项目
        /// <summary>
        /// 获取选中的项目
        /// </summary>
        public virtual void SelectCurrentItem()
        {
            // Returns without raising the event when nothing is highlighted.
            if (!this.AutoComplete.IsSelectItem)
            {
                return;
            }

            // Focus is taken back first, so a pick made by clicking in the popup leaves the caret
            // in the text box.
            this.Focus();
            // In grid mode this reads and resets the row that was clicked, if any, before falling
            // back to the focused row.
            _selectItem = this.AutoComplete.GetSelectItem();
            object picked = _selectItem;

            
            if (ItemSelected != null)
            {
                // Text is not changed here. The handler receives the picked item and decides what
                // to write.
                ItemSelected(_selectItem);
                _selectItem = picked;
               
            }

            HideList();
        }
        #endregion

        #region ShowList - 显示弹出窗口
        /// <summary>
        /// 显示列表
        /// </summary>
        public virtual void ShowList()
        {
            if (!Popup.Visible)
            {
                // Clearing the highlight before the reload lets ProcessPopup highlight the first
                // entry of the fresh list.
                this.AutoComplete.SelectClear();
                UpdateList(); //加载数据源

                // Example: the box is at screen (100, 200) and 20 high, the offset is (12, 0) and
                // the popup is 300 wide on a 1920-wide monitor, so the popup goes to (112, 220).
                // At x 1700, 1700 + 300 exceeds 1920, so x becomes 1620 without the offset.
                Point popupPos = this.PointToScreen(new Point(0, 0));
                
                if (PopupWidth + popupPos.X > SystemInformation.PrimaryMonitorSize.Width)
                {
                    popupPos.X = SystemInformation.PrimaryMonitorSize.Width - PopupWidth;
                }
                else
                {
                    popupPos.X = popupPos.X + this.PopupOffset.X;
                }
                
                popupPos.Y = popupPos.Y + (this.Height + PopupOffset.Y);

                Popup.Location = popupPos;

                // With no matches the popup stays hidden and no hook is installed.
                if (this.AutoComplete.HasItems)
                {
                    Popup.Show();
                    
                    // The null check keeps a repeated show from attaching a second hook. The
                    // control must sit on a form at this point, since the hook attaches to
                    // FindForm's handle.
                    if (_hook == null)
                    {

                        _hook = new WinHookRich(this);
                        _hook.AssignHandle(this.FindForm().Handle);
                    }

                    // Showing the popup can activate it, so focus returns to the text box for
                    // further typing.
                    this.Focus();
                }
            }
            else
            {
                // When the popup is already open, only its contents are reloaded and it is not
                // moved.
                this.UpdateList();
            }
        }
        #endregion

        #region HideList - 隐藏列表
        /// <summary>
        /// 隐藏列表
        /// </summary>
        public virtual void HideList()
        {
            // Can be called when the popup is already hidden. Releasing and dropping the hook
            // means the next ShowList attaches a fresh one.
            Mode = EntryMode.Text;
            if (_hook != null) _hook.ReleaseHandle();

            _hook = null;
            Popup.Hide();
        }
        #endregion

        #region UpdateList - 更新列表
        /// <summary>
        /// 更新列表
        /// </summary>
        protected virtual void UpdateList()
        {
            // The highlighted item is read before the reload so it can be highlighted again if the
            // new source still contains it.
            object curSelectItem = this.AutoComplete.GetSelectItem();
            this.AutoComplete.GetDataSource();

            if (curSelectItem != null && this.AutoComplete.Contains(curSelectItem))
            {
                EntryMode mode = Mode;
                // Mode is List only while the item is re-highlighted, then restored.
                this.Mode = EntryMode.List;
                this.AutoComplete.SelectItem(curSelectItem);
                this.Mode = mode;
            }

            // An empty result closes the popup and resets ItemCount. Otherwise ItemCount mirrors
            // the strategy and the popup is resized.
            if (!this.AutoComplete.HasItems)
            {
                HideList();
                ItemCount = 0;
            }
            else
            {
                ItemCount = AutoComplete.ItemCount;
                this.AutoComplete.ProcessPopup();
            }
        }
        #endregion

        #region Popup失去焦点事件
        /// <summary>
        /// Handles the Deactivate event of the Popup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Popup_Deactivate(object sender, EventArgs e)
        {
            // Uses Focused, not ContainsFocus as OnLostFocus does.
            if (!this.Focused && !Popup.Focused && !this.AutoComplete.Focused)
            {
                HideList();
            }
        }
        #endregion

        /// <summary>
        /// 文本列表模式
        /// </summary>
        public enum EntryMode
        {
            /// <summary>
            /// The text mode
            /// </summary>
            Text,
            /// <summary>
            /// The list mode
            /// </summary>
            List
        }
        /// <summary>
        /// 列表展示方式[combox下拉列表 grid表格]
        /// </summary>
        public enum ListStyleMode
        {
            /// <summary>
            /// 下拉列表
            /// </summary>
            Combox,
            /// <summary>
            /// 表格展示
            /// </summary>
            Grid
        }
    }
}
