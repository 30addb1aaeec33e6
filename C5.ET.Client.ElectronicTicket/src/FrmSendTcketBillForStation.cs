/*
 * Shows a paged grid of ticket-customer bill rows for a station and exports the matching rows. The
 * form's Load handler creates the CRM service proxy and wires the user control's query, export,
 * pager and row-indicator events. Every other handler uses that proxy, so none of them works
 * before Load runs. Query reloads the pager, which calls pageQuery_LoadData with the control's
 * current criterion. Export fetches the whole matching set through a separate service call and
 * writes it out.
 */
namespace C5.ET.Client.ElectronicTicket
{
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using NORRAREL.Framework.Client.CoreManager;
    using NORRAREL.Framework.Client.Net;
    using DevExpress.Utils;
    using System.IO;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid;
    using System.Data;
    using System.Data.SqlClient;
    using Newtonsoft.Json;
    using NORRAREL.SecurityCenter.Core;
    using C5.ET.Client.ElectronicTicket.Common;
    using C5.ET.Service.ElectronicTicket.Contract.Model;
    using C5.ET.Service.ElectronicTicket.Contract.Criterion;
    using C5.ET.Service.ElectronicTicket.Contract.IService;
    using NORRAREL.Framework.Data.Model;



    /// <summary>
    /// 发送抵用券账单（网点）
    /// </summary>
    [View("/ElectronicTicket/FrmSendTcketBillForStation")]
    public class FrmSendTcketBillForStation : FrmBase
    {
        #region 字段

        /// <summary>
        /// Assigned in the Load handler and null until then; the query, paging and export handlers
        /// all rely on Load having run.
        /// </summary>
        private ITiketSourceService tiketSourceService;

        private IContainer components;

        private C5.ET.Client.ElectronicTicket.UserControl.UcSendTicketBillForStation ucSendTicketBillForStation1;

        #endregion 字段

        #region 构造

        public FrmSendTcketBillForStation()
        {
            InitializeComponent();
        }

        #endregion 构造

        #region 事件

        #region 窗体事件

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSendTcketBillForStation_Load(object sender, EventArgs e)
        {
            tiketSourceService = ServiceProxyFactory.Create<ITiketSourceService>("CRM");

            //事件订阅注册
            ucSendTicketBillForStation1.btnExportClick += btnExport_Click;
            ucSendTicketBillForStation1.btnQueryClick += btnQuery_Click;
            // ReLoadData on the pager raises LoadData, so every query click ends in
            // pageQuery_LoadData with the pager's page index and size.
            ucSendTicketBillForStation1.PagerControl.LoadData += pageQuery_LoadData;
            ucSendTicketBillForStation1.GridView.CustomDrawRowIndicator += CustomDrawRowIndicator;
            // Widens the row indicator so the numbers drawn by CustomDrawRowIndicator have room.
            ucSendTicketBillForStation1.GridView.IndicatorWidth = 40;
        }

        #endregion

        /// <summary>
        /// 自动编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridViewHelper.AddRowNumber(ucSendTicketBillForStation1.GridView, e);
        }
        /// <summary>
        /// 查询按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            ShowProgress();
            ucSendTicketBillForStation1.PagerControl.ReLoadData();
            HideProgress();

        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ShowProgress();
            //查询条件
            var customerCriterion = ucSendTicketBillForStation1.SetQueryCondition();

            try
            {
                // Export asks for every row matching the criterion in one call rather than the
                // current page, and orders oldest first, while grid pages come newest first by
                // CREATE_TIME.
                var result =
                    tiketSourceService.ExportTicketCustomer(customerCriterion).OrderBy(p => p.CreateTime).ToList();
                // Progress is hidden before any message box so it does not stay up behind it; the
                // catch path hides it as well.
                HideProgress();
                if (result.Count <= 0)
                {
                    CommonUI.ShowNoticeMessageBox("没有导出数据");
                    return;
                }
                DxDataExport.ExportBestWith(ucSendTicketBillForStation1.GridView);
                DxDataExport.Export("发放抵用券账单（网点）", ucSendTicketBillForStation1.GridControl, result);
            }
            catch (Exception ex)
            {
                HideProgress();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 分页事件
        /// </summary>
        /// <param name="pageIndex">检索页</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="totalRecords">总记录数</param>
        /// <returns></returns>
        private object pageQuery_LoadData(int pageIndex, int pageSize, out int totalRecords)
        {
            try
            {
                //查询条件
                var criterion = ucSendTicketBillForStation1.SetQueryCondition();

                // Pages are requested sorted by CREATE_TIME descending, so page 1 holds the newest
                // rows.
                PageCriterion<TicketCustomerDetailCriterion> pageCriterion = new PageCriterion<TicketCustomerDetailCriterion>
                {
                    PageSize = pageSize,
                    PageIndex = pageIndex,
                    Criterion = criterion,
                    OrderField = "CREATE_TIME",
                    OrderType = OrderType.DESC
                };
                var result = tiketSourceService.TicketCustomerFindPage(pageCriterion);
                // The total goes back to the pager through the out parameter, alongside this
                // page's rows.
                totalRecords = result.TotalRecords;

                return (result.DataBody);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }

            // Reached only after a handled exception; the out parameter must be set on every path,
            // so the pager gets a zero total and a null body.
            totalRecords = 0;
            return null;
        }

        #endregion 事件

        #region 窗体设计

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the control to fill the form and hooks Load, where the service and event setup
        /// happens.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSendTicketBillForStation1 = new C5.ET.Client.ElectronicTicket.UserControl.UcSendTicketBillForStation();
            this.SuspendLayout();
            // 
            // ucSendTicketBillForStation1
            // 
            this.ucSendTicketBillForStation1.Dock = DockStyle.Fill;
            this.ucSendTicketBillForStation1.FrmBase = null;
            this.ucSendTicketBillForStation1.Location = new Point(0, 0);
            this.ucSendTicketBillForStation1.Name = "ucSendTicketBillForStation1";
            this.ucSendTicketBillForStation1.Size = new Size(928, 554);
            this.ucSendTicketBillForStation1.TabIndex = 0;
            // 
            // FrmSendTcketBillForStation
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(928, 554);
            this.Controls.Add(this.ucSendTicketBillForStation1);
            this.Name = "FrmSendTcketBillForStation";
            this.Text = "抵用券发放账单（网点）";
            this.Load += new EventHandler(this.FrmSendTcketBillForStation_Load);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
