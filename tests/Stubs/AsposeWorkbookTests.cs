using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Aspose.Cells;
using Xunit;

namespace C5Client.Tests.Stubs
{
    /// <summary>
    /// An .xls written and read back through the Aspose.Cells stand-in (NPOI underneath), the way 008's AsposeUtil
    /// and 018's ExcelHelper export a table with a styled header and a picture and import it again.
    /// </summary>
    public class AsposeWorkbookTests
    {
        [Fact]
        public void XlsKeepsValuesAndPicturesWhenReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), "h3-" + System.Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                var book = new Workbook();
                Style header = book.Styles[book.Styles.Add()];
                header.HorizontalAlignment = TextAlignmentType.Center;
                header.ForegroundColor = Color.FromArgb(153, 204, 0);
                header.Pattern = BackgroundType.Solid;
                header.Font.IsBold = true;
                Worksheet sheet = book.Worksheets[0];
                sheet.Cells[0, 0].PutValue("运单号");
                sheet.Cells[0, 0].Style = header;
                sheet.Cells[0, 1].PutValue("重量");
                sheet.Cells[1, 0].PutValue("YT123");
                sheet.Cells[1, 1].PutValue(2.5m);
                using (var image = new Bitmap(4, 4))
                using (var jpeg = new MemoryStream())
                {
                    image.Save(jpeg, ImageFormat.Jpeg);
                    sheet.Pictures.Add(2, 1, jpeg);
                }
                sheet.AutoFitColumn(0, 0, 150);
                sheet.FreezePanes(1, 0, 1, 2);
                book.Save(path);

                var read = new Workbook();
                read.Open(path);
                Cells cells = read.Worksheets[0].Cells;
                DataTable table = cells.ExportDataTable(0, 0, cells.MaxDataRow + 1, cells.MaxDataColumn + 1);
                Assert.Equal(new object[] { "运单号", "重量" }, table.Rows[0].ItemArray);
                Assert.Equal(new object[] { "YT123", 2.5 }, table.Rows[1].ItemArray);
                Picture picture = read.Worksheets[0].Pictures.Cast<Picture>().Single();
                Assert.Equal(new[] { 2, 1 }, new[] { picture.UpperLeftRow, picture.UpperLeftColumn });
                using (var image = Image.FromStream(new MemoryStream(picture.Data)))
                    Assert.Equal(4, image.Width);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
