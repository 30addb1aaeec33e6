/*
 * Hosts the bill user control and, on load, connects its query, export, paging and row-number
 * events to this form. A query makes the pager reload, and the pager then calls pageQuery_LoadData
 * to fetch one page sorted by taking time, newest first. An export fetches the whole result set
 * through a separate service call, sorts it oldest first and writes it using the grid's layout.
 * Both paths read the query conditions from the user control at the moment they run, and both need
 * the service proxy that Load creates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.Net;
using C5.ET.Service.ElectronicTicket.Contract.Model;
using C5.ET.Service.ElectronicTicket.Contract.Criterion;
using C5.ET.Client.ElectronicTicket.Common;
using C5.ET.Service.ElectronicTicket.Contract.IService;
using NORRAREL.Framework.Data.Model;

namespace C5.ET.Client.ElectronicTicket
{
    [View("/ElectronicTicket/FrmUseTicketBillForStation")]
    public partial class FrmUseTicketBillForStation : FrmBase
    {
        ITiketSourceService tiketSourceService;

        public FrmUseTicketBillForStation()
        {
            InitializeComponent();
        }

        private void FrmUseTicketBillForStation_Load(object sender, EventArgs e)
        {
            // The proxy is created here rather than in the constructor, so every handler below
            // depends on Load having run first.
            tiketSourceService = ServiceProxyFactory.Create<ITiketSourceService>("CRM");
            ucUseTicektBillForStation1.btnExportClick += new Action<object, EventArgs>(btnExport_Click);
            ucUseTicektBillForStation1.btnQueryClick += new Action<object, EventArgs>(btnQuery_Click);
            ucUseTicektBillForStation1.PagerControl.LoadData += new NewPagerControl.LoadDataEventHandler(pageQuery_LoadData);
            ucUseTicektBillForStation1.GridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(CustomDrawRowIndicator);
            // A width of 40 leaves room for the row numbers that CustomDrawRowIndicator draws.
            ucUseTicektBillForStation1.GridView.IndicatorWidth = 40;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            ShowProgress();
            // ReLoadData raises the pager's LoadData event, which runs pageQuery_LoadData with the
            // pager's current page index and size.
            ucUseTicektBillForStation1.PagerControl.ReLoadData();
            HideProgress();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ShowProgress();
            var param = ucUseTicektBillForStation1.SetQueryCondition();
            try
            {
                var data = tiketSourceService.ExporTicketDetailInfos(param);

                // The export is sorted ascending by taking time, the opposite of the paged view's
                // descending order.
                IList<TicketDetailInfo> newData = data.OrderBy(p => p.TakingTime).ToArray();

                // The progress display is hidden before the empty check, so it is closed both on
                // the early return and on the export path.
                HideProgress();

                if (newData.Count <= 0)
                {
                    CommonUI.ShowNoticeMessageBox("没有导出数据");
                    return;
                }

                DxDataExport.ExportBestWith(ucUseTicektBillForStation1.GridView);
                DxDataExport.Export("使用抵用券账单（网点）", ucUseTicektBillForStation1.GridControl, newData);
            }
            catch (Exception ex)
            {
                HideProgress();
                CommonUI.HandleUIException(ex);
            }
        }

        private object pageQuery_LoadData(int pageIndex, int pageSize, out int totalRecords)
        {
            try
            {
                var param = ucUseTicektBillForStation1.SetQueryCondition();
                var qp = new PageCriterion<TicketDetailCriterion>
                {
                    PageSize = pageSize,
                    PageIndex = pageIndex,
                    Criterion = param,
                    OrderField = "T1.TAKING_TIME",
                    OrderType = OrderType.DESC
                };
                PageData<TicketDetailInfo> ticketDetails = tiketSourceService.TicketDetailFindPage(qp);
                totalRecords = ticketDetails.TotalRecords;
                return ticketDetails.DataBody;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
            // This is reached only after a handled exception; the out parameter must be set on
            // every path, so it reports zero records and no data.
            totalRecords = 0;

            return null;
        }
        private void CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridViewHelper.AddRowNumber(ucUseTicektBillForStation1.GridView, e);
        }
    }
}
