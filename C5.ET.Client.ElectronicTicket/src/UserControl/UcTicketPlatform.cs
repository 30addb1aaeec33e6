/*
 * User control for browsing issued voucher details. SetQueryCondition reads voucher code, phone,
 * status, source, use platform and an issue-date range into a TicketDetailCriterion. The host runs
 * the query when btnSelect fires and fills the grid through the BindingSource it shares with the
 * pager. Export has no event of its own, so the host attaches to the button returned by
 * SimpleButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C5.ET.Client.ElectronicTicket.BaseData;
using C5.ET.Client.ElectronicTicket.Common;
using C5.ET.Service.ElectronicTicket.Contract.Criterion;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.CoreManager;
using static C5.ET.Client.ElectronicTicket.UserControl.UcLayout;

namespace C5.ET.Client.ElectronicTicket.UserControl
{
    /// <summary>
    /// 优惠券平台：抵用券明细，按券号、手机、状态、来源、使用平台、发放日期查询
    /// </summary>
    public class UcTicketPlatform : UcBaseControl
    {
        /// <summary>
        /// Relays the query button click with its sender and args.
        /// </summary>
        public event Action<object, EventArgs> btnSelect;

        private PanelControl panelQuery;
        private TextEdit txtTicketCode;
        private TextEdit txtMobilePhone;
        private LookUpEdit lueStatus;
        private LookUpEdit lueTicketSource;
        private LookUpEdit lueUserPlatform;
        private DateEdit dateStart;
        private DateEdit dateEnd;
        private SimpleButton btnQuery;
        private SimpleButton btnExport;
        private GridControl gridControl;
        private GridView gridView;
        private NewPagerControl pagerControl;
        private BindingSource bindingSource;
        private RepositoryItemLookUpEdit repositoryStatus;
        private RepositoryItemLookUpEdit repositorySource;

        public UcTicketPlatform()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                ComBoxHelper.InitStatus(lueStatus, typeof(TicketStatusEnum), true);
                ComBoxHelper.InitStatusRepositoryItemLookUpEdit(repositoryStatus, typeof(TicketStatusEnum));
                // The source and use-platform lists and the source column lookup are filled on
                // Load.
                Load += (s, e) =>
                {
                    ComBoxHelper.InitTicketSource(lueTicketSource);
                    ComBoxHelper.InitUserPlatformType(lueUserPlatform);
                    ComBoxHelper.InitTicketSourceTypeRepositoryItemLookUpEdit(repositorySource, this);
                };
            }
        }

        public NewPagerControl PagerControl
        {
            get { return pagerControl; }
        }

        public GridView GridView
        {
            get { return gridView; }
        }

        /// <summary>
        /// 导出按钮
        /// </summary>
        public SimpleButton SimpleButton
        {
            // The export button has no relayed event, so handlers are attached to it through this
            // property.
            get { return btnExport; }
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        public TicketDetailCriterion TicketDetailCriterion
        {
            // Same as calling SetQueryCondition; each read builds a new criterion.
            get { return SetQueryCondition(); }
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        public TicketDetailCriterion SetQueryCondition()
        {
            // Blank text and unset or all-entry lookups become null, so they add no filter. The
            // end date becomes 23:59:59 of its day so the range covers that whole day.
            return new TicketDetailCriterion
            {
                TicketCode = Trimmed(txtTicketCode),
                CustomerMobilePhone = Trimmed(txtMobilePhone),
                TicketStatus = Selected(lueStatus),
                TicketSourceID = Selected(lueTicketSource),
                InterfaceSource = Selected(lueUserPlatform),
                TicketStartCreateTime = dateStart.EditValue as DateTime?,
                TicketEndCreateTime = EndOfDay(dateEnd.EditValue as DateTime?)
            };
        }

        /// <summary>
        /// Builds two query rows, fourteen grid columns with VisibleIndex 0 to 13, and the pager.
        /// Only the query button gets a Click relay here. Grid, pager and panel are added in that
        /// order, so reverse-order docking leaves the Fill grid between the top panel and the
        /// bottom pager.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelQuery = new PanelControl();
            this.txtTicketCode = new TextEdit();
            this.txtMobilePhone = new TextEdit();
            this.lueStatus = new LookUpEdit();
            this.lueTicketSource = new LookUpEdit();
            this.lueUserPlatform = new LookUpEdit();
            this.dateStart = new DateEdit();
            this.dateEnd = new DateEdit();
            this.btnQuery = new SimpleButton();
            this.btnExport = new SimpleButton();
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
            AddField(this.panelQuery, "券号", this.txtTicketCode, 8, 8);
            AddField(this.panelQuery, "客户手机", this.txtMobilePhone, 200, 8);
            AddField(this.panelQuery, "状态", this.lueStatus, 392, 8);
            AddField(this.panelQuery, "来源", this.lueTicketSource, 584, 8);
            AddField(this.panelQuery, "使用平台", this.lueUserPlatform, 776, 8);
            AddField(this.panelQuery, "发放日期", this.dateStart, 8, 40);
            AddField(this.panelQuery, "至", this.dateEnd, 200, 40);
            this.btnQuery.Text = "查询";
            this.btnQuery.Location = new Point(400, 38);
            this.btnQuery.Click += (s, e) => btnSelect?.Invoke(s, e);
            this.btnExport.Text = "导出";
            this.btnExport.Location = new Point(490, 38);
            this.panelQuery.Controls.AddRange(new Control[] { this.btnQuery, this.btnExport });
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.Columns.AddRange(new[]
            {
                Column("TicketStatus", "状态", 0, this.repositoryStatus, "colStatus"),
                Column("CustomerName", "寄件人", 1),
                Column("CustomerMobilePhone", "联系电话", 2),
                Column("TicketCode", "券号", 3),
                Column("Amount", "金额", 4),
                Column("TicketCreateUserName", "发放人", 5),
                Column("TicketCreateTime", "发放时间", 6),
                Column("TicketExpireTime", "有效截止日期", 7),
                Column("TicketUseTime", "使用时间", 8),
                Column("TicketSourceID", "来源", 9, this.repositorySource),
                Column("OrderNo", "订单号", 10),
                Column("RewardWaybill", "运单号", 11),
                Column("OldOrderNo", "原始订单号", 12),
                Column("OldWaybillNo", "原始运单号", 13)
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
            // UcTicketPlatform
            // 
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.pagerControl);
            this.Controls.Add(this.panelQuery);
            this.Name = "UcTicketPlatform";
            this.Size = new Size(1000, 554);
            this.ResumeLayout(false);
        }
    }
}
