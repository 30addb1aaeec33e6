/*
 * Drives the voucher issuance bill screen, which lists customer voucher detail rows in a paged
 * grid and can export them to Excel. The constructor and the Load handler attach this form's
 * handlers to the events of the embedded UcSendTicketBill control. That control's
 * SetQueryCondition supplies the filter for both paging and export. Paging goes through
 * TicketCustomerFindPage with the newest rows first, while export fetches all matching rows
 * through ExportTicketCustomer and writes them oldest first. The service proxy is created in Load,
 * so query and export can only work after the form has loaded outside the designer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C5.ET.Client.ElectronicTicket.BaseData;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using C5.ET.Service.ElectronicTicket.Contract.IService;
using NORRAREL.Framework.Data.Model;
using C5.ET.Service.ElectronicTicket.Contract.Model;
using C5.ET.Service.ElectronicTicket.Contract.Criterion;

namespace C5.ET.Client.ElectronicTicket
{
    [NORRAREL.Framework.Client.CoreManager.View("/ElectronicTicket/FrmSendTicketBill")]
    public partial class FrmSendTicketBill : FrmBase
    {
        /// <summary>
        /// Service proxy for the "CRM" endpoint. It is assigned only in FrmSendTicketBill_Load and
        /// stays null in design mode.
        /// </summary>
        ITiketSourceService tiketSourceService;
        public FrmSendTicketBill()
        {
            InitializeComponent();
            // The cell colouring is attached here in the constructor, unlike the other grid
            // handlers, so it is active even when Load skips its wiring in design mode.
            ucSendTicketBill1.GridView.CustomDrawCell += new RowCellCustomDrawEventHandler(gvSendTicketBill_CustomDrawCell);
            GridViewHelper.Readonly(ucSendTicketBill1.GridView);
        }

        #region 重绘颜色
        /// <summary>
        /// Colours the colTicketStatus cell by its integer value: Waitting is green, Completed is
        /// blue, and any other number is red. DBNull cells keep their default look, and every other
        /// column is left untouched.
        /// </summary>
        public void gvSendTicketBill_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            AppearanceDefault red = new AppearanceDefault(Color.Red, Color.Empty, Color.Empty);
            AppearanceDefault blue = new AppearanceDefault(Color.Blue, Color.Empty, Color.Empty);
            AppearanceDefault green = new AppearanceDefault(Color.Green, Color.Empty, Color.Empty);
            //2.对某一字段生效
            if (e.Column.Name == "colTicketStatus")
            {
                if (e.CellValue != System.DBNull.Value)
                {
                    switch (Convert.ToInt32(e.CellValue))
                    {
                        case (int)ExcuteStatus.Waitting:
                            AppearanceHelper.Apply(e.Appearance, green);//这个函数会参考当前border
                            break;
                        case (int)ExcuteStatus.Completed:
                            AppearanceHelper.Apply(e.Appearance, blue);//这个函数会参考当前border
                            break;
                        default:
                            AppearanceHelper.Apply(e.Appearance, red);//这个函数会参考当前border
                            break;
                    }
                }
            }
        }
        #endregion
        #region 自动生成行号
        private void CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            //自动生成行号GridView 代码
            GridViewHelper.AddRowNumber(ucSendTicketBill1.GridView, e);
        }
        #endregion

        #region 两个方法

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FrmSendTicketBill_Load(object sender, EventArgs e)
        {
            // The service proxy and event wiring are skipped in the designer, so the designer
            // never tries to reach the service.
            if (!this.DesignMode)
            {
                this.tiketSourceService = ServiceProxyFactory.Create<ITiketSourceService>("CRM");

                ucSendTicketBill1.GridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.CustomDrawRowIndicator);
                // The pager calls pageQuery_LoadData whenever it reloads, including the reload
                // triggered by btnSelect_Click.
                ucSendTicketBill1.PagerControl.LoadData += new NewPagerControl.LoadDataEventHandler(this.pageQuery_LoadData);
                ucSendTicketBill1.btnExprotClick += this.btnExprot_Click;
                ucSendTicketBill1.btnSelectClick += this.btnSelect_Click;
                // Widens the row indicator to 40 pixels so that the numbers drawn by
                // CustomDrawRowIndicator have room.
                ucSendTicketBill1.GridView.IndicatorWidth = 40;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The progress display wraps the pager reload. Any data error is handled inside
            // pageQuery_LoadData, not here.
            this.ShowProgress();
            ucSendTicketBill1.PagerControl.ReLoadData();
            this.HideProgress();
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExprot_Click(object sender, EventArgs e)
        {
            this.ShowProgress();
            // The criterion is built outside the try, so an exception from SetQueryCondition is
            // not handled by this method's catch.
            TicketCustomerDetailCriterion searParam = ucSendTicketBill1.SetQueryCondition();
            try
            {
                // Fetches every matching row, not one page, and sorts it ascending by CreateTime,
                // which is the reverse of the grid's descending CREATE_TIME order.
                IList<TicketCustomerDetailInfo> infoList = tiketSourceService.ExportTicketCustomer(searParam)
                    .OrderBy(p => p.CreateTime).ToList();
                this.HideProgress();
                // An empty result only shows a notice, and no file is written.
                if (infoList.Count > 0)
                {
                    DataExport.TicketSendBillDataToExcel(infoList, "发放抵用券账单");
                }
                else
                {
                    CommonUI.ShowNoticeMessageBox("没有导出数据");
                    return;
                }
            }
            catch (Exception ex)
            {
                this.HideProgress();
                CommonUI.HandleUIException(ex);
            }

        }

        /// <summary>
        /// 查询，加载数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalRecords"></param>
        /// <returns></returns>
        private object pageQuery_LoadData(int pageIndex, int pageSize, out int totalRecords)
        {
            // On any service error the exception is shown, then totalRecords is set to 0 and null
            // is returned, so the pager gets an empty page and does not throw.
            try
            {
                TicketCustomerDetailCriterion criterion = ucSendTicketBill1.SetQueryCondition();
                PageCriterion<TicketCustomerDetailCriterion> pc = new PageCriterion<TicketCustomerDetailCriterion>
                {
                    PageSize = pageSize,
                    PageIndex = pageIndex,
                    Criterion = criterion,
                    OrderField = "CREATE_TIME",
                    OrderType = OrderType.Desc
                };
                PageData<TicketCustomerDetailInfo> pd = this.tiketSourceService.TicketCustomerFindPage(pc);
                totalRecords = pd.TotalRecords;
                return pd.DataBody;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
            totalRecords = 0;
            return null;
        }
        #endregion
    }
}
