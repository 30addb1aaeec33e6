/*
 * Lets a user download an .xls template, load a filled sheet into the grid, validate it, and send
 * its rows to the ticket source service. The import control's three button events drive the flow:
 * ExportExecl writes the template, ImportExecl rebuilds the grid columns from the loaded table,
 * and Save runs CheckIsMatch and then uploads the rows in batches on a background thread.
 * Validation and upload both read cells by the template headers 运单号, 寄件人 and 联系电话, so the loaded
 * sheet's headers must match the template's. The static Count, reset by the constructor and by
 * each import, lets Save ask before sending the same import again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using C5.ET.Service.ElectronicTicket.Contract.IService;
using C5.ET.Client.ElectronicTicket.BaseData;
using C5.ET.Client.ElectronicTicket.Common;
using C5.Mdm.Client.Service;
using C5.Mdm.Service.Contract;
using C5.ET.Service.ElectronicTicket.Contract.Model;
using C5.ET.Client.ElectronicTicket.UserControl;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.FileHelper;
using NORRAREL.Framework.Client.Net;
using DevExpress.XtraGrid.Views.Grid;

namespace C5.ET.Client.ElectronicTicket
{
    /// <summary>
    /// 抵用券信息导入界面
    /// </summary>
    [View("/ElectronicTicket/FrmTicketImport")]
    public partial class FrmTicketImport : FrmBase
    {
        /// <summary>
        /// Number of saves started since the last import. It is static, so every open instance of
        /// this form shares it.
        /// </summary>
        private static int Count;
        DataTable dataTables = new DataTable();
        private readonly ITiketSourceService serverProxy;
        /// <summary>
        /// Rows gathered for the batch being uploaded; the worker thread in Save replaces it with a
        /// new list after each 50-row send.
        /// </summary>
        IList<TicketCustomerDetailInfo> importList = new List<TicketCustomerDetailInfo>();

        public FrmTicketImport()
        {
            this.InitializeComponent();
            RegistControlEvent();
            // Resolved by the "CRM" key and called only from the worker thread in Save.
            serverProxy = ServiceProxyFactory.Create<ITiketSourceService>("CRM");
            // Leaves room for the row numbers that AddRowNumber draws in the indicator column.
            this.gridView1.IndicatorWidth = 60;
            Count = 0;
        }

        /// <summary>
        /// 控件事件
        /// </summary>
        public void RegistControlEvent()
        {
            ucTicketImportBill1.btnExportExecl += ExportExecl;
            ucTicketImportBill1.btnImportExecl += ImportExecl;
            ucTicketImportBill1.btnSave += Save;
            gridView1.CustomDrawRowIndicator += gridView1_CustomDrawRowIndicator;
        }

        /// <summary>
        /// 导出execl模版
        /// </summary>
        public void ExportExecl(object sender, EventArgs e)
        {
            try
            {
                // Builds the workbook in memory: the first sheet holds the header row and the
                // second holds the instructions.
                HSSFWorkbook hssfworkbook = new HSSFWorkbook();
                hssfworkbook.CreateSheet("抵用券数据").CreateRow(0);
                // CreateCell appends cells to the header row, so the column index is reset to
                // start at 0. 运单号 gets the default style; the other two get the red and white
                // colours that the first instruction line marks as required.
                ExcelImportExportBiz.indexColumn = 0;
                ExcelImportExportBiz.CreateCell(hssfworkbook, "运单号");
                ExcelImportExportBiz.CreateCell(hssfworkbook, "寄件人", NPOI.HSSF.Util.HSSFColor.Red.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                ExcelImportExportBiz.CreateCell(hssfworkbook, "联系电话", NPOI.HSSF.Util.HSSFColor.Red.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                HSSFSheet hssfsheet = (HSSFSheet)hssfworkbook.CreateSheet("重要提示");
                HSSFRow hssfrow = (HSSFRow)hssfsheet.CreateRow(0);
                HSSFCellStyle hssfcellstyle = (HSSFCellStyle)hssfworkbook.CreateCellStyle();
                //填充项的颜色
                hssfcellstyle.FillForegroundColor = NPOI.HSSF.Util.HSSFColor.Yellow.Index;
                //填充项的样式
                hssfcellstyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                //字体
                NPOI.HSSF.UserModel.HSSFFont font = (NPOI.HSSF.UserModel.HSSFFont)hssfworkbook.CreateFont();
                //颜色
                font.Color = NPOI.HSSF.Util.HSSFColor.Black.Index;
                //字体大小
                font.FontHeightInPoints = 11;
                hssfcellstyle.SetFont(font);
                //创建单元格
                var cell = hssfrow.CreateCell(0);
                //设置单元格的宽度
                hssfsheet.SetColumnWidth(0, 30 * 1024);
                //应用自定义格式
                cell.CellStyle = hssfcellstyle;
                string content = "1.红色标注为必输入项；\n";
                content += "2.所有单元格均为 文本 格式；\n";
                content += "3.本系统只支持excel2003及以前格式的导入，不支持excel2007格式的导入。即仅支持文件类型为 xls 的；\n";
                content += "4.严禁修改本模板格式，严禁移动各个工作表的顺序。\n";
                //写入文本内容
                cell.SetCellValue(content);
                ExcelImportExportBiz.ExportExecl(hssfworkbook, @"抵用券信息模板下载.xls");
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
        /// <summary>
        /// 选取execl文件
        /// </summary>
        public void ImportExecl(object sender, EventArgs e)
        {
            try
            {
                // A new import starts a fresh save count, so its first save does not prompt.
                Count = 0;
                // When Import returns null, the grid and the stored table stay as they were.
                var dt = ExcelImportExportBiz.Import();
                if (dt != null)
                {
                    dataTables = dt.Copy();
                    // Clears the previous sheet's columns first; otherwise they would stay in the
                    // view next to the new ones.
                    gridView1.Columns.Clear();
                    InsertColumns(dt);
                    this.gridControl1.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 显示列
        /// </summary>
        private void InsertColumns(DataTable table)
        {
            // VisibleIndex follows the table's column order. The fixed width works because
            // ColumnAutoWidth is off, so wide sheets scroll sideways.
            int i = 0;
            foreach (DataColumn col in table.Columns)
            {
                DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = col.ColumnName, Width = 110, Caption = col.ColumnName, Name = col.Caption, Visible = true, VisibleIndex = i };
                i++;
                gridView1.Columns.Add(column);
            }
        }
        /// <summary>
        /// 保存实体
        /// </summary>
        public void Save(object sender, EventArgs e)
        {
            TicketCustomerDetailInfo info;
            ucTicketImportBill1.SaveStatus.Text = string.Empty;
            bool isPort = false;
            importList.Clear();
            // Clearing the error list first means it shows only this attempt's problems.
            this.ucTicketImportBill1.ErrorList.Items.Clear();
            // Taken on the UI thread before the worker starts; the worker uses it both as the loop
            // bound and in the progress text.
            var countRows = gridView1.RowCount;
            int batchCount = 0;
            try
            {
                if (CheckIsMatch())
                {
                    // Count is above 0 only after a save has started since the last import.
                    if (Count > 0)
                    {
                        DialogResult result = CommonUI.ShowMessageBox("你已经保存过一次了，是否还要保存？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    // Counted before the upload starts; the catch below decrements it for an
                    // exception raised on this thread.
                    Count++;
                    // CheckIsMatch has already matched the amount against the number pattern, and
                    // this one amount goes on every row.
                    double amount = Convert.ToDouble(this.ucTicketImportBill1.TxtAmount.Text);
                    string ticketSourceId = ucTicketImportBill1.TicketSource.EditValue.ToString();
                    // Locks the grid and both buttons while the worker runs; the worker's success
                    // and failure callbacks both unlock them.
                    gridView1.OptionsBehavior.ReadOnly = true;
                    ucTicketImportBill1.BtnSave.Enabled = false;
                    ucTicketImportBill1.BtnImportExecl.Enabled = false;
                    Thread thread = new Thread(delegate()
                    {
                        try
                        {

                        for (int i = 0; i < countRows; i++)
                        {

                            // isPort records whether the latest row closed a batch. After the loop
                            // it shows whether rows are still waiting to be sent.
                            isPort = false;
                            info = new TicketCustomerDetailInfo();
                            info.Amount = amount;
                            info.RewardWaybillNo = GetGridViewCellValue(i, "运单号");
                            info.CustomerName = GetGridViewCellValue(i, "寄件人");
                            info.CustomerMobilePhone = GetGridViewCellValue(i, "联系电话");
                            info.TicketSourceId = ticketSourceId;
                            importList.Add(info);
                            // With 120 rows, sends happen at i = 49 and i = 99, and the status
                            // then reads 已完成100条，还剩20条.
                            if ((i + 1) % 50 == 0)
                            {
                                batchCount++;
                                isPort = true;
                                // Each full batch is sent as indented JSON with null properties
                                // left out.
                                serverProxy.ImoprtDetail(JsonConvert.SerializeObject(importList, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings
                                {
                                    NullValueHandling = NullValueHandling.Ignore
                                }));
                                // Invoke runs the status update on the UI thread, which owns the
                                // control.
                                this.Invoke(new ThreadStart(delegate
                                {
                                    this.ucTicketImportBill1.SaveStatus.Text = string.Format("已完成{0}条，还剩{1}条", batchCount * 50, countRows - batchCount * 50);

                                }));
                                // Starts the next batch with an empty list.
                                importList = new List<TicketCustomerDetailInfo>();
                            }
                        }
                        // With 120 rows, the last row (i = 119) does not close a batch, so the
                        // remaining 20 are sent here. With 100 rows, i = 99 closed a batch, so
                        // nothing is sent.
                        if (!isPort)
                        {
                            serverProxy.ImoprtDetail(JsonConvert.SerializeObject(importList));
                        }
                        // On success, shows the total, restores the buttons and grid editing, and
                        // confirms on the UI thread.
                        this.Invoke(new ThreadStart(delegate
                        {
                            this.ucTicketImportBill1.SaveStatus.Text = string.Format("已完成{0}条，还剩0条", countRows);
                            ucTicketImportBill1.BtnSave.Enabled = true;
                            ucTicketImportBill1.BtnImportExecl.Enabled = true;
                            gridView1.OptionsBehavior.ReadOnly = false;
                            CommonUI.ShowNoticeMessageBox("保存成功!");
                        }));
                        }
                        catch (Exception threadEx)
                        {
                            // On failure, unlocks the form the same way and reports the exception
                            // on the UI thread.
                            this.Invoke(new ThreadStart(delegate
                            {
                                ucTicketImportBill1.BtnSave.Enabled = true;
                                ucTicketImportBill1.BtnImportExecl.Enabled = true;
                                gridView1.OptionsBehavior.ReadOnly = false;
                                CommonUI.HandleUIException(threadEx);
                            }));
                        }
                    });
                    thread.Start();
                }
                else
                {
                    CommonUI.ShowMessageBox("请修改完成之后在保存-_-");
                }
            }
            catch (Exception ex)
            {
                // Undoes the earlier increment before showing the error.
                Count--;
                CommonUI.HandleUIException(ex);
            }
        }
        /// <summary>
        /// 验证
        /// </summary>
        private bool CheckIsMatch()
        {
            bool isOk = true;
            // These four checks stop at the first failure. The row checks below run over every row
            // and collect all of their errors.
            if (gridView1.RowCount <= 0)
            {
                ucTicketImportBill1.ErrorList.Items.Add("数据不能为空，请导入数据后在保存");
                return false;
            }
            else if (string.IsNullOrEmpty(ucTicketImportBill1.TxtAmount.Text))
            {
                ucTicketImportBill1.ErrorList.Items.Add("金额不能为空，请填写金额后保存");
                return false;
            }
            else if (!ValidateData(ucTicketImportBill1.TxtAmount))
            {
                ucTicketImportBill1.ErrorList.Items.Add("金额必须为数字类型");
                return false;
            }
            else if (Convert.ToDouble(ucTicketImportBill1.TxtAmount.Text) > 50)
            {
                ucTicketImportBill1.ErrorList.Items.Add("金额不能超过50");
                return false;
            }
            for (int rowIndex = 0; rowIndex < gridView1.RowCount; rowIndex++)
            {
                // The waybill number is optional. It is checked with BarcodeHelper only when
                // present.
                if (!string.IsNullOrEmpty(GetGridViewCellValue(rowIndex, "运单号")))
                {
                    if (!BarcodeHelper.Vaildate(GetGridViewCellValue(rowIndex, "运单号"), BarCodeType.Waybill))
                    {
                        // The column numbers 1, 2 and 3 in these messages follow the template's
                        // header order.
                        ucTicketImportBill1.ErrorList.Items.Add(string.Format("第{0}行的{1}列{2}", rowIndex + 1, 1, "运单号错误"));
                        isOk = false;
                    }
                }
                if (string.IsNullOrEmpty(GetGridViewCellValue(rowIndex, "寄件人")))
                {
                    ucTicketImportBill1.ErrorList.Items.Add(string.Format("第{0}行的{1}列不能为空", rowIndex + 1, 2));
                    isOk = false;
                }
                else if (GetGridViewCellValue(rowIndex, "寄件人").Length > 10)
                {
                    ucTicketImportBill1.ErrorList.Items.Add(string.Format("第{0}行的{1}列的寄件人错误，长度不能超过10", rowIndex + 1, 2));
                    isOk = false;
                }
                if (string.IsNullOrEmpty(GetGridViewCellValue(rowIndex, "联系电话")))
                {
                    ucTicketImportBill1.ErrorList.Items.Add(string.Format("第{0}行的{1}列不能为空", rowIndex + 1, 3));
                    isOk = false;
                }
                else if (!ValidatePhone(GetGridViewCellValue(rowIndex, "联系电话")))
                {
                    ucTicketImportBill1.ErrorList.Items.Add(string.Format("第{0}行的{1}列的电话号码格式错误", rowIndex + 1, 3));
                    isOk = false;
                }
            }
            return isOk;
        }

        /// <summary>
        /// Reads a cell's display text by field name, which InsertColumns set to the sheet's header
        /// text. An empty name returns an empty string.
        /// </summary>
        private string GetGridViewCellValue(int i, string headName)
        {
            if (!string.IsNullOrEmpty(headName))
            {
                return gridView1.GetRowCellDisplayText(i, headName);
            }
            return string.Empty;
        }

        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            AddRowNumber(gridView1, e);
        }

        /// <summary>
        /// Writes 1-based row numbers. For example, row handle 0 shows "1". Negative handles, which
        /// are not data rows, get no number.
        /// </summary>
        public static void AddRowNumber(GridView gridView, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            if (!e.Info.IsRowIndicator || e.RowHandle < 0) return;
            e.Info.DisplayText = (e.RowHandle + 1).ToString();
            gridView.IndicatorWidth = 60;
        }

        /// <summary>
        /// 验证数据
        /// </summary>
        private bool ValidateData(TextEdit text)
        {
            // Accepts non-negative numbers with up to two decimals. For example, "12" and "12.5"
            // pass, and "12.345", "-1" and ".5" fail.
            Regex regex = new Regex("^[0-9]+(\\.[0-9]{1,2})?$");
            return regex.IsMatch(text.Text);
        }
        private bool ValidatePhone(string phone)
        {
            // Accepts exactly 11 digits, starting with 1 and then a digit from 3 to 9. For
            // example, "13812345678" passes and "12812345678" fails.
            string pattern = @"^1[3-9][\d]{9}$";
            return System.Text.RegularExpressions.Regex.IsMatch(phone, pattern);
        }
    }
}
