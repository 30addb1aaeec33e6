// Stand-in for Aspose.Cells: Aspose.Cells.Workbook, kept in memory and handed to NPOI to be written (.xlsx/.xlsm
// as Office Open XML, any other name as .xls) or read. Reading keeps the values and pictures of every sheet, not the
// formatting of the file; writing puts the values, the styles set here, the pictures, fitted widths and panes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    public class Workbook
    {
        public Workbook()
        {
            Worksheets = new WorksheetCollection();
            Worksheets.Items.Add(new Worksheet("Sheet1"));
            Styles = new StyleCollection();
        }

        public WorksheetCollection Worksheets { get; private set; }

        public StyleCollection Styles { get; private set; }

        public void Open(string fileName)
        {
            IWorkbook book;
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                book = WorkbookFactory.Create(stream);
            Worksheets.Items.Clear();
            for (int s = 0; s < book.NumberOfSheets; s++)
            {
                ISheet sheet = book.GetSheetAt(s);
                var worksheet = new Worksheet(sheet.SheetName);
                Worksheets.Items.Add(worksheet);
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                        continue;
                    foreach (ICell cell in row.Cells)
                    {
                        // Formula cells are read as their cached result, so the formula itself is
                        // lost when the file is opened, whereas Aspose.Cells keeps it in the cell.
                        // Error and blank cells give null here and are not stored.
                        object value = Read(cell, cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType);
                        if (value != null)
                            worksheet.Cells[r, cell.ColumnIndex].PutValue(value);
                    }
                }
                IEnumerable<IPicture> pictures = sheet.DrawingPatriarch is HSSFPatriarch hssf ? hssf.Children.OfType<IPicture>()
                    : sheet.DrawingPatriarch is XSSFDrawing xssf ? xssf.GetShapes().OfType<IPicture>() : Enumerable.Empty<IPicture>();
                foreach (IPicture picture in pictures)
                {
                    IClientAnchor anchor = picture.ClientAnchor;
                    worksheet.Pictures.Add(anchor.Row1, anchor.Col1, new MemoryStream(picture.PictureData.Data));
                }
            }
        }

        public void Save(string fileName)
        {
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            // Any extension other than .xlsx or .xlsm is written as binary .xls, so a .csv name
            // still gets an .xls file, whereas Aspose.Cells picks the save format from the
            // extension.
            IWorkbook book = extension == ".xlsx" || extension == ".xlsm" ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            var cellStyles = new Dictionary<Style, ICellStyle>();
            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
            foreach (Worksheet worksheet in Worksheets.Items)
            {
                ISheet sheet = book.CreateSheet(worksheet.Name);
                foreach (KeyValuePair<long, Cell> item in worksheet.Cells.Items.OrderBy(i => i.Key))
                {
                    IRow row = sheet.GetRow(Cells.Row(item.Key)) ?? sheet.CreateRow(Cells.Row(item.Key));
                    ICell cell = row.CreateCell(Cells.Column(item.Key));
                    object value = item.Value.Value;
                    if (value is double)
                        cell.SetCellValue((double)value);
                    else if (value is bool)
                        cell.SetCellValue((bool)value);
                    else if (value is DateTime)
                    {
                        cell.SetCellValue((DateTime)value);
                        cell.CellStyle = dateStyle;
                    }
                    else if (value != null)
                        cell.SetCellValue((string)value);
                    if (item.Value.Style != null)
                        cell.CellStyle = CellStyle(book, item.Value.Style, cellStyles);
                }
                foreach (KeyValuePair<int, int> width in worksheet.ColumnWidths)
                    sheet.SetColumnWidth(width.Key, width.Value);
                if (worksheet.FreezeAt != null)
                    sheet.CreateFreezePane(worksheet.FreezeAt.Item2, worksheet.FreezeAt.Item1);
                if (worksheet.Pictures.Count > 0)
                {
                    IDrawing drawing = sheet.CreateDrawingPatriarch();
                    foreach (Picture picture in worksheet.Pictures.Items)
                    {
                        // Data not starting with the PNG signature is registered as JPEG, whatever
                        // its real format.
                        bool png = picture.Data.Length > 3 && picture.Data[0] == 0x89 && picture.Data[1] == (byte)'P';
                        int index = book.AddPicture(picture.Data, png ? PictureType.PNG : PictureType.JPEG);
                        IClientAnchor anchor = book.GetCreationHelper().CreateClientAnchor();
                        anchor.Row1 = picture.UpperLeftRow;
                        anchor.Col1 = picture.UpperLeftColumn;
                        // The anchor spans exactly one cell, so the image is stretched to that
                        // cell, while Aspose.Cells adds a picture at its own size.
                        anchor.Row2 = picture.UpperLeftRow + 1;
                        anchor.Col2 = picture.UpperLeftColumn + 1;
                        drawing.CreatePicture(anchor, index);
                    }
                }
            }
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                book.Write(stream);
        }

        private static object Read(ICell cell, CellType type)
        {
            switch (type)
            {
                case CellType.Numeric:
                    return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        private static ICellStyle CellStyle(IWorkbook book, Style style, Dictionary<Style, ICellStyle> made)
        {
            ICellStyle cellStyle;
            if (made.TryGetValue(style, out cellStyle))
                return cellStyle;
            made[style] = cellStyle = book.CreateCellStyle();
            if (style.HorizontalAlignment == TextAlignmentType.Center)
                cellStyle.Alignment = HorizontalAlignment.Center;
            if (style.Pattern == BackgroundType.Solid)
            {
                cellStyle.FillPattern = FillPattern.SolidForeground;
                if (cellStyle is XSSFCellStyle xssfStyle)
                    xssfStyle.SetFillForegroundColor(new XSSFColor(new[] { style.ForegroundColor.R, style.ForegroundColor.G, style.ForegroundColor.B }));
                else
                    cellStyle.FillForegroundColor = ((HSSFWorkbook)book).GetCustomPalette().FindSimilarColor(style.ForegroundColor.R, style.ForegroundColor.G, style.ForegroundColor.B).Indexed;
            }
            if (style.Font.IsBold)
            {
                IFont font = book.CreateFont();
                font.IsBold = true;
                cellStyle.SetFont(font);
            }
            return cellStyle;
        }
    }
}
