/*
 * Query screen for the tickets used at the signed-in user's own station, with a top panel of
 * filters, a grid of results and a pager at the bottom. The control makes no service calls itself.
 * Its two buttons only raise events. SetQueryCondition and the grid and pager properties are what
 * a subscriber works with. The grid and the pager are bound to the same BindingSource.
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
using NORRAREL.SecurityCenter.Core;
using static C5.ET.Client.ElectronicTicket.UserControl.UcLayout;

namespace C5.ET.Client.ElectronicTicket.UserControl
{
    /// <summary>
    /// 抵用券使用账单（网点）：本网点揽收时使用的抵用券，按券号、来源、揽收日期查询
    /// </summary>
    public class UcUseTicektBillForStation : UcBaseControl
    {
        /// <summary>
        /// Raised by the query button's click. The click is forwarded with a null-conditional
        /// invoke, so with no subscriber nothing happens.
        /// </summary>
        public event Action<object, EventArgs> btnQueryClick;
        public event Action<object, EventArgs> btnExportClick;

        private PanelControl panelQuery;
        private TextEdit txtTicketCode;
        private LookUpEdit lueStatus;
        private LookUpEdit lueTicketSource;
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

        public UcUseTicektBillForStation()
        {
            InitializeComponent();
            // The lookup lists are filled only at run time, never in the designer.
            if (!DesignMode)
            {
                ComBoxHelper.InitStatusForUseBill(lueStatus, typeof(TicketStatusEnum));
                ComBoxHelper.InitStatusRepositoryItemLookUpEdit(repositoryStatus, typeof(TicketStatusEnum));
                // The two source lookups are filled when the control loads, while the two status
                // lists are filled at once in the constructor.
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

        public GridControl GridControl
        {
            get { return gridControl; }
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        public TicketDetailCriterion SetQueryCondition()
        {
            // TakingStationCode always comes from the signed-in user, so no filter can widen the
            // query to other stations. A date editor holding no DateTime gives null through the as
            // cast.
            return new TicketDetailCriterion
            {
                TakingStationCode = AuthManager.AuthUserInfo.StationId,
                TicketStatus = Selected(lueStatus),
                TicketSourceID = Selected(lueTicketSource),
                TicketCode = Trimmed(txtTicketCode),
                StartTakingTime = dateStart.EditValue as DateTime?,
                EndTakingTime = EndOfDay(dateEnd.EditValue as DateTime?)
            };
        }

        /// <summary>
        /// Lays out the panel, grid and pager. The status filter is read-only. The Fill grid is
        /// added before the Bottom pager and the Top panel, so the docked controls added later
        /// claim their edges first and the grid takes the space that remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelQuery = new PanelControl();
            this.txtTicketCode = new TextEdit();
            this.lueStatus = new LookUpEdit();
            this.lueTicketSource = new LookUpEdit();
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
            AddField(this.panelQuery, "状态", this.lueStatus, 200, 8);
            AddField(this.panelQuery, "来源", this.lueTicketSource, 392, 8);
            AddField(this.panelQuery, "揽收日期", this.dateStart, 8, 40);
            AddField(this.panelQuery, "至", this.dateEnd, 200, 40);
            this.lueStatus.Properties.ReadOnly = true;
            this.btnQuery.Text = "查询";
            this.btnQuery.Location = new Point(400, 38);
            this.btnQuery.Click += (s, e) => btnQueryClick?.Invoke(s, e);
            this.btnExport.Text = "导出";
            this.btnExport.Location = new Point(490, 38);
            this.btnExport.Click += (s, e) => btnExportClick?.Invoke(s, e);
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
                Column("OrderNo", "订单号", 1),
                Column("TakingWaybillNo", "运单号", 2),
                Column("TakingUserName", "揽收人", 3),
                Column("TakingStationCode", "揽收网点代码", 4),
                Column("TakingStationName", "揽收网点名称", 5),
                Column("CountStationCode", "结算网点代码", 6),
                Column("CountStationName", "结算网点名称", 7),
                Column("TakingProvCode", "省份代码", 8),
                Column("TakingProvName", "省份名称", 9),
                Column("TicketCode", "券号", 10),
                Column("Amount", "金额", 11),
                Column("TakingTime", "揽收时间", 12),
                Column("TicketSourceID", "来源", 13, this.repositorySource)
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
            // UcUseTicektBillForStation
            // 
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.pagerControl);
            this.Controls.Add(this.panelQuery);
            this.Name = "UcUseTicektBillForStation";
            this.Size = new Size(1000, 554);
            this.ResumeLayout(false);
        }
    }
}
