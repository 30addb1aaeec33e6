/*
 * Writes a template header row into the first sheet of an NPOI HSSF workbook, saves a workbook to
 * an .xls file the user picks, and reads an .xls file the user picks back into a DataTable of
 * strings. Header writing depends on the static indexColumn, which all callers share: each
 * CreateCell call writes at that column of row 0 and then advances it, so a caller resets it to 0
 * and calls CreateCell once per column, left to right. The workbook must already contain a sheet
 * at index 0. Import turns every cell into its displayed text through DataFormatter.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace NORRAREL.Framework.Client.FileHelper
{
    /// <summary>
    /// Excel（.xls）导入导出：模板表头、保存工作簿、读入第一个工作表
    /// </summary>
    public class ExcelImportExportBiz
    {
        /// <summary>
        /// 默认列宽（字符数）
        /// </summary>
        private const int DefaultWidth = 15;

        /// <summary>
        /// 下一个表头单元格的列号：每写一格加一，写表头前由调用方置 0
        /// </summary>
        public static int indexColumn;

        /// <summary>
        /// 在第一个工作表的首行写一个表头单元格
        /// </summary>
        public static void CreateCell(HSSFWorkbook workbook, string text)
        {
            CreateCell(workbook, text, null, null, DefaultWidth);
        }

        /// <summary>
        /// 写一个指定列宽的表头单元格
        /// </summary>
        public static void CreateCell(HSSFWorkbook workbook, string text, int width)
        {
            CreateCell(workbook, text, null, null, width);
        }

        /// <summary>
        /// 写一个指定底色与字色的表头单元格
        /// </summary>
        public static void CreateCell(HSSFWorkbook workbook, string text, short backColor, short fontColor)
        {
            CreateCell(workbook, text, backColor, fontColor, DefaultWidth);
        }

        /// <summary>
        /// 写一个指定底色、字色与列宽的表头单元格
        /// </summary>
        public static void CreateCell(HSSFWorkbook workbook, string text, short backColor, short fontColor, int width)
        {
            CreateCell(workbook, text, (short?)backColor, (short?)fontColor, width);
        }

        /// <summary>
        /// Every public overload ends here; a null colour keeps the default fill or font. Example:
        /// with indexColumn at 0, writing "A" then "B" puts them in columns 0 and 1 and leaves
        /// indexColumn at 2.
        /// </summary>
        private static void CreateCell(HSSFWorkbook workbook, string text, short? backColor, short? fontColor, int width)
        {
            ISheet sheet = workbook.GetSheetAt(0);
            // Reuses row 0 when it exists, so successive calls add cells to the same header row
            // instead of replacing it.
            IRow row = sheet.GetRow(0) ?? sheet.CreateRow(0);
            ICell cell = row.CreateCell(indexColumn);
            ICellStyle style = workbook.CreateCellStyle();
            // 表头与数据单元格都按文本处理
            style.DataFormat = workbook.CreateDataFormat().GetFormat("@");
            if (backColor.HasValue)
            {
                style.FillForegroundColor = backColor.Value;
                style.FillPattern = FillPattern.SolidForeground;
            }
            if (fontColor.HasValue)
            {
                IFont font = workbook.CreateFont();
                font.Color = fontColor.Value;
                style.SetFont(font);
            }
            cell.CellStyle = style;
            cell.SetCellValue(text);
            // The same style becomes the column's default, so cells later typed below the header
            // get the text format and colours too.
            sheet.SetDefaultColumnStyle(indexColumn, style);
            // Column width is in 1/256 of a character, so the default 15 becomes 3840.
            sheet.SetColumnWidth(indexColumn, width * 256);
            indexColumn++;
        }

        /// <summary>
        /// 选择保存位置，保存工作簿
        /// </summary>
        public static void ExportExecl(HSSFWorkbook workbook, string fileName)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Microsoft Excel|*.xls";
                // Adds .xls unless the name already ends with it in any case: "Report" becomes
                // "Report.xls", "a.XLS" stays as it is.
                dialog.FileName = fileName.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) ? fileName : fileName + ".xls";
                dialog.Title = "导出到Excel";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // FileMode.Create replaces any existing file of that name.
                using (FileStream stream = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(stream);
                }
            }
        }

        /// <summary>
        /// 选择 .xls 文件，读入第一个工作表：首行为列名，其余非空行为数据（均为文本）；取消时返回 null
        /// </summary>
        public static DataTable Import()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Microsoft Excel|*.xls";
                dialog.Title = "导入Excel";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                HSSFWorkbook workbook;
                // The whole workbook is loaded into memory, so the file is closed before the sheet
                // is read.
                using (FileStream stream = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read))
                {
                    workbook = new HSSFWorkbook(stream);
                }
                ISheet sheet = workbook.GetSheetAt(0);
                DataTable table = new DataTable(sheet.SheetName);
                IRow header = sheet.GetRow(0);
                if (header == null)
                {
                    return table;
                }
                DataFormatter formatter = new DataFormatter();
                // LastCellNum is one past the last cell index, so this covers every header cell; a
                // blank or repeated name becomes "列" plus its position, e.g. Name, blank, Name
                // gives Name, 列2, 列3.
                for (int c = 0; c < header.LastCellNum; c++)
                {
                    string name = formatter.FormatCellValue(header.GetCell(c)).Trim();
                    table.Columns.Add(table.Columns.Contains(name) || name.Length == 0 ? "列" + (c + 1) : name);
                }
                // LastRowNum is the index of the last row, hence <=; rows that were never created
                // come back null and are skipped.
                for (int r = 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    DataRow dataRow = table.NewRow();
                    bool empty = true;
                    // Only as many cells as there are header columns are read, so values to the
                    // right of the header are dropped, and a row whose cells are all blank after
                    // trimming is not added.
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        string value = formatter.FormatCellValue(row.GetCell(c)).Trim();
                        dataRow[c] = value;
                        empty &= value.Length == 0;
                    }
                    if (!empty)
                    {
                        table.Rows.Add(dataRow);
                    }
                }
                return table;
            }
        }
    }
}
