/*
 * Supports bulk waybill entry with four helpers. One turns a station code into province, city and
 * district ids by climbing the district hierarchy. One adds an error message to the error list
 * only once. One writes a two-sheet .xls template with NPOI, and one folds a grid row's three
 * text-message columns into a single notification code. The template's three text-message headers
 * are the same captions GetSendSmsFlag reads back, so renaming one side breaks the other.
 */
using C5.BackOuter.Service.Contract;
using DevExpress.XtraEditors;
using System;
using System.Data;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Exp.Client.BillInput
{
    public partial class UcBillImport : UcBaseControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GetDistrictByStation(string stationCode, out string provId, out string cityId, out string townId)
        {
            // All three outputs start empty, which meets the out-parameter rule on every path and
            // leaves them empty when the station or its district is not found or the level is not
            // 2, 3 or 4.
            provId = cityId = townId = string.Empty;
            DataRowView station = C5.Mdm.Client.Service.OrgDataService.FindOrgByCode(stationCode);
            if (station != null)
            {
                // The station row's district_code is the only link to the district table; if that
                // value is not a string, the as cast passes null to FindDistrict.
                DataRow dr = C5.Mdm.Client.Service.DistrictService.FindDistrict(station["district_code"] as string);
                if (dr != null)
                {
                    // The level picks how far up the hierarchy to walk. Convert.ToInt32 returns 0
                    // for a null value, which falls through the switch, but it throws for DBNull.
                    int level = Convert.ToInt32(dr["district_level"]);
                    // The as cast gives null rather than an empty string if district_id holds
                    // DBNull, so callers can receive null outputs.
                    string key = dr["district_id"] as string;
                    switch (level)
                    {
                        // At level 2 the station's district is itself the province, so only provId
                        // is set.
                        case 2:
                            provId = key;
                            break;
                        case 3:
                            {
                                // At level 3 the district is a city; its province row comes from
                                // FindCityName, and the city id is kept even if no province row is
                                // found.
                                DataRow pro = C5.Mdm.Client.Service.DistrictService.FindCityName(key);
                                cityId = key;

                                if (pro != null)
                                {
                                    provId = pro["district_id"] as string;
                                }
                            }
                            break;
                        case 4:
                            {
                                // At level 4 the district is the town, and two lookups climb
                                // upward: FindDistrictName gives the city row, then FindCityName
                                // on that city id gives the province. A miss at either step leaves
                                // the higher ids empty.
                                DataRow cityRow = C5.Mdm.Client.Service.DistrictService.FindDistrictName(key);

                                if (cityRow != null)
                                {
                                    cityId = cityRow["district_id"] as string;
                                    DataRow pro = C5.Mdm.Client.Service.DistrictService.FindCityName(cityId);
                                    if (pro != null)
                                    {
                                        provId = pro["district_id"] as string;
                                    }
                                }
                                // townId is set even when the city lookup failed, so a level-4
                                // station always yields at least its own town id.
                                townId = key;
                            }
                            break;
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddListBoxItem(string msg)
        {
            // Messages are compared by their ToString text with ordinal, case-sensitive string
            // equality. Repeated validation errors therefore show once, at the cost of a linear
            // scan per add.
            bool exists = false;

            foreach (var item in lbl_ErrorList.Items)
            {
                if (item.ToString() == msg)
                {
                    exists = true;
                    break;
                }
            }

            if (!exists)
            {
                lbl_ErrorList.Items.Add(msg);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btn_exportExecl_Click(object sender, EventArgs e)
        {
            try
            {
                // HSSFWorkbook writes the legacy binary .xls format.
                NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
                NPOI.HSSF.UserModel.HSSFSheet ss = (NPOI.HSSF.UserModel.HSSFSheet)workbook.CreateSheet("模板类型明细");
                // Row 0 of the detail sheet is created before any header cell, since the header
                // cells are added afterwards without a row argument.
                ss.CreateRow(0);
                // The column counter is a static field shared by every caller of
                // ExcelImportExportBiz, so it is reset to 0 here. The CreateCell calls below pass
                // no sheet, row or column, so the header order is exactly the order of these
                // calls, and moving one shifts every column after it.
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.indexColumn = 0;
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "行号", NPOI.HSSF.Util.HSSFColor.Red.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "客户订单号(*)", 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "寄件省(*)", NPOI.HSSF.Util.HSSFColor.Red.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "寄件市", NPOI.HSSF.Util.HSSFColor.Yellow.Index, NPOI.HSSF.Util.HSSFColor.Black.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "寄件区", NPOI.HSSF.Util.HSSFColor.Yellow.Index, NPOI.HSSF.Util.HSSFColor.Black.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "寄件详细地址(*)", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index, 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "寄件邮编", NPOI.HSSF.Util.HSSFColor.Red.Index, NPOI.HSSF.Util.HSSFColor.White.Index, 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "寄件手机/固定电话(*)", NPOI.HSSF.Util.HSSFColor.Yellow.Index, NPOI.HSSF.Util.HSSFColor.Black.Index, 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "寄件公司", NPOI.HSSF.Util.HSSFColor.Red.Index, NPOI.HSSF.Util.HSSFColor.White.Index, 30);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "寄件人姓名(*)", NPOI.HSSF.Util.HSSFColor.Red.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "收件省(*)", NPOI.HSSF.Util.HSSFColor.Yellow.Index, NPOI.HSSF.Util.HSSFColor.Black.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "收件市", NPOI.HSSF.Util.HSSFColor.Yellow.Index, NPOI.HSSF.Util.HSSFColor.Black.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "收件区", 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "收件详细地址(*)", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index, 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "收件邮编", NPOI.HSSF.Util.HSSFColor.Red.Index, NPOI.HSSF.Util.HSSFColor.White.Index, 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "收件人手机/固定电话（*）", NPOI.HSSF.Util.HSSFColor.Yellow.Index, NPOI.HSSF.Util.HSSFColor.Black.Index, 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "收件公司", NPOI.HSSF.Util.HSSFColor.Red.Index, NPOI.HSSF.Util.HSSFColor.White.Index, 30);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "收件人姓名(*)", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "重量(*)", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "体积", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "件数(*)", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "计费重量", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "订单类型(*)", 8);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "揽件类型(*)", 8);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "包装类型(*)", 8);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "是否自取(*)", 8);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "是否鲜活易腐(*)", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index, 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "是否带电(*)", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "是否带磁(*)", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index, 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "是否内容违禁(*)", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "网点编号", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index, 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "EMAIL", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "产品类型", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index, 20);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "费用承担", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "预约类型", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                // These three captions must match, character for character, the column names
                // GetSendSmsFlag passes to GetGridViewString.
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "短信通知交件", (short)25, NPOI.HSSF.Util.HSSFColor.Black.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "短信通知取件", (short)25, NPOI.HSSF.Util.HSSFColor.Black.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "短信通知派件", (short)25, NPOI.HSSF.Util.HSSFColor.Black.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "货物类型", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "派件方式", NPOI.HSSF.Util.HSSFColor.Black.Index, NPOI.HSSF.Util.HSSFColor.White.Index);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "销售员工号 ", 15);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "账号");
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "网店ID");
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "代收货款");
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "客服工号");
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.CreateCell(workbook, "运单号");
                // The second sheet holds a single cell, A1, describing the template-type block.
                NPOI.HSSF.UserModel.HSSFSheet ss1 = (NPOI.HSSF.UserModel.HSSFSheet)workbook.CreateSheet("模板类型汇总");
                NPOI.HSSF.UserModel.HSSFRow rt = (NPOI.HSSF.UserModel.HSSFRow)ss1.CreateRow(0);
                NPOI.HSSF.UserModel.HSSFCellStyle hs = (NPOI.HSSF.UserModel.HSSFCellStyle)workbook.CreateCellStyle();
                hs.FillForegroundColor = NPOI.HSSF.Util.HSSFColor.Yellow.Index;
                // The solid-foreground pattern is what makes the yellow FillForegroundColor show;
                // without a fill pattern the colour is not drawn.
                hs.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                NPOI.HSSF.UserModel.HSSFFont fontStyle = (NPOI.HSSF.UserModel.HSSFFont)workbook.CreateFont();
                fontStyle.Color = NPOI.HSSF.Util.HSSFColor.Black.Index;
                fontStyle.FontHeightInPoints = 11;
                hs.SetFont(fontStyle);
                NPOI.HSSF.UserModel.HSSFCell cell1 = (NPOI.HSSF.UserModel.HSSFCell)rt.CreateCell(0);
                // SetColumnWidth counts in 1/256 of a character width, so 30 * 1024 = 30720 units
                // gives a column about 120 characters wide, enough for the multi-line text.
                ss1.SetColumnWidth(0, 30 * 1024);
                cell1.CellStyle = hs;
                // The first line holds tab characters between its two headings; the rest are
                // joined with Environment.NewLine, so everything stays inside the one cell.
                string templateTypes = "模板类型	" + "	类型(*)" + System.Environment.NewLine + "大客户"
                    + System.Environment.NewLine + "Email"
                    + System.Environment.NewLine + "账号"
                    + System.Environment.NewLine + "密码"
                    + System.Environment.NewLine + "物理标识码(*)"
                    + System.Environment.NewLine + "销售工号"
                    + System.Environment.NewLine + "预约ID";
                cell1.SetCellValue(templateTypes);
                NORRAREL.Framework.Client.FileHelper.ExcelImportExportBiz.ExportExecl(workbook, "面单录入明细");
            }
            catch (Exception ex)
            {
                // Any failure while building or exporting is passed to the framework's UI
                // exception handler, so the click handler never lets an exception escape.
                NORRAREL.Framework.Client.CoreManager.CommonUI.HandleUIException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetSendSmsFlag(int i)
        {
            // The local names do not follow the captions they read: pick holds the 交件 column, send
            // the 取件 column and sign the 派件 column. The enum mapping below is written in those
            // terms.
            string pick = GetGridViewString(i, "短信通知交件");
            string send = GetGridViewString(i, "短信通知取件");
            string sign = GetGridViewString(i, "短信通知派件");
            // Branch order matters. All-yes and all-no are tested first, so each pair test is
            // reached only when the third flag is not yes, and each single test only when exactly
            // one flag is yes. Example: 交件 yes, 取件 no, 派件 yes skips the first three branches and
            // returns 不通知取件 from the pick-and-sign test. The result is the enum's integer value as
            // a string.
            if (IsYes(pick) && IsYes(send) && IsYes(sign)) { return ((int)全通知标识.全通知).ToString(); }
            else if (!IsYes(pick) && !IsYes(send) && !IsYes(sign)) { return ((int)全通知标识.全部不通知).ToString(); }
            else if (IsYes(pick) && IsYes(send)) { return ((int)全通知标识.不通知派件).ToString(); }
            else if (IsYes(pick) && IsYes(sign)) { return ((int)全通知标识.不通知取件).ToString(); }
            else if (IsYes(send) && IsYes(sign)) { return ((int)全通知标识.不通知交件).ToString(); }
            else if (IsYes(pick)) { return ((int)全通知标识.只通知交件).ToString(); }
            else if (IsYes(send)) { return ((int)全通知标识.只通知取件).ToString(); }
            else if (IsYes(sign)) { return ((int)全通知标识.只通知派件).ToString(); }
            return null;
        }
    }
}
