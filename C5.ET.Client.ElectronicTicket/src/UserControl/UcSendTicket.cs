/*
 * User control for choosing customers who are due a voucher. The host page subscribes to the three
 * button events, reads the query panel through TicketCustomerCriterion, and fills a read-only grid
 * that shares one BindingSource with the pager. Rows are picked with check marks, and
 * SelectCheckbox returns them as TicketCustomerDetailInfo. Choosing a voucher source rebuilds the
 * face-value radio group, and the source list is filled only when the control loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C5.ET.Client.ElectronicTicket.BaseData;
using C5.ET.Client.ElectronicTicket.Common;
using C5.ET.Service.ElectronicTicket.Contract.Criterion;
using C5.ET.Service.ElectronicTicket.Contract.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using C5.Mdm.Client.Service.Share;
using NORRAREL.Framework.Client.CoreManager;
using static C5.ET.Client.ElectronicTicket.UserControl.UcLayout;

namespace C5.ET.Client.ElectronicTicket.UserControl
{
    /// <summary>
    /// 发送抵用券：待发客户的查询条件、面值、勾选列表与分页
    /// </summary>
    public class UcSendTicket : UcBaseControl
    {
        /// <summary>
        /// Raised with the button's own sender and args; the host does the querying and sending.
        /// </summary>
        public event Action<object, EventArgs> btnQueryClick;
        public event Action<object, EventArgs> btnSendTicketClick;
        public event Action<object, EventArgs> btnBatchSendTicketClick;

        private PanelControl panelQuery;
        private LookUpEdit lueTicketSource;
        private TextEdit txtCustomerName;
        private TextEdit txtMobilePhone;
        private TextEdit txtWaybillNo;
        private LookUpEdit lueStatus;
        private DateEdit dateConfirmStart;
        private DateEdit dateConfirmEnd;
        private RadioGroup radioGroupAmount;
        private SimpleButton btnQuery;
        private SimpleButton btnSendTicket;
        private SimpleButton btnBatchSendTicket;
        private GridControl gridControl;
        private GridView gridView;
        private NewPagerControl pagerControl;
        private BindingSource bindingSource;
        private RepositoryItemLookUpEdit repositoryStatus;
        private RepositoryItemLookUpEdit repositorySource;

        public UcSendTicket()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because gridView only exists once it has run.
            GridCheckMarksSelection = new GridCheckMarksSelection(gridView);
            if (!DesignMode)
            {
                ComBoxHelper.InitStatus(lueStatus, typeof(TicketSourceStatusEnum), true);
                // The status filter starts on NotLeadOut rather than on all statuses.
                lueStatus.EditValue = (int)TicketSourceStatusEnum.NotLeadOut;
                ComBoxHelper.InitStatusRepositoryItemLookUpEdit(repositoryStatus, typeof(TicketSourceStatusEnum));
                // Each change of source reloads the face values offered in radioGroupAmount for
                // that source.
                lueTicketSource.EditValueChanged += (s, e) => ComBoxHelper.InitAmountRadioGroup(radioGroupAmount, Convert.ToString(lueTicketSource.EditValue));
                // Source lists are loaded on Load rather than in the constructor, so the source
                // lookup is empty until then.
                Load += (s, e) =>
                {
                    ComBoxHelper.InitTicketSource(lueTicketSource, false);
                    ComBoxHelper.InitTicketSourceTypeRepositoryItemLookUpEdit(repositorySource, this);
                };
            }
        }

        /// <summary>
        /// 分页控件
        /// </summary>
        public NewPagerControl PagerControl
        {
            get { return pagerControl; }
        }

        public GridView GridView
        {
            get { return gridView; }
        }

        /// <summary>
        /// 面值
        /// </summary>
        public RadioGroup RadioGroup
        {
            get { return radioGroupAmount; }
        }

        /// <summary>
        /// 抵用券来源
        /// </summary>
        public LookUpEdit LookUpEdit
        {
            // Returns the same editor as TicketSource.
            get { return lueTicketSource; }
        }

        /// <summary>
        /// 抵用券来源
        /// </summary>
        public LookUpEdit TicketSource
        {
            get { return lueTicketSource; }
        }

        /// <summary>
        /// 列表勾选
        /// </summary>
        public GridCheckMarksSelection GridCheckMarksSelection { get; private set; }

        /// <summary>
        /// 待发客户查询条件
        /// </summary>
        public TicketCustomerDetailCriterion TicketCustomerCriterion
        {
            get
            {
                // Builds a new criterion on every read. Text and status go through Trimmed and
                // Selected, but the source is passed as it is, so an unset source gives an empty
                // string. The end date becomes 23:59:59 of the chosen day.
                return new TicketCustomerDetailCriterion
                {
                    TicketSourceId = Convert.ToString(lueTicketSource.EditValue),
                    CustomerName = Trimmed(txtCustomerName),
                    CustomerMobilePhone = Trimmed(txtMobilePhone),
                    RewardWaybillNo = Trimmed(txtWaybillNo),
                    Status = Selected(lueStatus),
                    ConfirmStartDate = dateConfirmStart.EditValue as DateTime?,
                    ConfirmEndDate = EndOfDay(dateConfirmEnd.EditValue as DateTime?)
                };
            }
        }

        /// <summary>
        /// 同一手机已发抵用券的统计条件（同一来源）
        /// </summary>
        public TicketDetailCriterion TicketDetailCriterion
        {
            // Filters by the chosen source only and builds a new object on each read.
            get { return new TicketDetailCriterion { TicketSourceID = Convert.ToString(lueTicketSource.EditValue) }; }
        }

        /// <summary>
        /// 勾选的客户
        /// </summary>
        public IList<TicketCustomerDetailInfo> SelectCheckbox()
        {
            // Rows come back in check-mark selection order. With nothing checked the list is
            // empty, and each call builds a new list.
            var list = new List<TicketCustomerDetailInfo>();
            for (int i = 0; i < GridCheckMarksSelection.SelectedCount; i++)
            {
                // The cast holds only while the grid is bound to TicketCustomerDetailInfo items.
                list.Add((TicketCustomerDetailInfo)GridCheckMarksSelection.GetSelectedRow(i));
            }
            return list;
        }

        /// <summary>
        /// Builds the query panel with two rows of fields at y 8 and 40, the ten grid columns and
        /// the pager. WinForms docks controls in reverse order of addition, so the grid is added
        /// first and the panel last: the Top panel and Bottom pager take their edges before the
        /// Fill grid takes the rest. Button clicks are relayed with ?.Invoke, so a button with no
        /// subscriber does nothing.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelQuery = new PanelControl();
            this.lueTicketSource = new LookUpEdit();
            this.txtCustomerName = new TextEdit();
            this.txtMobilePhone = new TextEdit();
            this.txtWaybillNo = new TextEdit();
            this.lueStatus = new LookUpEdit();
            this.dateConfirmStart = new DateEdit();
            this.dateConfirmEnd = new DateEdit();
            this.radioGroupAmount = new RadioGroup();
            this.btnQuery = new SimpleButton();
            this.btnSendTicket = new SimpleButton();
            this.btnBatchSendTicket = new SimpleButton();
            this.gridControl = new GridControl();
            this.gridView = new GridView();
            this.pagerControl = new NewPagerControl();
            this.bindingSource = new BindingSource();
            this.repositoryStatus = new RepositoryItemLookUpEdit();
            this.repositorySource = new RepositoryItemLookUpEdit();
            this.SuspendLayout();
            // 
            // panelQuery
            // 
            this.panelQuery.Dock = DockStyle.Top;
            this.panelQuery.Height = 72;
            AddField(this.panelQuery, "抵用券来源", this.lueTicketSource, 8, 8);
            AddField(this.panelQuery, "客户姓名", this.txtCustomerName, 200, 8);
            AddField(this.panelQuery, "客户手机", this.txtMobilePhone, 392, 8);
            AddField(this.panelQuery, "运单号", this.txtWaybillNo, 584, 8);
            AddField(this.panelQuery, "处理状态", this.lueStatus, 776, 8);
            AddField(this.panelQuery, "结案日期", this.dateConfirmStart, 8, 40);
            AddField(this.panelQuery, "至", this.dateConfirmEnd, 200, 40);
            AddField(this.panelQuery, "面值", this.radioGroupAmount, 392, 40, 180);
            this.btnQuery.Text = "查询";
            this.btnQuery.Location = new Point(650, 38);
            this.btnQuery.Click += (s, e) => btnQueryClick?.Invoke(s, e);
            this.btnSendTicket.Text = "发送";
            this.btnSendTicket.Location = new Point(740, 38);
            this.btnSendTicket.Click += (s, e) => btnSendTicketClick?.Invoke(s, e);
            this.btnBatchSendTicket.Text = "批量发送";
            this.btnBatchSendTicket.Location = new Point(830, 38);
            this.btnBatchSendTicket.Click += (s, e) => btnBatchSendTicketClick?.Invoke(s, e);
            this.panelQuery.Controls.AddRange(new Control[] { this.btnQuery, this.btnSendTicket, this.btnBatchSendTicket });
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.IndicatorWidth = 40;
            this.gridView.Columns.AddRange(new[]
            {
                Column("Status", "处理状态", 1, this.repositoryStatus, "colStatus"),
                Column("CustomerName", "客户姓名", 2),
                Column("CustomerMobilePhone", "客户手机", 3),
                Column("RewardWaybillNo", "运单号", 4),
                Column("RewardStationCode", "网点代码", 5),
                Column("RewardStationName", "网点名称", 6),
                Column("CustomerProvinceName", "省份", 7),
                Column("TicketSourceId", "来源", 8, this.repositorySource),
                Column("ConfirmDate", "结案日期", 9),
                Column("ProcessTime", "处理时间", 10)
            });
            // 
            // gridControl
            // 
            this.gridControl.Dock = DockStyle.Fill;
            this.gridControl.MainView = this.gridView;
            this.gridControl.DataSource = this.bindingSource;
            // 
            // pagerControl
            // 
            this.pagerControl.Dock = DockStyle.Bottom;
            this.pagerControl.BindingSource = this.bindingSource;
            // 
            // UcSendTicket
            // 
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.pagerControl);
            this.Controls.Add(this.panelQuery);
            this.Name = "UcSendTicket";
            this.Size = new Size(1000, 554);
            this.ResumeLayout(false);
        }
    }
}
