/*
 * Exports a DevExpress grid's visible columns to an .xls sheet through NPOI, in display order and
 * with their display texts. It can also size the grid's columns to fit their content. Export binds
 * the given data to the grid for a short time, so the cell texts come from the grid's own
 * formatting, and it restores the earlier source before the file is written. VisibleColumns and
 * Caption are shared by both public methods, so sizing and export use the same columns and
 * headers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.CoreManager;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace C5.ET.Client.ElectronicTicket.Common
{
    /// <summary>
    /// 表格导出：按表格的可见列与显示文本导出到 Excel
    /// </summary>
    public class DxDataExport
    {
        /// <summary>
        /// 列宽适应标题与内容
        /// </summary>
        public static void ExportBestWith(GridView gridView)
        {
            Font font = gridView.GridControl.Font;
            foreach (GridColumn column in VisibleColumns(gridView))
            {
                // Each column starts at the width of its header text and grows to its widest cell
                // text, plus 16 pixels of padding. Every row is measured, so the cost grows with
                // the row count.
                int width = TextRenderer.MeasureText(Caption(column), font).Width;
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    width = Math.Max(width, TextRenderer.MeasureText(gridView.GetRowCellDisplayText(i, column), font).Width);
                }
                column.Width = width + 16;
            }
        }

        /// <summary>
        /// 把数据按表格的列导出到 Excel 文件（文件名为标题加日期）
        /// </summary>
        public static void Export(string title, GridControl gridControl, object dataSource)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Microsoft Excel|*.xls";
                dialog.FileName = title + DateTime.Now.ToString("yyyy-MM-dd") + ".xls";
                dialog.RestoreDirectory = true;
                dialog.Title = "导出到Excel";
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                GridView gridView = (GridView)gridControl.MainView;
                object oldSource = gridControl.DataSource;
                HSSFWorkbook workbook = new HSSFWorkbook();
                try
                {
                    // Swapping the source makes RowCount and the display texts come from
                    // dataSource. The finally block puts the old source back even if building the
                    // sheet throws.
                    gridControl.DataSource = dataSource;
                    ISheet sheet = workbook.CreateSheet(title);
                    GridColumn[] columns = VisibleColumns(gridView);
                    IRow header = sheet.CreateRow(0);
                    for (int c = 0; c < columns.Length; c++)
                    {
                        header.CreateCell(c).SetCellValue(Caption(columns[c]));
                        // The pixel width is converted to Excel units of 1/256 of a character at
                        // about 7 pixels per character, capped at 255 characters. A 140-pixel
                        // column gives (140/7+2)*256 = 5632.
                        sheet.SetColumnWidth(c, Math.Min(255, columns[c].Width / 7 + 2) * 256);
                    }
                    for (int r = 0; r < gridView.RowCount; r++)
                    {
                        // Row 0 holds the headers, so grid row r goes to sheet row r+1. Every cell
                        // is written as text, so numbers and dates export as strings.
                        IRow row = sheet.CreateRow(r + 1);
                        for (int c = 0; c < columns.Length; c++)
                        {
                            row.CreateCell(c).SetCellValue(gridView.GetRowCellDisplayText(r, columns[c]));
                        }
                    }
                }
                finally
                {
                    gridControl.DataSource = oldSource;
                }
                // FileMode.Create overwrites an existing file with the same name.
                using (FileStream stream = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(stream);
                }
                if (CommonUI.ShowMessageBox("您想打开文件吗？", "打开文件", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        System.Diagnostics.Process.Start(dialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        CommonUI.ShowErrorMessageBox(ex.Message);
                    }
                }
            }
        }

        private static GridColumn[] VisibleColumns(GridView gridView)
        {
            return gridView.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToArray();
        }

        private static string Caption(GridColumn column)
        {
            return string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
        }
    }
}
