/*
 * Station-side version of the voucher-issue bill list, with the same grid, pager and query events
 * as the other bill list. The station filter cannot be edited here and comes from the logged-in
 * user. SetQueryCondition combines that station with the chosen status, source and creation-date
 * range. The host queries on btnQueryClick and exports on btnExportClick, and can reach the grid
 * through GridControl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C5.ET.Client.ElectronicTicket.BaseData;
using C5.ET.Service.ElectronicTicket.Contract.Criterion;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using static C5.ET.Client.ElectronicTicket.UserControl.UcLayout;

namespace C5.ET.Client.ElectronicTicket.UserControl
{
    /// <summary>
    /// 抵用券发放账单（网点）：本网点的待发客户明细，按状态、来源、创建日期查询
    /// </summary>
    public class UcSendTicketBillForStation : UcBaseControl
    {
        /// <summary>
        /// Raised by btnSelect's click, and btnExportClick by btnExprot's, each with the original
        /// sender and args.
        /// </summary>
        public event Action<object, EventArgs> btnQueryClick;
        public event Action<object, EventArgs> btnExportClick;

        private PanelControl panelQuery;
        private LookUpEdit lueStatus;
        private LookUpEdit lueTicketSource;
        private DateEdit dateStart;
        private DateEdit dateEnd;
        private SimpleButton btnSelect;
        private SimpleButton btnExprot;
        private GridControl gridControl;
        private GridView gridView;
        private NewPagerControl pagerControl;
        private BindingSource bindingSource;
        private RepositoryItemLookUpEdit repositoryStatus;
        private RepositoryItemLookUpEdit repositorySource;

        public UcSendTicketBillForStation()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                ComBoxHelper.InitStatus(lueStatus, typeof(ExcuteStatus), true);
                ComBoxHelper.InitStatusRepositoryItemLookUpEdit(repositoryStatus, typeof(ExcuteStatus));
                // Sources are loaded on Load, after the constructor has run.
                Load += (s, e) =>
                {
                    ComBoxHelper.InitTicketSource(lueTicketSource);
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
        /// Exposes the grid control itself as well as its view.
        /// </summary>
        public GridControl GridControl
        {
            get { return gridControl; }
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        public TicketCustomerDetailCriterion SetQueryCondition()
        {
            // The station code always comes from AuthManager.AuthUserInfo.StationId, which limits
            // the query to the user's own station. The other filters go through Selected and
            // EndOfDay, giving null for blank choices and 23:59:59 for the end date.
            return new TicketCustomerDetailCriterion
            {
                RewardStationCode = AuthManager.AuthUserInfo.StationId,
                Status = Selected(lueStatus),
                TicketSourceId = Selected(lueTicketSource),
                StartCreateTime = dateStart.EditValue as DateTime?,
                EndCreateTime = EndOfDay(dateEnd.EditValue as DateTime?)
            };
        }

        /// <summary>
        /// Builds a query panel without a station field, the nine-column grid and the pager.
        /// Controls are added grid first and panel last, so docking gives the panel the top, the
        /// pager the bottom and the grid the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelQuery = new PanelControl();
            this.lueStatus = new LookUpEdit();
            this.lueTicketSource = new LookUpEdit();
            this.dateStart = new DateEdit();
            this.dateEnd = new DateEdit();
            this.btnSelect = new SimpleButton();
            this.btnExprot = new SimpleButton();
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
            AddField(this.panelQuery, "处理状态", this.lueStatus, 8, 8);
            AddField(this.panelQuery, "来源", this.lueTicketSource, 200, 8);
            AddField(this.panelQuery, "创建日期", this.dateStart, 8, 40);
            AddField(this.panelQuery, "至", this.dateEnd, 200, 40);
            this.btnSelect.Text = "查询";
            this.btnSelect.Location = new Point(400, 38);
            this.btnSelect.Click += (s, e) => btnQueryClick?.Invoke(s, e);
            this.btnExprot.Text = "导出";
            this.btnExprot.Location = new Point(490, 38);
            this.btnExprot.Click += (s, e) => btnExportClick?.Invoke(s, e);
            this.panelQuery.Controls.AddRange(new Control[] { this.btnSelect, this.btnExprot });
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.Columns.AddRange(new[]
            {
                Column("Status", "状态", 0, this.repositoryStatus, "colTicketStatus"),
                Column("RewardWaybillNo", "运单号", 1),
                Column("RewardStationCode", "网点代码", 2),
                Column("RewardStationName", "网点名称", 3),
                Column("CustomerProvince", "省份代码", 4),
                Column("CustomerProvinceName", "省份名称", 5),
                Column("Amount", "金额", 6),
                Column("CreateTime", "创建时间", 7),
                Column("TicketSourceId", "来源", 8, this.repositorySource)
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
            // UcSendTicketBillForStation
            // 
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.pagerControl);
            this.Controls.Add(this.panelQuery);
            this.Name = "UcSendTicketBillForStation";
            this.Size = new Size(1000, 554);
            this.ResumeLayout(false);
        }
    }
}
