/*
 * A text box whose popup lists matching entries as the user types. Each text change runs
 * OnTextChanged, which asks Triggers whether to show or hide the popup and otherwise refilters it
 * through UpdateList. ProcessCmdKey moves the highlight on Up and Down and passes every other key
 * to the base editor and then to Triggers. The list is an IAutoComplete, chosen by ListMode on
 * first use, that fills, sizes and navigates the popup form from AutoCompleteGetData. Choosing an
 * item stores it in SelectItem, raises ItemSelected and hides the popup.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Reflection;
using System.Diagnostics;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 命令提示服务
    /// 已修改，字段名通过DisplayMember属性配置
    /// 添加了获取ItemCount、SelectCurrentItem方法，以便调用
    /// 添加了SelectItem、SelectValue、ItemSelected属性，调用者通过下面的等欧诺个藕获取选择的结果
    /// </summary>
    [Serializable]
    public class AutoCompleteTextBox : ButtonEdit
    {
        /// <summary>
        /// Switched to List while the arrow keys or a reselection move the highlight, and reset to
        /// Text by HideList. Code that changes it temporarily restores the previous value
        /// afterwards.
        /// </summary>
        public enum EntryMode
        {
            Text = 0,
            List = 1,
        }
        
        /// <summary>
        /// Decides which list class AutoComplete builds on first use: Combox gives
        /// ListBoxAutoComplete and Grid gives GridControlAutoComplete.
        /// </summary>
        public enum ListStyleMode
        {
            Combox = 0,
            Grid = 1,
            DataGridMode = Grid,
            ColumnMode_ShowHeader = Grid
        }


        private AutoCompleteEntryCollection _items = new AutoCompleteEntryCollection();
        private ColumnEntryCollection _columns = new ColumnEntryCollection();

        /// <summary>
        /// 文本模式
        /// </summary>
        private EntryMode _mode = EntryMode.Text;

        /// <summary>
        /// 偏移量
        /// </summary>
        private Point _popOffset = new Point(12, 0);

        /// <summary>
        /// 选择背景颜色
        /// </summary>
        private Color _popSelectBackColor = SystemColors.Highlight;

        /// <summary>
        /// 选择前景颜色
        /// </summary>
        private Color _popSelectForeColor = SystemColors.HighlightText;

        //自动完成触发器
        private AutoCompleteTriggerCollection _triggers = new AutoCompleteTriggerCollection();
        /// <summary>
        /// Cleared by the Text setter, so text set in code does not run the triggers.
        /// </summary>
        private bool _triggersEnabled = true;
        private bool _isShowButton = false;
        /// <summary>
        /// When set, leaving the box without choosing an item clears both the text and the value;
        /// see OnLostFocus.
        /// </summary>
        private bool noSelectClear = false;
        /// <summary>
        /// Becomes false once the ValueMember lookup fails. After that, SelectValue stops searching
        /// by reflection and returns the stored value.
        /// </summary>
        private bool _hasDisplayMember = true;
        private IAutoCompleteGetData _autoCompleteGetData;

        /// <summary>
        /// Exists only while the popup is shown: ShowList attaches it to the parent form's handle,
        /// and HideList releases and drops it.
        /// </summary>
        private WinHook _hook;

        /// <summary>
        /// 弹出窗体
        /// </summary>
        public Form Popup;

        /// <summary>
        /// Raised with the chosen row or entry by SelectCurrentItem. OnLostFocus raises it with
        /// null when NoSelectClear clears text that was never chosen.
        /// </summary>
        [Category("AutoComplete")]
        public event Action<object> ItemSelected;
        /// <summary>
        /// 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IAutoCompleteGetData AutoCompleteGetData
        {
            get { return _autoCompleteGetData; }
            set { _autoCompleteGetData = value; }
        }

        private IAutoComplete _autoComplete;

        /// <summary>
        /// 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IAutoComplete AutoComplete
        {
            get 
            {
                // Built once on first read and then cached, so ListMode must be set before that
                // read; changing it later has no effect. Only the Combox path defaults the data
                // source to Items. In Grid mode, the caller sets AutoCompleteGetData and fills
                // Columns before this first read, because the grid list reads both.
                if (_autoComplete == null)
                {
                    if (ListMode == ListStyleMode.Combox)
                    {
                        _autoComplete = new ListBoxAutoComplete(this);
                        if (_autoCompleteGetData == null)
                        {
                            _autoCompleteGetData = new AutoCompleteGetData(this.Items);
                        }
                    }
                    else
                    {
                        _autoComplete = new GridControlAutoComplete(this);
                    }
                }
                return _autoComplete; 
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public EntryMode Mode
        {
            set { _mode = value; }
            get { return _mode; }
        }

        private string _displayMember;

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

        private string _valueMember;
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
            get { return noSelectClear; }
            set { noSelectClear = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public bool IsShowButton
        {            
            get { return _isShowButton; }
            set 
            {
                // Only the first editor button is toggled; if there are no buttons, just the flag
                // is stored.
                if (Properties.Buttons != null && Properties.Buttons.Count > 0)
                {
                    Properties.Buttons[0].Visible = value;
                }
                _isShowButton = value;
            }
        }

        private PropertyInfo _displayMemberPropertyInfo;
        private object _selectValue;

        /// <summary>
        /// 获取选择的值
        /// </summary>
        public object SelectValue
        {
            get 
            {
                // With no chosen item, or no ValueMember, the value last stored through the setter
                // is returned.
                if (_selectItem != null)
                {
                    if (string.IsNullOrEmpty(ValueMember))
                    {
                        return _selectValue;
                    }
                    if (_displayMemberPropertyInfo == null && _hasDisplayMember)
                    {
                        // The property is looked up on the type of the first chosen item and then
                        // reused for later items. If that type has no such property,
                        // _hasDisplayMember turns false and later reads return the stored value.
                        _displayMemberPropertyInfo = _selectItem.GetType().GetProperty(ValueMember);

                        if (_displayMemberPropertyInfo == null)
                        {
                            _hasDisplayMember = false;
                        }
                    }

                    if (_displayMemberPropertyInfo != null)
                    {
                        object displayValue = _displayMemberPropertyInfo.GetValue(_selectItem, null);
                        if (displayValue != null)
                        {
                            return displayValue.ToString();
                        }
                        else
                        {
                            return null;
                        }
                    }
                    return _selectValue;
                }
                return  _selectValue;
            }
            // A value set while no item is chosen is dropped. OnTextChanged clears the choice on
            // every text change, so set SelectItem first and the value after it.
            set { if (_selectItem != null)
            {
                _selectValue = value;
            } }
        }

        /// <summary>
        /// 获取或设置使用的组件样式
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public ListStyleMode ListMode { get; set; }

        /// <summary>
        /// 列配置集合
        /// </summary>
        [Editor(typeof(ColumnEntryCollection.ColumnEntryCollectionEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public ColumnEntryCollection Columns
        {
            // Assigning null is tolerated here and in Items and Triggers: the getter recreates an
            // empty collection.
            get { return _columns ?? (_columns = new ColumnEntryCollection()); }
            set { _columns = value; }
        }

        /// <summary>
        /// 自动完成集合
        /// </summary>
        [Editor(typeof(AutoCompleteEntryCollection.AutoCompleteEntryCollectionEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public AutoCompleteEntryCollection Items
        {
            get { return _items ?? (_items = new AutoCompleteEntryCollection()); }
            set { _items = value; }
        }

        [Editor(typeof(AutoCompleteTriggerCollection.AutoCompleteTriggerCollectionEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public AutoCompleteTriggerCollection Triggers
        {
            get { return _triggers ?? (_triggers = new AutoCompleteTriggerCollection()); }
            set { _triggers = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Description("The width of the popup (-1 will auto-size the popup to the width of the textbox).")]
        [Category("AutoComplete")]
        public int PopupWidth
        {
            // Reads and writes the popup form directly. The value -1 sizes the popup to the box's
            // current width, so a later resize of the box is not followed.
            get { return Popup.Width; }
            set
            {
                if (value == -1)
                {
                    Popup.Width = Width;
                }
                else
                {
                    Popup.Width = value;
                }
            }
        }

        private int visibleItem = 8;
        /// <summary>
        /// 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Category("AutoComplete")]
        public int VisibleItem
        {
            get { return visibleItem; }
            // Zero or negative values fall back to 8 rows. ProcessPopup caps the popup height at
            // this many rows.
            set { if (value <= 0)
            {
                visibleItem = 8;
            }
            else
            {
                visibleItem =  value;
            }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [Description("The popup defaults to the lower left edge of the textbox.")]
        public Point PopupOffset
        {
            get { return _popOffset; }
            set { _popOffset = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        [Category("AutoComplete")]
        public Color PopupSelectionBackColor
        {
            get { return _popSelectBackColor; }
            set { _popSelectBackColor = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        [Category("AutoComplete")]
        public Color PopupSelectionForeColor
        {
            get { return _popSelectForeColor; }
            set { _popSelectForeColor = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool TriggersEnabled
        {
            get { return _triggersEnabled; }
            set { _triggersEnabled = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Triggers are off only during the assignment. OnTextChanged still clears the
                // chosen item, but it neither runs the triggers nor refilters the list.
                var savedTriggersEnabled = TriggersEnabled;
                TriggersEnabled = false;
                base.Text = value;
                TriggersEnabled = savedTriggersEnabled;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool SelectAll { get; set; }

        public AutoCompleteTextBox()
        {
            ListMode = ListStyleMode.Combox;
            // A borderless, topmost form that is placed by hand and kept out of the taskbar.
            // ShowList moves it under the box each time it opens.
            Popup = new Form
            {
                StartPosition = FormStartPosition.Manual,
                ShowInTaskbar = false,
                FormBorderStyle = FormBorderStyle.None,
                TopMost = true
            };

            // Hides the popup when it loses activation to anything other than the box or the list.
            Popup.Deactivate += Popup_Deactivate;
            Properties.ButtonClick += Properties_ButtonClick;
            // The extra button starts hidden, and IsShowButton makes it visible. Clicking it opens
            // the list through Properties_ButtonClick.
            EditorButton button = new EditorButton(ButtonPredefines.Combo);
            button.Visible = false;
            Properties.Buttons.AddRange(new[] { button });
        }

        void Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.SelectAll = true;
            ShowList();
        }

        protected virtual bool DefaultCmdKey(ref Message msg, Keys keyData)
        {
            // The base editor handles the key first. The triggers can then only add consumption;
            // they cannot undo a key the base already consumed.
            bool consumed = base.ProcessCmdKey(ref msg, keyData);

            if (TriggersEnabled)
            {
                switch (Triggers.OnCommandKey(keyData))
                {
                    case TriggerState.ShowAndConsume:
                        consumed = true;
                        ShowList();
                        break;
                    case TriggerState.Show:
                        ShowList();
                        break;
                    case TriggerState.HideAndConsume:
                        consumed = true;
                        HideList();
                        break;
                    case TriggerState.Hide:
                        HideList();
                        break;
                    case TriggerState.SelectAndConsume:
                        // Both select states act only while the popup is open, so they do nothing
                        // while it is hidden.
                        if (Popup.Visible)
                        {
                            consumed = true;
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

            return consumed;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Up and Down are always consumed, even while the popup is hidden, so they never reach
            // the base editor or the triggers.
            switch (keyData)
            {
                case Keys.Up:
                    Mode = EntryMode.List;
                    AutoComplete.MovePrev();
                    return true;
                case Keys.Down:
                    Mode = EntryMode.List;
                    AutoComplete.MoveNext();
                    return true;
                default:
                    return DefaultCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Any text change, typed or set in code, forgets the chosen item. Until a new choice
            // is made, SelectValue falls back to its stored value.
            _selectItem = null;
            if (TriggersEnabled)
            {
                // When the triggers neither show nor hide the popup, the list is refiltered
                // against the new text, and UpdateList hides it if nothing matches.
                switch (Triggers.OnTextChanged(Text))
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
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // The popup stays open while focus moves into the popup or the list; it closes only
            // when focus leaves all three. ContainsFocus asks the window system where the focus is,
            // so a popup whose list is just taking the focus as it opens counts as focused.
            if (!EditorContainsFocus && !Popup.ContainsFocus && !AutoComplete.Focused)
            {
                HideList();
                if (noSelectClear)
                {
                    Debug.WriteLine("OnLostFocus");
                    if (_selectItem == null)
                    {
                        // This goes through the Text setter, so clearing the text does not run the
                        // triggers.
                        this.Text = string.Empty;
                        _selectValue = null;

                        if (ItemSelected != null)
                        {
                            ItemSelected(null);
                        }
                    }
                }
            }
        }

        private object _selectItem;

        public object SelectItem 
        {
            set { _selectItem = value; }
            get { return _selectItem; }
        }
        /// <summary>
        /// 选择当隐藏项
        /// </summary>
        public virtual void SelectCurrentItem()
        {
            // Nothing happens unless the list reports a selected item, so the popup stays open.
            if (!AutoComplete.IsSelectItem)
            {
                return;
            }

            // Focus returns to the box before the event is raised. In the grid list, GetSelectItem
            // also consumes a pending mouse click.
            Focus();
            _selectItem = AutoComplete.GetSelectItem();
            object picked = _selectItem;

            if (ItemSelected != null)
            {
                ItemSelected(_selectItem);
                _selectItem = picked;
            }

            // Places the caret after any text the handler may have written.
            if (Text.Length > 0)
            {
                SelectionStart = Text.Length;
            }

            HideList();
        }


        /// <summary>
        /// 显示列表
        /// </summary>
        public virtual void ShowList()
        {
            // If the popup is already open, only the filtering is redone; it is not moved or
            // refocused.
            if (!Popup.Visible)
            {
                AutoComplete.SelectClear();
                UpdateList();

                var screenPoint = PointToScreen(new Point(0, 0));
                // The popup is positioned against the primary monitor. With a 1920-pixel screen, a
                // 300-pixel popup and the box at x 1700, the sum 2000 exceeds 1920, so x becomes
                // 1620 and the offset is ignored. With the box at x 100, x becomes 112 using the
                // default offset of 12.
                if (this.PopupWidth + screenPoint.X > SystemInformation.PrimaryMonitorSize.Width)
                {
                    screenPoint.X = SystemInformation.PrimaryMonitorSize.Width - this.PopupWidth;
                }
                else
                {
                    screenPoint.X += PopupOffset.X;
                }
                // Places the popup directly under the box, lowered further by PopupOffset.Y.
                screenPoint.Y += Height + PopupOffset.Y;

                Popup.Location = screenPoint;
                // If nothing matches, the popup is positioned but not shown.
                if (AutoComplete.HasItems)
                {
                    Popup.Show();
                    if (_hook == null)
                    {
                        // The hook is attached once per showing, to the parent form. Without a
                        // parent form it is created but bound to nothing.
                        _hook = new WinHook(this);

                        var form = FindForm();
                        if (form != null) _hook.AssignHandle(form.Handle);
                    }
                    // Showing the popup form can take focus, so focus is handed back to the box
                    // and typing continues there.
                    Focus();
                }
            }
            else
            {
                UpdateList();
            }
        }

        /// <summary>
        /// 隐藏列表
        /// </summary>
        public virtual void HideList()
        {
            // Any hide ends list navigation; the next Up or Down switches to List mode again.
            Mode = EntryMode.Text;

            if (_hook != null) _hook.ReleaseHandle();

            _hook = null;
            Popup.Hide();
        }

        public int ItemCount { get; set; }

        /// <summary>
        /// 更新列表
        /// </summary>
        protected virtual void UpdateList()
        {
            //first get the data
            var selectedItem = AutoComplete.GetSelectItem();
            // The current selection is read before the data is replaced, because refilling the
            // list can lose it.
            AutoComplete.GetDataSource();

            //reselect the old item (this may have changed using GetData - this is REQUIRED so that the item is reselected post search changes
            if (selectedItem != null && AutoComplete.Contains(selectedItem))
            {
                // Reselection runs in List mode, and the previous mode is put back afterwards. The
                // grid list's Contains always returns false, so the grid never reselects here.
                var savedMode = Mode;
                Mode = EntryMode.List;
                AutoComplete.SelectItem(selectedItem);
                Mode = savedMode;
            }

            //check items count
            if (!AutoComplete.HasItems)
            {
                // An empty result hides the popup and sets ItemCount to zero. Otherwise ItemCount
                // mirrors the list, and ProcessPopup sizes the popup.
                HideList();
                ItemCount = 0;
            }
            else
            {
                ItemCount = AutoComplete.ItemCount;
                this.AutoComplete.ProcessPopup();
            }
        }

                /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Popup_Deactivate(object sender, EventArgs e)
        {
            // Deactivation alone does not hide the popup; it stays open if focus went back to the
            // box or into the list.
            if (!Focused && !Popup.Focused && !AutoComplete.Focused)
            {
                HideList();
            }
        }        
    }
}
