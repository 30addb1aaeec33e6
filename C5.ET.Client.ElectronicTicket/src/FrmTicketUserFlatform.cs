/*
 * Shows a paged list of ticket details from the ticket source service, with coloured status cells,
 * masked mobile numbers and an export to Excel. The service proxy and every handler are set up in
 * the Load event, so the query button, pager, cell drawing and export act only after the form has
 * loaded. The query button makes the pager reload through PagerControl_LoadData, which builds a
 * page request from the control's criterion and masks each mobile number before returning the
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using C5.ET.Service.ElectronicTicket.Contract.Model;
using C5.ET.Service.ElectronicTicket.Contract.IService;
using C5.ET.Client.ElectronicTicket.UserControl;
using C5.ET.Client.ElectronicTicket.BaseData;
using C5.ET.Service.ElectronicTicket.Contract.Criterion;
using NORRAREL.Framework.Data.Model;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using System.Linq;


namespace C5.ET.Client.ElectronicTicket
{
    [View("/ElectronicTicket/FrmTicketUserFlatform")]
    public partial class FrmTicketUserFlatform : FrmBase
    {
        ITiketSourceService tiketSourceService;

        public FrmTicketUserFlatform()
        {
            InitializeComponent();
        }

        private void FrmTicketUserFlatform_Load(object sender, EventArgs e)
        {
            // Created here rather than in the constructor, so it exists once the handlers below
            // can fire.
            tiketSourceService = ServiceProxyFactory.Create<ITiketSourceService>("CRM");
            ucTicketPlatform1.btnSelect += btnQuery_Click;
            ucTicketPlatform1.PagerControl.LoadData += PagerControl_LoadData;
            ucTicketPlatform1.GridView.CustomDrawCell += GridView_CustomDrawCell;
            ucTicketPlatform1.SimpleButton.Click += btn_Exprot;
        }

        /// <summary>
        /// 导出execl
        /// </summary>
        void btn_Exprot(object sender, EventArgs e)
        {
            // The progress display is hidden on both the success and failure paths before any
            // message is shown.
            ShowProgress();
            TicketDetailCriterion ticketDetailCriterion=ucTicketPlatform1.SetQueryCondition();
            try
            {
                // Export rows are sorted oldest first by creation time, while the paged view sorts
                // newest first.
                IList<TicketDetailInfo> dt=tiketSourceService.ExporTicketDetailInfos(ticketDetailCriterion).OrderBy(p=>p.TicketCreateTime).ToArray();
                HideProgress();
                // An empty result shows a notice and writes no file.
                if (dt.Count<=0)
                {
                    NORRAREL.Framework.Client.CoreManager.CommonUI.ShowNoticeMessageBox("没有导出数据");
                    return;
                }
                DataExport.TicketDetailDataToExcel(dt, "抵用券详细信息");
                
            }
            catch (Exception ex)
            {
                HideProgress();
                CommonUI.HandleUIException(ex);
            }
           
            
        }

        /// <summary>
        /// Colours the status column's text by code: 0 is green, 2 is blue, 3, 5 and 6 are red, and
        /// any other code is orchid.
        /// </summary>
        void GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            DevExpress.Utils.AppearanceDefault appearanceDefaultRed = new DevExpress.Utils.AppearanceDefault(Color.Red, Color.Empty, Color.Empty);
            DevExpress.Utils.AppearanceDefault appearanceDefaultBlue = new DevExpress.Utils.AppearanceDefault(Color.Blue, Color.Empty, Color.Empty);
            DevExpress.Utils.AppearanceDefault appearanceDefaultGreen = new DevExpress.Utils.AppearanceDefault(Color.Green, Color.Empty, Color.Empty);
            DevExpress.Utils.AppearanceDefault appearanceDefault = new DevExpress.Utils.AppearanceDefault(Color.MediumOrchid, Color.Empty, Color.Empty);
            // Other columns and DBNull status values keep their default look.
            if (e.Column.Name == "colStatus" && e.CellValue != DBNull.Value)
            {
                switch (Convert.ToInt32(e.CellValue))
                {
                    case 0:
                        DevExpress.Utils.AppearanceHelper.Apply(e.Appearance, appearanceDefaultGreen);
                        break;

                    case 2:
                        DevExpress.Utils.AppearanceHelper.Apply(e.Appearance, appearanceDefaultBlue);
                        break;

                    case 3:
                        DevExpress.Utils.AppearanceHelper.Apply(e.Appearance, appearanceDefaultRed);
                        break;

                    case 5:
                        DevExpress.Utils.AppearanceHelper.Apply(e.Appearance, appearanceDefaultRed);
                        break;

                    case 6:
                        DevExpress.Utils.AppearanceHelper.Apply(e.Appearance, appearanceDefaultRed);
                        break;

                    default:
                        DevExpress.Utils.AppearanceHelper.Apply(e.Appearance, appearanceDefault);
                        break;
                }
            }
        }

        /// <summary>
        /// 分页查询
        /// </summary>
        private object PagerControl_LoadData(int pageIndex, int pageSize, out int totalRecords)
        {
            try
            {
                TicketDetailCriterion ticketDetailCriterion = ucTicketPlatform1.TicketDetailCriterion;
                // The server returns one page sorted by TICKET_CREATE_TIME, newest first.
                PageCriterion<TicketDetailCriterion> pageCriterion = new PageCriterion<TicketDetailCriterion>()
                {
                    PageSize = pageSize,
                    PageIndex = pageIndex,
                    Criterion = ticketDetailCriterion,
                    OrderField = "TICKET_CREATE_TIME",
                    OrderType = OrderType.DESC
                };
                var data = tiketSourceService.TicketDetailFindPage(pageCriterion);
                totalRecords = data.TotalRecords;
                for (int i = 0; i < data.DataBody.Count; i++)
                {
                    // Only the displayed copy is masked before the rows are handed to the pager.
                    data.DataBody[i].CustomerMobilePhone = EncryPhoneNumber(data.DataBody[i].CustomerMobilePhone);
                }
                return data.DataBody;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
            // On failure the pager gets no rows and a total of 0, which also assigns the out
            // parameter on this path.
            totalRecords = 0;
            return null;
        }
        /// <summary>
        /// 查询按钮
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            ShowProgress();
            // ReLoadData calls back into PagerControl_LoadData with the control's current
            // criterion.
            ucTicketPlatform1.PagerControl.ReLoadData();
            HideProgress();
        }

        /// <summary>
        /// Replaces maskLength characters around the middle with '*'. For "13812345678", start =
        /// 11/2 - 3/2 = 4, so it returns "1381***5678". A null or empty number returns null.
        /// </summary>
        private string EncryPhoneNumber(string number, int maskLength = 3)
        {
            if (string.IsNullOrEmpty(number))
            {
                return null;
            }
            char[] numbers = number.ToCharArray();
            int start = number.Length / 2 - maskLength / 2;
            for (int i = 0; i < maskLength; i++)
            {
                numbers[start + i] = '*';
            }
            return new string(numbers);
        }
    }
}
