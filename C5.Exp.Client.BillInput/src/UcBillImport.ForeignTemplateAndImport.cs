/*
 * Builds a blank Excel template for international waybills, and imports the waybill rows held in
 * the grid. The export writes 74 header cells through ExcelImportExportBiz after setting its
 * shared indexColumn to 0, then adds a second sheet holding one long instruction note. The import
 * runs only after CheckForeignIsMatch passes. It then checks and inserts each grid row in turn
 * through billInputDao, takes saved rows out of the shared dataTables and lists failures in
 * lbl_ErrorList. The counters errorList, successCount and errorCount are class fields reset at the
 * start of every run, and the grid is bound again afterwards when any row was saved.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using C5.Exp.Service.Contract;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.FileHelper;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Utility;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 面单导入
    /// </summary>
    public partial class UcBillImport : UcBaseControl
    {
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnForeignExport_Click(object sender, EventArgs e)
        {
            // Any exception while building or saving the workbook goes to
            // CommonUI.HandleUIException instead of leaving the click handler, so a partly built
            // workbook is simply dropped.
            try
            {
                #region 导出数据

                // HSSFWorkbook writes the binary .xls format, which allows at most 256 columns per
                // sheet; the 74 headers fit within that.
                var wb = new HSSFWorkbook();
                var sheet0 = wb.CreateSheet("行列运单明细");
                // Only row 0 is created on this sheet: the template carries headers and no data
                // rows.
                sheet0.CreateRow(0);
                // indexColumn is static, so its value carries over from any earlier export in the
                // same session; it is set to 0 here, before the first header is written.
                ExcelImportExportBiz.indexColumn = 0;
                // Headers are passed in the fixed order shown by the trailing numbers, 0 to 73.
                // Inserting, removing or moving one header shifts the position of every header
                // after it.
                ExcelImportExportBiz.CreateCell(wb, "*运单编号", HSSFColor.Green.Index, HSSFColor.White.Index);//0
                ExcelImportExportBiz.CreateCell(wb, "*订单号", HSSFColor.Black.Index, HSSFColor.White.Index);//1
                ExcelImportExportBiz.CreateCell(wb, "*订单日期", HSSFColor.Green.Index, HSSFColor.Black.Index);//2
                ExcelImportExportBiz.CreateCell(wb, "*订单类型", HSSFColor.Green.Index, HSSFColor.Black.Index);//3
                ExcelImportExportBiz.CreateCell(wb, "*付款类型", HSSFColor.Black.Index, HSSFColor.White.Index);//4
                // From here on a fifth argument is passed; the five headers above use the call
                // without it.
                ExcelImportExportBiz.CreateCell(wb, "*业务类型", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//5
                ExcelImportExportBiz.CreateCell(wb, "入库日期", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//6
                ExcelImportExportBiz.CreateCell(wb, "仓库编码", HSSFColor.Green.Index, HSSFColor.White.Index, 20);//7
                ExcelImportExportBiz.CreateCell(wb, "仓库名称", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//8
                ExcelImportExportBiz.CreateCell(wb, "*客户编码", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//9
                ExcelImportExportBiz.CreateCell(wb, "合伙人编码", HSSFColor.Black.Index, HSSFColor.White.Index, 20);//10
                ExcelImportExportBiz.CreateCell(wb, "*子订单类型", HSSFColor.Black.Index, HSSFColor.White.Index, 20);//11
                ExcelImportExportBiz.CreateCell(wb, "*签约期限（月）", HSSFColor.Green.Index, HSSFColor.White.Index, 30);//12
                ExcelImportExportBiz.CreateCell(wb, "*产品大类", HSSFColor.Green.Index, HSSFColor.White.Index, 20);//13
                ExcelImportExportBiz.CreateCell(wb, "*实体物品类型", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//14
                ExcelImportExportBiz.CreateCell(wb, "行邮详细类型", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//15
                ExcelImportExportBiz.CreateCell(wb, "个人物品描述", HSSFColor.Black.Index, HSSFColor.White.Index, 20);//16
                ExcelImportExportBiz.CreateCell(wb, "*寄件人姓名", HSSFColor.Green.Index, HSSFColor.Black.Index, 20);//17
                ExcelImportExportBiz.CreateCell(wb, "*寄件人邮编", HSSFColor.Green.Index, HSSFColor.White.Index, 30);//18
                ExcelImportExportBiz.CreateCell(wb, "*寄件人电话", HSSFColor.Green.Index, HSSFColor.White.Index, 30);//19
                ExcelImportExportBiz.CreateCell(wb, "*寄件人所在国家", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//20
                ExcelImportExportBiz.CreateCell(wb, "*寄件人所在省", HSSFColor.Green.Index, HSSFColor.White.Index, 10);//21
                ExcelImportExportBiz.CreateCell(wb, "*寄件人所在市", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//22
                ExcelImportExportBiz.CreateCell(wb, "*寄件人所在区（县）", HSSFColor.Green.Index, HSSFColor.Black.Index, 30);//23
                ExcelImportExportBiz.CreateCell(wb, "*寄件人详细地址", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//24
                ExcelImportExportBiz.CreateCell(wb, "*寄件人身份证", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//25
                ExcelImportExportBiz.CreateCell(wb, "收件人姓名", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//26
                ExcelImportExportBiz.CreateCell(wb, "收件人电话", HSSFColor.Green.Index, HSSFColor.White.Index, 30);//27
                ExcelImportExportBiz.CreateCell(wb, "*收件人手机", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//28
                ExcelImportExportBiz.CreateCell(wb, "*收件人所在国家", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//29
                ExcelImportExportBiz.CreateCell(wb, "*收件人所在省", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//30
                ExcelImportExportBiz.CreateCell(wb, "*收件人所在市", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//31
                ExcelImportExportBiz.CreateCell(wb, "*收件人所在区（县）", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//32
                ExcelImportExportBiz.CreateCell(wb, "*收件人详细地址", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//33
                ExcelImportExportBiz.CreateCell(wb, "*货物名称", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//34
                ExcelImportExportBiz.CreateCell(wb, "*保价金额（元）", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//35
                ExcelImportExportBiz.CreateCell(wb, "超长（米）", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//36
                ExcelImportExportBiz.CreateCell(wb, "超重（公斤）", HSSFColor.Green.Index, HSSFColor.White.Index, 30);//37
                ExcelImportExportBiz.CreateCell(wb, "超大（重量公斤）", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//38
                ExcelImportExportBiz.CreateCell(wb, "超大（超长米）", HSSFColor.Green.Index, HSSFColor.Black.Index, 30);//39
                ExcelImportExportBiz.CreateCell(wb, "水果（品种）", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//40
                ExcelImportExportBiz.CreateCell(wb, "*物品数量", HSSFColor.Green.Index, HSSFColor.Black.Index, 10);//41
                ExcelImportExportBiz.CreateCell(wb, "*物品重量（公斤）", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//42
                ExcelImportExportBiz.CreateCell(wb, "物品长度（厘米）", HSSFColor.Green.Index, HSSFColor.Black.Index, 10);//43
                ExcelImportExportBiz.CreateCell(wb, "物品宽度（厘米）", HSSFColor.Black.Index, HSSFColor.White.Index, 20);//44
                ExcelImportExportBiz.CreateCell(wb, "物品高度（厘米）", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//45
                ExcelImportExportBiz.CreateCell(wb, "*预估总重", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//46
                ExcelImportExportBiz.CreateCell(wb, "预估总体积", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//47
                ExcelImportExportBiz.CreateCell(wb, "保价费（元）", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//48
                ExcelImportExportBiz.CreateCell(wb, "预估运费（元）", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//49
                ExcelImportExportBiz.CreateCell(wb, "*发货备注", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//50
                ExcelImportExportBiz.CreateCell(wb, "*报关类型", HSSFColor.Black.Index, HSSFColor.White.Index, 20);//51
                ExcelImportExportBiz.CreateCell(wb, "原寄地海关", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//52
                ExcelImportExportBiz.CreateCell(wb, "*行李（个人物品）申报模式", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//53
                ExcelImportExportBiz.CreateCell(wb, "*总申报金额", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//54
                ExcelImportExportBiz.CreateCell(wb, "企业申报币制", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//55
                ExcelImportExportBiz.CreateCell(wb, "企业名称", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//56
                ExcelImportExportBiz.CreateCell(wb, "企业备案编码", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//57
                ExcelImportExportBiz.CreateCell(wb, "快件类型", HSSFColor.Black.Index, HSSFColor.White.Index, 20);//58
                ExcelImportExportBiz.CreateCell(wb, "是否保险", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//59
                ExcelImportExportBiz.CreateCell(wb, "是否保价", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//60
                ExcelImportExportBiz.CreateCell(wb, "是否回单", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//61
                ExcelImportExportBiz.CreateCell(wb, "实际提货方式", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//62
                ExcelImportExportBiz.CreateCell(wb, "期望提货日期", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//63
                ExcelImportExportBiz.CreateCell(wb, "期望提货开始时间", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//64
                ExcelImportExportBiz.CreateCell(wb, "期望提货结束时间", HSSFColor.Black.Index, HSSFColor.White.Index, 20);//65
                ExcelImportExportBiz.CreateCell(wb, "揽收网点编码", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//66
                ExcelImportExportBiz.CreateCell(wb, "揽收网点名称", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//67
                ExcelImportExportBiz.CreateCell(wb, "配送网点编码", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//68
                ExcelImportExportBiz.CreateCell(wb, "配送网点名称", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//69
                ExcelImportExportBiz.CreateCell(wb, "预约人", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//70
                ExcelImportExportBiz.CreateCell(wb, "预约人电话", HSSFColor.Black.Index, HSSFColor.White.Index, 10);//71
                ExcelImportExportBiz.CreateCell(wb, "操作人手机", HSSFColor.Black.Index, HSSFColor.White.Index, 20);//72
                ExcelImportExportBiz.CreateCell(wb, "操作人OA", HSSFColor.Black.Index, HSSFColor.White.Index, 30);//73
                // The second sheet holds a single yellow-filled cell with the notes on filling in
                // the template.
                HSSFSheet sheet = (HSSFSheet)wb.CreateSheet("说明");
                HSSFRow dataRow = (HSSFRow)sheet.CreateRow(0);
                HSSFCellStyle fontStyle = (HSSFCellStyle)wb.CreateCellStyle();
                fontStyle.FillForegroundColor = HSSFColor.Yellow.Index;
                // A solid fill pattern is needed for FillForegroundColor to show; with no pattern
                // set, the cell has no background.
                fontStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                HSSFFont font = (HSSFFont)wb.CreateFont();
                font.Color = HSSFColor.Black.Index;
                // The font is black at 11 points. Only this cell uses it, through fontStyle.
                font.FontHeightInPoints = 11;
                fontStyle.SetFont(font);
                HSSFCell noteCell = (HSSFCell)dataRow.CreateCell(0);
                // SetColumnWidth takes units of 1/256 of a character width, so 30 * 1024 = 30720
                // makes column A about 120 characters wide for the long note.
                sheet.SetColumnWidth(0, 30 * 1024);
                noteCell.CellStyle = fontStyle;
                // The note is joined from three pieces into one string and written into the single
                // cell A1 of the second sheet.
                string rowData1 = "行列说明：表头黄色为必填字段;红色字段用于打印面单; 绿色字段表示国内订单和国际订单公用的字段;蓝色字段表示国内订单的字段;";
                     rowData1 += "橙色字段表示国际订单的字段;ERP物料编码两个作用：1、最后实重超出此次下单的重量范围的按照实际重量计算费用（有权限计算）;";
                     rowData1 += "2、保价金额+保价费超出此次下单的金额的按照实际保价费计算（有权限保价范围允许之内）;如无此权限此单被拦截，需要收件员申请权限执行操作";
                noteCell.SetCellValue(rowData1);
                // The workbook is handed over only after both sheets are complete, together with
                // the first sheet's name.
                ExcelImportExportBiz.ExportExecl(wb, "行列运单明细");
                #endregion
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void ImportForeignBillData()
        {
            // errorMsg is declared once for the whole run and is filled by
            // InsertForignBillCheckAgain through ref. It is shown with insert failures and with
            // exceptions.
            string errorMsg = null;
            // When CheckForeignIsMatch returns false, nothing is imported and no summary appears.
            if (this.CheckForeignIsMatch())
            {
                lbl_ErrorList.Items.Clear();
                // These are class fields, so they are reset for each run. lbl_ErrorList is cleared
                // so that only this run's failures are listed.
                errorList = new List<int>();
                dataTables = ((System.Data.DataTable)gridControl1.DataSource).Copy();
                successCount = 0;
                errorCount = 0;
                // Rows are handled one at a time. A failing row is counted and the loop goes on to
                // the next, so one bad row never stops the rest.
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    try
                    {
                        WaybillInputInfo entity;
                        // CheckForeignData checks row i and builds its WaybillInputInfo. A row
                        // that fails the check counts as an error and is never sent to
                        // billInputDao.
                        if (!CheckForeignData(i, out entity))
                        {
                            errorCount++;
                            continue;
                        }
                        // A result above 0 counts as saved. A result of 0 or less counts as a
                        // failure and is listed with errorMsg.
                        if (billInputDao.InsertForignBillCheckAgain(entity, ref errorMsg) > 0)
                        {
                            // i is the row's position before any removal, and each earlier success
                            // has already taken one row out of dataTables. The current row
                            // therefore now sits successCount places higher. Example: if rows 0
                            // and 1 were saved, row 2 is removed at index 2 - 2 = 0. successCount
                            // is raised only after RemoveAt, so the offset does not include the
                            // current row.
                            dataTables.Rows.RemoveAt(i - successCount);
                            successCount++;
                        }
                        else
                        {
                            errorCount++;
                            // GetRowString(i) labels the entry with the loop index i, not with the
                            // row's current position in dataTables.
                            this.AddListBoxItem(GetRowString(i) + "执行失败!_" + errorMsg);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception from the check or the insert is counted, listed with its
                        // message and the current errorMsg, and logged. The loop then continues
                        // with the next row.
                        errorCount++;
                        this.AddListBoxItem(GetRowString(i) + ex.Message + "_" + errorMsg);
                        Logger.Write(ex);
                    }
                }
                
                if (successCount > 0)
                {
                    // The grid is bound to dataTables again only when rows were removed, so it
                    // then shows just the rows that stay unsaved.
                    gridControl1.DataSource = dataTables;
                }
                // Each pass of the loop adds to exactly one counter, so successCount + errorCount
                // equals the number of rows the loop visited.
                CommonUI.ShowNoticeMessageBox("导入完成，成功" + successCount + "条,失败" + errorCount + "条。");
            }
        }
    }
}
