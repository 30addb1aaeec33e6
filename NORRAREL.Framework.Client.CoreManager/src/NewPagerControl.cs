/*
 * Runs a paging bar in which every navigation action (previous, next, typed page number, page-size
 * change) first updates PageIndex or PageSize and then calls OnLoadData. OnLoadData invokes the
 * LoadData callback with the index and size, puts the returned object into
 * BindingSource.DataSource and stores the reported total. DisplayButtonAndDesc then rebuilds the
 * arrow states, the page-count label and the range label from PageIndex, PageSize and
 * TotalRecords, so it must run after TotalRecords is set. When Marked is true the callback runs on
 * a new thread and the results are applied through Invoke, so the handler code after OnLoadData
 * may still see the previous page's data and total. A BindingSource is expected to be assigned
 * before any load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class NewPagerControl : UserControl
    {
        /// <summary>
        /// The callback gets the 1-based page index and the page size and returns the page's data
        /// source. Through the out parameter it also reports the record count across all pages,
        /// which drives every label and button state.
        /// </summary>
        public delegate object LoadDataEventHandler(int pageIndex, int pageSize, out int totalRecords);


        /// <summary>
        /// Pages are 1-based; the PageIndex setter also copies the value into the page box.
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// Set only in the constructor, to 0, so each page change selects the first row.
        /// </summary>
        private readonly int _position;
        public NewPagerControl()
        {
            _position = 0;
            // A default is set before the designer code runs, and is then re-read from the combo
            // so that PageSize and the shown value agree.
            PageSize = 100;
            InitializeComponent();
            cbbPageSize.EditValue = "100";
            PageSize = Convert.ToInt32(cbbPageSize.EditValue);
            lblDescription.Text = "";
            PageDisplayFormat = "页,共{0}页";
            RecordDisplayFormat = "显示从{0}条数据到{1}条数据，共{2}条数据";
            // Both arrows stay disabled until the first load reports a total.
            lklPre.Enabled = false;
            lklNext.Enabled = false;
            isNext = true;
        }
        /// <summary>
        /// Set false by the previous-page handler and true by the next-page handler, and exposed
        /// through IsNext.
        /// </summary>
        private bool isNext { get; set; }
        /// <summary>
        /// 用于判断是不是下一页提示是下一页还是上一页
        /// </summary>
        public bool IsNext
        {
            get { return isNext; }
            set { isNext = value; }
        }
        [Browsable(true), Category("NewPagerControl")]
        public string PageDisplayFormat { get; set; }
        [Browsable(true), Category("NewPagerControl")]
        public string RecordDisplayFormat { get; set; }
        [Browsable(true), Category("NewPagerControl")]
        public string RecordSimpleDisplayFormat { get; set; }

        /// <summary>
        /// 当前页码
        /// </summary>
        [Browsable(false)]
        public int PageIndex
        {
            get { return _pageIndex; }
            set
            {
                _pageIndex = value;
                txtPageIndex.Text = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 每页显示数
        /// </summary>
        [Browsable(false), DefaultValue(100)]
        public int PageSize { get; set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        [Browsable(false)]
        public int TotalRecords { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        [Browsable(false)]
        public int TotalPages
        {
            get
            {
                // Zero records still count as one page. Otherwise the result is the ceiling of
                // records over size: 250 records at 100 per page gives ceiling(2.5) = 3.
                if (TotalRecords <= PageSize)
                {
                    return 1;
                }
                return Convert.ToInt32(Math.Ceiling(Convert.ToDouble(TotalRecords) / Convert.ToDouble(PageSize)));
            }
        }

        [Browsable(true), Category("NewPagerControl")]
        public BindingSource BindingSource { get; set; }
        [Browsable(true), Category("NewPagerControl")]
        public bool Marked { get; set; }
        [Category("NewPagerControl")]
        public event LoadDataEventHandler LoadData;
        private void OnLoadData()
        {
            // Without a subscriber nothing loads and the labels keep their last values.
            if (LoadData != null)
            {
                if (Marked)
                {
                    // The background path returns at once, before the data or the total changes.
                    Thread t = new Thread(ThreadLoad);
                    t.Start();
                }
                else
                {
                    try
                    {
                        int totalRecords;
                        object obj = LoadData.Invoke(PageIndex, PageSize, out totalRecords);
                        BindingSource.DataSource = obj;
                        // Keeps the combo text in step with PageSize, which the page-size handler
                        // may have capped at the record count.
                        cbbPageSize.Text = PageSize.ToString(CultureInfo.InvariantCulture);
                        TotalRecords = totalRecords;
                        DisplayButtonAndDesc();
                    }
                    catch (Exception ex)
                    {
                        // When the callback throws, the previous data source, total and labels
                        // stay as they were.
                        CommonUI.HandleUIException(ex);
                    }
                }

            }
        }
        /// <summary>
        /// 显示TplLoadding动画
        /// </summary>
        public void ShowProcess()
        {
            // The animation is shown only when the top-level form is a FrmMainBase; under any
            // other form both methods do nothing.
            FrmMainBase mainform = this.TopLevelControl as FrmMainBase;
            if (mainform != null)
            {
                mainform.CurrentView.ShowProgress();
            }
        }
        /// <summary>
        /// 关闭TplLoadding动画
        /// </summary>
        public void HideProcess()
        {
            FrmMainBase mainform = this.TopLevelControl as FrmMainBase;
            if (mainform != null)
            {
                mainform.CurrentView.HideProgress();
            }
        }

        private void ThreadLoad()
        {
            object rOjb;
            int total;
            int pageIndex = PageIndex;
            int pageSize = PageSize;
            ShowProcess();
            try
            {
                rOjb = LoadData.Invoke(pageIndex, pageSize, out total);
                // Invoke blocks this worker until the UI thread has applied the data, the total
                // and the labels, so HideProcess runs only after the new page is shown.
                this.Invoke(new ThreadStart(() =>
                                                {
                                                    if (pageIndex != PageIndex || pageSize != PageSize) return;
                                                    BindingSource.DataSource = rOjb;
                                                    TotalRecords = total;
                                                    DisplayButtonAndDesc();
                                                }));
                HideProcess();
            }
            catch (Exception ex)
            {
                HideProcess();
                CommonUI.HandleUIException(ex);
                // On failure the list is emptied and the total reset to 0, which disables both
                // arrows and makes TotalPages report 1.
                this.Invoke(new ThreadStart(() =>
                                                {
                                                    if (pageIndex != PageIndex || pageSize != PageSize) return;
                                                    BindingSource.DataSource = null;
                                                    TotalRecords = 0;
                                                    DisplayButtonAndDesc();
                                                }));
            }
        }
        /// <summary>
        /// 刷新，不会重置分页
        /// </summary>
        public void RefreshData()
        {
            OnLoadData();
        }
        /// <summary>
        /// 会重置分页
        /// </summary>
        public void ReLoadData()
        {
            // Restarting at page 1 keeps an old page number from being carried into a result that
            // may have fewer pages.
            PageIndex = 1;
            OnLoadData();
        }
        private void DisplayButtonAndDesc()
        {
            // When one page holds every record, both arrows are off. Otherwise previous is off
            // only on page 1, and next stays on while rows remain past this page: with 250
            // records, size 100 and page 3, 300 < 250 is false, so next is disabled.
            if (PageSize >= TotalRecords)
            {
                lklPre.Enabled = lklNext.Enabled = false;
            }
            else
            {
                lklPre.Enabled = PageIndex != 1;
                lklNext.Enabled = PageIndex * PageSize < TotalRecords;
            }
            lblPageTotal.Text = string.Format(PageDisplayFormat, TotalPages);
            int endIndex;
            // The range end is capped at the total: page 3 of 250 records at 100 per page shows
            // start (3-1)*100+1 = 201 and end 250, not 300.
            if (PageIndex * PageSize > TotalRecords)
            {
                endIndex = TotalRecords;
            }
            else
            {
                endIndex = PageIndex * PageSize;

            }
            // A non-empty RecordSimpleDisplayFormat replaces the range text, and the total is
            // passed as its only argument.
            lblDescription.Text = string.IsNullOrEmpty(RecordSimpleDisplayFormat)
                                      ? string.Format(RecordDisplayFormat, (PageIndex - 1) * PageSize + 1,
                                                      endIndex, TotalRecords)
                                      : string.Format(RecordSimpleDisplayFormat, TotalRecords);
            txtPageIndex.Text = PageIndex.ToString(CultureInfo.InvariantCulture);
        }
        private void sbtnPrevPage_Click(object sender, EventArgs e)
        {
            isNext = false;
            // No lower bound is checked here; page 1 stays the floor only because
            // DisplayButtonAndDesc disables this button there.
            PageIndex = PageIndex - 1;
            OnLoadData();
            BindingSource.Position = _position;
            DisplayButtonAndDesc();
        }

        private void txtPageIndex_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter commits the typed page; any other key just edits the box.
            if (e.KeyCode == Keys.Return)
            {
                int pageIndex;
                // Unparsable text leaves pageIndex at 0, which the next check treats as no change,
                // as it does the current page. Values above TotalPages are capped: typing 9 when
                // there are 3 pages loads page 3.
                int.TryParse(txtPageIndex.Text.Trim(), out pageIndex);
                if (pageIndex != 0 && pageIndex != PageIndex)
                {
                    if (pageIndex > TotalPages)
                    {
                        pageIndex = TotalPages;
                    }
                    PageIndex = pageIndex;
                    OnLoadData();
                    // Position 0 is never greater than Count, so the else branch runs and selects
                    // the first row.
                    if (_position > BindingSource.Count)
                    {
                        BindingSource.MoveLast();
                    }
                    else
                    {
                        BindingSource.Position = _position;
                        DisplayButtonAndDesc();
                    }
                }
            }
        }

        private void sbtnNextPage_Click(object sender, EventArgs e)
        {
            isNext = true;
            PageIndex = PageIndex + 1;
            OnLoadData();
            if (_position > BindingSource.Count)
            {
                BindingSource.MoveLast();
            }
            else
            {
                BindingSource.Position = _position;
                DisplayButtonAndDesc();
            }
        }

        /// <summary>
        /// Uses the same commit logic as Enter but runs when focus leaves the box. After an Enter
        /// commit the box already holds PageIndex, so this does nothing.
        /// </summary>
        private void txtPageIndex_Leave(object sender, EventArgs e)
        {
            int pageIndex;
            int.TryParse(txtPageIndex.Text.Trim(), out pageIndex);
            if (pageIndex != 0 && pageIndex != PageIndex)
            {
                if (pageIndex > TotalPages)
                {
                    pageIndex = TotalPages;
                }
                PageIndex = pageIndex;
                OnLoadData();
                if (_position > BindingSource.Count)
                {
                    BindingSource.MoveLast();
                }
                else
                {
                    BindingSource.Position = _position;
                    DisplayButtonAndDesc();
                }
            }
        }

        private void cbbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            int pageSize = Convert.ToInt32(cbbPageSize.EditValue);
            if (pageSize != 0 && pageSize != PageSize)
            {
                // A wait form covers the reload and is closed once the load call returns.
                SplashScreenManager.ShowForm(ParentForm, typeof(WaitingForm), false, false);
                SplashScreenManager.Default.SetWaitFormDescription("");
                // The new size is capped at the record count when a total is known: choosing 500
                // with 230 records sets PageSize to 230, so one page covers every row. With no
                // total yet, the choice is kept unchanged.
                if (pageSize > TotalRecords && TotalRecords > 0)
                {
                    pageSize = TotalRecords;
                }
                PageSize = pageSize;
                // A new size makes the old page number meaningless, so the load restarts at page
                // 1.
                PageIndex = 1;
                OnLoadData();
                txtPageIndex.Focus();
                if (ParentForm != null)
                    ParentForm.Enabled = true;
                SplashScreenManager.CloseForm(false);
                if (BindingSource != null)
                {
                    // Selects the first row of the reloaded page and is skipped when no
                    // BindingSource is attached.
                    BindingSource.MoveFirst();
                }
            }
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base disposal of child
            // controls takes effect.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private PanelControl panelControl1;
        private TextEdit txtPageIndex;
        private LabelControl lblPageTotal;
        private LabelControl lblDescription;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarStaticItem iDesc2;
        private DevExpress.XtraBars.BarStaticItem iPageTotal;
        private DevExpress.XtraBars.BarEditItem iEditPageSize;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem iNextPage;
        private DevExpress.XtraBars.BarEditItem iEditCurrPageIndex;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.Bar barSelectMenu;
        private DevExpress.XtraBars.BarButtonItem iSelect;
        private DevExpress.XtraBars.BarButtonItem iCancel;
        private DevExpress.XtraBars.BarButtonItem iFilter1;
        private DevExpress.XtraBars.BarButtonItem iCancelFilter1;
        private DevExpress.XtraBars.BarStaticItem iDesc1;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private ComboBoxEdit cbbPageSize;
        private ImageList imageList;
        private SimpleButton lklPre;
        private SimpleButton lklNext;
        private PanelControl panelControl3;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        /// <summary>
        /// Lays out the visible bar from left to right: previous button, page box, page-count
        /// label, next button, range label, spacer, and a page-size combo that offers only 100 and
        /// 500. The page box is read-only, so its text normally changes only through PageIndex and
        /// DisplayButtonAndDesc.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewPagerControl));
            this.panelControl1 = new PanelControl();
            this.panelControl3 = new PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cbbPageSize = new ComboBoxEdit();
            this.lklPre = new SimpleButton();
            this.lklNext = new SimpleButton();
            this.lblDescription = new LabelControl();
            this.lblPageTotal = new LabelControl();
            this.txtPageIndex = new TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageList = new ImageList();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.iDesc2 = new DevExpress.XtraBars.BarStaticItem();
            this.iPageTotal = new DevExpress.XtraBars.BarStaticItem();
            this.iEditPageSize = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.iNextPage = new DevExpress.XtraBars.BarButtonItem();
            this.iEditCurrPageIndex = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barSelectMenu = new DevExpress.XtraBars.Bar();
            this.iSelect = new DevExpress.XtraBars.BarButtonItem();
            this.iCancel = new DevExpress.XtraBars.BarButtonItem();
            this.iFilter1 = new DevExpress.XtraBars.BarButtonItem();
            this.iCancelFilter1 = new DevExpress.XtraBars.BarButtonItem();
            this.iDesc1 = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.cbbPageSize.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPageIndex.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.Margin = new Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(725, 30);
            this.panelControl1.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.layoutControl1);
            this.panelControl3.Dock = DockStyle.Fill;
            this.panelControl3.Location = new Point(2, 2);
            this.panelControl3.Margin = new Padding(0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new Size(721, 26);
            this.panelControl3.TabIndex = 16;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.cbbPageSize);
            this.layoutControl1.Controls.Add(this.lklPre);
            this.layoutControl1.Controls.Add(this.lklNext);
            this.layoutControl1.Controls.Add(this.lblDescription);
            this.layoutControl1.Controls.Add(this.lblPageTotal);
            this.layoutControl1.Controls.Add(this.txtPageIndex);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Margin = new Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(721, 26);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cbbPageSize
            // 
            this.cbbPageSize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbbPageSize.EditValue = "100";
            this.cbbPageSize.Location = new Point(616, 2);
            this.cbbPageSize.MaximumSize = new Size(103, 20);
            this.cbbPageSize.MinimumSize = new Size(103, 20);
            this.cbbPageSize.Name = "cbbPageSize";
            this.cbbPageSize.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbbPageSize.Properties.Items.AddRange(new object[] {
            "100",
            "500"});
            this.cbbPageSize.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbbPageSize.Size = new Size(103, 20);
            this.cbbPageSize.StyleController = this.layoutControl1;
            this.cbbPageSize.TabIndex = 9;
            this.cbbPageSize.SelectedIndexChanged += new EventHandler(this.cbbPageSize_SelectedIndexChanged);
            // 
            // lklPre
            // 
            this.lklPre.Cursor = Cursors.Default;
            this.lklPre.Image = ((Image)(resources.GetObject("lklPre.Image")));
            this.lklPre.ImageLocation = ImageLocation.MiddleLeft;
            this.lklPre.Location = new Point(2, 2);
            this.lklPre.MaximumSize = new Size(26, 22);
            this.lklPre.MinimumSize = new Size(26, 22);
            this.lklPre.Name = "lklPre";
            this.lklPre.Size = new Size(26, 22);
            this.lklPre.StyleController = this.layoutControl1;
            this.lklPre.TabIndex = 13;
            this.lklPre.Text = "上一页";
            this.lklPre.ToolTip = "上一页";
            this.lklPre.Click += new EventHandler(this.sbtnPrevPage_Click);
            // 
            // lklNext
            // 
            this.lklNext.Cursor = Cursors.Default;
            this.lklNext.Image = ((Image)(resources.GetObject("lklNext.Image")));
            this.lklNext.ImageLocation = ImageLocation.MiddleLeft;
            this.lklNext.Location = new Point(169, 2);
            this.lklNext.MaximumSize = new Size(26, 22);
            this.lklNext.MinimumSize = new Size(26, 22);
            this.lklNext.Name = "lklNext";
            this.lklNext.Size = new Size(26, 22);
            this.lklNext.StyleController = this.layoutControl1;
            this.lklNext.TabIndex = 14;
            this.lklNext.Text = "下一页";
            this.lklNext.ToolTip = "下一页";
            this.lklNext.Click += new EventHandler(this.sbtnNextPage_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new Point(199, 2);
            this.lblDescription.MaximumSize = new Size(300, 18);
            this.lblDescription.MinimumSize = new Size(224, 18);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new Padding(2, 3, 1, 1);
            this.lblDescription.Size = new Size(300, 18);
            this.lblDescription.StyleController = this.layoutControl1;
            this.lblDescription.TabIndex = 8;
            this.lblDescription.Text = "显示从0条数据到0条数据，共0条数据                                                                        ";
            // 
            // lblPageTotal
            // 
            this.lblPageTotal.Location = new Point(103, 2);
            this.lblPageTotal.MaximumSize = new Size(100, 18);
            this.lblPageTotal.MinimumSize = new Size(62, 18);
            this.lblPageTotal.Name = "lblPageTotal";
            this.lblPageTotal.Padding = new Padding(2, 3, 1, 1);
            this.lblPageTotal.Size = new Size(62, 18);
            this.lblPageTotal.StyleController = this.layoutControl1;
            this.lblPageTotal.TabIndex = 7;
            this.lblPageTotal.Text = "页,共{0}页";
            // 
            // txtPageIndex
            // 
            this.txtPageIndex.EditValue = "";
            this.txtPageIndex.Location = new Point(49, 2);
            this.txtPageIndex.MaximumSize = new Size(50, 20);
            this.txtPageIndex.MinimumSize = new Size(50, 20);
            this.txtPageIndex.Name = "txtPageIndex";
            this.txtPageIndex.Properties.ReadOnly = true;
            this.txtPageIndex.Size = new Size(50, 20);
            this.txtPageIndex.StyleController = this.layoutControl1;
            this.txtPageIndex.TabIndex = 6;
            this.txtPageIndex.KeyDown += new KeyEventHandler(this.txtPageIndex_KeyDown);
            this.txtPageIndex.Leave += new EventHandler(this.txtPageIndex_Leave);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem2,
            this.layoutControlItem6});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(721, 26);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lklPre;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(30, 26);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtPageIndex;
            this.layoutControlItem2.Location = new Point(30, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(71, 26);
            this.layoutControlItem2.Text = "第";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new Size(12, 14);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblPageTotal;
            this.layoutControlItem3.Location = new Point(101, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(66, 26);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lklNext;
            this.layoutControlItem4.Location = new Point(167, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(30, 26);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblDescription;
            this.layoutControlItem5.Location = new Point(197, 0);
            this.layoutControlItem5.MinSize = new Size(260, 22);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(352, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(549, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(14, 26);
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cbbPageSize;
            this.layoutControlItem6.Location = new Point(563, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(158, 26);
            this.layoutControlItem6.Text = "每页显示";
            this.layoutControlItem6.TextSize = new Size(48, 14);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Magenta;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "");
            this.imageList.Images.SetKeyName(10, "");
            this.imageList.Images.SetKeyName(11, "");
            this.imageList.Images.SetKeyName(12, "");
            this.imageList.Images.SetKeyName(13, "");
            this.imageList.Images.SetKeyName(14, "");
            this.imageList.Images.SetKeyName(15, "");
            this.imageList.Images.SetKeyName(16, "");
            this.imageList.Images.SetKeyName(17, "");
            this.imageList.Images.SetKeyName(18, "");
            this.imageList.Images.SetKeyName(19, "");
            this.imageList.Images.SetKeyName(20, "");
            this.imageList.Images.SetKeyName(21, "");
            this.imageList.Images.SetKeyName(22, "");
            this.imageList.Images.SetKeyName(23, "");
            this.imageList.Images.SetKeyName(24, "");
            this.imageList.Images.SetKeyName(25, "");
            this.imageList.Images.SetKeyName(26, "");
            this.imageList.Images.SetKeyName(27, "bindingNavigatorAddNewItem.Image.png");
            this.imageList.Images.SetKeyName(28, "bindingNavigatorDeleteItem.Image.png");
            this.imageList.Images.SetKeyName(29, "bindingNavigatorMoveFirstItem.Image.png");
            this.imageList.Images.SetKeyName(30, "bindingNavigatorMoveLastItem.Image.png");
            this.imageList.Images.SetKeyName(31, "bindingNavigatorMoveNextItem.Image.png");
            this.imageList.Images.SetKeyName(32, "bindingNavigatorMovePreviousItem.Image.png");
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // iDesc2
            // 
            this.iDesc2.Border = BorderStyles.NoBorder;
            this.iDesc2.Caption = "当前每页显示数";
            this.iDesc2.Id = 15;
            this.iDesc2.Name = "iDesc2";
            this.iDesc2.TextAlignment = StringAlignment.Near;
            // 
            // iPageTotal
            // 
            this.iPageTotal.Border = BorderStyles.NoBorder;
            this.iPageTotal.Caption = "页/0页";
            this.iPageTotal.Id = 14;
            this.iPageTotal.Name = "iPageTotal";
            this.iPageTotal.TextAlignment = StringAlignment.Near;
            // 
            // iEditPageSize
            // 
            this.iEditPageSize.Caption = "barEditItem2";
            this.iEditPageSize.Edit = this.repositoryItemTextEdit2;
            this.iEditPageSize.Id = 16;
            this.iEditPageSize.Name = "iEditPageSize";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // iNextPage
            // 
            this.iNextPage.Caption = "下一页";
            this.iNextPage.Id = 11;
            this.iNextPage.ImageIndex = 30;
            this.iNextPage.Name = "iNextPage";
            // 
            // iEditCurrPageIndex
            // 
            this.iEditCurrPageIndex.Caption = "1";
            this.iEditCurrPageIndex.Edit = this.repositoryItemTextEdit1;
            this.iEditCurrPageIndex.Id = 13;
            this.iEditCurrPageIndex.Name = "iEditCurrPageIndex";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barSelectMenu
            // 
            this.barSelectMenu.BarName = "Select menu";
            this.barSelectMenu.DockCol = 0;
            this.barSelectMenu.DockRow = 1;
            this.barSelectMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barSelectMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iSelect),
            new DevExpress.XtraBars.LinkPersistInfo(this.iCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.iFilter1),
            new DevExpress.XtraBars.LinkPersistInfo(this.iCancelFilter1)});
            this.barSelectMenu.OptionsBar.AllowRename = true;
            this.barSelectMenu.Text = "Select menu";
            // 
            // iSelect
            // 
            this.iSelect.Caption = "选择";
            this.iSelect.Id = 17;
            this.iSelect.ImageIndex = 12;
            this.iSelect.Name = "iSelect";
            this.iSelect.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // iCancel
            // 
            this.iCancel.Caption = "取消";
            this.iCancel.Id = 18;
            this.iCancel.ImageIndex = 11;
            this.iCancel.Name = "iCancel";
            this.iCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // iFilter1
            // 
            this.iFilter1.Caption = "过滤";
            this.iFilter1.Id = 20;
            this.iFilter1.ImageIndex = 3;
            this.iFilter1.Name = "iFilter1";
            this.iFilter1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // iCancelFilter1
            // 
            this.iCancelFilter1.Caption = "取消过滤";
            this.iCancelFilter1.Id = 21;
            this.iCancelFilter1.Name = "iCancelFilter1";
            // 
            // iDesc1
            // 
            this.iDesc1.Border = BorderStyles.NoBorder;
            this.iDesc1.Caption = "跳转到";
            this.iDesc1.Id = 12;
            this.iDesc1.Name = "iDesc1";
            this.iDesc1.TextAlignment = StringAlignment.Near;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Location = new Point(0, 0);
            this.barDockControlRight.Size = new Size(0, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Size = new Size(0, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Location = new Point(0, 0);
            this.barDockControlBottom.Size = new Size(0, 0);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(0, 0);
            // 
            // NewPagerControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "NewPagerControl";
            this.Size = new Size(725, 30);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.cbbPageSize.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPageIndex.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
