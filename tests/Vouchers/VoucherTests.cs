/*
 * Drives the voucher screens inside a fresh VoucherClient for each test. Through Screens it clicks
 * their buttons and answers their message boxes and file dialogs, then checks both what the grids
 * show and what the voucher service holds afterwards. Customers and Vouchers query that service
 * directly, so the checks don't depend on the screen under test. The import tests first let the
 * import screen save its own template.xls into Folder, and Template fills copies of that file with
 * rows. Validation results are read from ErrorList and from the message box texts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C5.ET.Client.ElectronicTicket;
using C5.ET.Client.ElectronicTicket.UserControl;
using C5.ET.Service.ElectronicTicket.Contract.Criterion;
using C5.ET.Service.ElectronicTicket.Contract.Model;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.CoreManager;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static C5Client.Tests.Vouchers.Screens;

namespace C5Client.Tests.Vouchers
{
    /// <summary>
    /// The voucher screens (002, 003) against the stand-in voucher service, each test a fresh client (VoucherClient): its
    /// data hold customers C001-C010 of station ST0001 (C008 of ST0002), 781 as the source of all but C009, C007 and C010
    /// already handled, C004's mobile already holding the limit of ten vouchers, and four vouchers taken at a station.
    /// </summary>
    public class VoucherTests
    {
        private static IList<TicketCustomerDetailInfo> Customers(string status)
        {
            // The list is sorted by Id so that assertions can compare ordered id arrays whatever
            // order the service returns.
            return Service.ExportTicketCustomer(new TicketCustomerDetailCriterion { Status = status }).OrderBy(c => c.Id).ToList();
        }

        private static IList<TicketDetailInfo> Vouchers(string customerId)
        {
            return Service.ExporTicketDetailInfos(new TicketDetailCriterion { CustomerId = customerId });
        }

        [Fact]
        public void SendingToTheTickedCustomersGivesEachANewVoucherAndSkipsAPhoneAtTheLimit()
        {
            using (var client = new VoucherClient())
                client.Run(() =>
                {
                    // Open waits until the user control's ticket-source drop-down has a value,
                    // before anything is queried.
                    var form = Open<FrmSendTicket>("ucSendTicket1.lueTicketSource");
                    var uc = Field<UcSendTicket>(form, "ucSendTicket1");
                    // The query is pressed only after the radio group has reached index 1.
                    WaitFor(() => Ui(() => uc.RadioGroup.SelectedIndex == 1));
                    Ui(() => Field<SimpleButton>(uc, "btnQuery").PerformClick());
                    var shown = Ui(() => Enumerable.Range(0, uc.GridView.RowCount).Select(i => ((TicketCustomerDetailInfo)uc.GridView.GetRow(i)).Id).ToList());
                    // The list lacks C007 and C010, already handled, and C009, from another
                    // source; C008 of ST0002 still appears.
                    Assert.Equal(new[] { "C001", "C002", "C003", "C004", "C005", "C006", "C008" }, shown);

                    Ui(() =>
                    {
                        // Rows are ticked by their position in the grid, found from the ids read
                        // above.
                        uc.GridCheckMarksSelection.SelectRow(shown.IndexOf("C001"), true);
                        uc.GridCheckMarksSelection.SelectRow(shown.IndexOf("C004"), true);
                    });
                    // Sending asks for confirmation in a modal box, hence Click; Yes sends to the
                    // two ticked rows.
                    Click(() => Field<SimpleButton>(uc, "btnSendTicket").PerformClick());
                    Assert.Equal("已选中2条数据,是否发送？", Answer(DialogResult.Yes));
                    Assert.Equal("发送成功!", Answer());

                    TicketDetailInfo voucher = Vouchers("C001").Single();
                    Assert.Matches("^[0-9]{8}$", voucher.TicketCode);
                    // C001 gets exactly one voucher: an 8-digit code, amount id 781-10 of source
                    // 781, status 1, created at ST0001.
                    Assert.Equal(new[] { "781-10", "781", "1", "ST0001" }, new[] { voucher.TicketAmountId, voucher.TicketSourceID, voucher.TicketStatus, voucher.TicketCreateStationCode });
                    // C004's phone already held ten, so it still has ten and was skipped.
                    Assert.Equal(10, Vouchers("C004").Count);
                    // C001 joins C007 in status 1, while C004 goes with C010 to status 2.
                    Assert.Equal(new[] { "C001", "C007" }, Customers("1").Select(c => c.Id));
                    Assert.Equal(new[] { "C004", "C010" }, Customers("2").Select(c => c.Id));
                });
        }

        [Fact]
        public void BatchSendingSendsToTheCustomersOfTheQueryAndSkipsAPhoneAtTheLimit()
        {
            using (var client = new VoucherClient())
                client.Run(() =>
                {
                    var form = Open<FrmSendTicket>("ucSendTicket1.lueTicketSource");
                    var uc = Field<UcSendTicket>(form, "ucSendTicket1");
                    // The batch dialog is modal, so it is opened by Click and found among
                    // Application.OpenForms.
                    Click(() => Field<SimpleButton>(uc, "btnBatchSendTicket").PerformClick());
                    FrmBatchSendTicektDialog dialog = null;
                    WaitFor(() => (dialog = Ui(() => Application.OpenForms.OfType<FrmBatchSendTicektDialog>().FirstOrDefault())) != null);
                    // The submit waits until the dialog's amount drop-down has a value.
                    WaitFor(() => Ui(() => Field<LookUpEdit>(dialog, "lueAmount").EditValue != null));
                    // Seven customers wait, the same seven that the send screen's query lists.
                    Assert.Equal("待发送客户共7条", Ui(() => Field<LabelControl>(dialog, "lbTotal").Text));

                    Click(() => Field<SimpleButton>(dialog, "btnSubmit").PerformClick());
                    Assert.Equal("发送成功!", Answer());
                    // The dialog closes itself after its success box.
                    WaitFor(() => Ui(() => dialog.IsDisposed));

                    // All waiting customers but C004 are now in status 1, with C007 there already;
                    // C004 again goes to status 2.
                    Assert.Equal(new[] { "C001", "C002", "C003", "C005", "C006", "C007", "C008" }, Customers("1").Select(c => c.Id));
                    Assert.Equal(new[] { "C004", "C010" }, Customers("2").Select(c => c.Id));
                    var codes = Service.ExporTicketDetailInfos(new TicketDetailCriterion { TicketAmountId = "781-5" }).Select(v => v.TicketCode).ToList();
                    // 6 + 3 distinct codes: one new voucher for each of the six customers sent to
                    // (C004 skipped, C007 already handled), plus three others of that amount.
                    // Distinct makes a repeated code fail the count.
                    Assert.Equal(6 + 3, codes.Distinct().Count());
                });
        }

        [Fact]
        public void TheStationsSendBillPagesItsCustomersAndExportsThemToAFile()
        {
            using (var client = new VoucherClient())
                client.Run(() =>
                {
                    var form = Open<FrmSendTcketBillForStation>("ucSendTicketBillForStation1.lueTicketSource");
                    var uc = Field<UcSendTicketBillForStation>(form, "ucSendTicketBillForStation1");
                    // Page size 4 is set before the query, so the nine customers of ST0001 fill
                    // pages of 4, 4 and 1.
                    Ui(() => uc.PagerControl.PageSize = 4);
                    Ui(() => Field<SimpleButton>(uc, "btnSelect").PerformClick());
                    // Four rows are shown, with nine in total.
                    Assert.Equal(new[] { 4, 9 }, Ui(() => new[] { uc.GridView.RowCount, uc.PagerControl.TotalRecords }));
                    Ui(() => Field<SimpleButton>(uc.PagerControl, "lklNext").PerformClick());
                    // Page two starts with C005, after C001 to C004 on page one.
                    Assert.Equal("C005", Ui(() => ((TicketCustomerDetailInfo)uc.GridView.GetRow(0)).Id));

                    string file = Path.Combine(Folder, "send-bill.xls");
                    // Export opens a save dialog, and after saving the screen asks whether to open
                    // the file; No keeps it closed.
                    Click(() => Field<SimpleButton>(uc, "btnExprot").PerformClick());
                    ChooseFile(file);
                    Assert.Equal("您想打开文件吗？", Answer(DialogResult.No));
                    ISheet sheet = new HSSFWorkbook(File.OpenRead(file)).GetSheetAt(0);
                    // LastRowNum is zero-based, so 9 means a header row plus all nine customers,
                    // not only the page on screen.
                    Assert.Equal(9, sheet.LastRowNum);
                    Assert.Equal("状态", sheet.GetRow(0).GetCell(0).StringCellValue);
                    // The last row is checked in its first two cells: the status text and the
                    // value "268000000001".
                    Assert.Equal(new[] { "未处理", "268000000001" }, new[] { sheet.GetRow(9).GetCell(0).StringCellValue, sheet.GetRow(9).GetCell(1).StringCellValue });
                });
        }

        [Fact]
        public void TheStationsUseBillListsTheVouchersTakenThereAndExportsThem()
        {
            using (var client = new VoucherClient())
                client.Run(() =>
                {
                    var form = Open<FrmUseTicketBillForStation>("ucUseTicektBillForStation1.lueTicketSource");
                    var uc = Field<UcUseTicektBillForStation>(form, "ucUseTicektBillForStation1");
                    Ui(() => Field<SimpleButton>(uc, "btnQuery").PerformClick());
                    // The grid lists the three vouchers taken at this station, highest code first.
                    Assert.Equal(new[] { "60000013", "60000012", "60000011" },
                        Ui(() => Enumerable.Range(0, uc.GridView.RowCount).Select(i => uc.GridView.GetRowCellDisplayText(i, "TicketCode")).ToArray()));
                    Assert.Equal("已揽收", Ui(() => uc.GridView.GetRowCellDisplayText(0, "TicketStatus")));

                    string file = Path.Combine(Folder, "use-bill.xls");
                    Click(() => Field<SimpleButton>(uc, "btnExport").PerformClick());
                    ChooseFile(file);
                    Answer(DialogResult.No);
                    ISheet sheet = new HSSFWorkbook(File.OpenRead(file)).GetSheetAt(0);
                    // Column 10 of rows 1 to 3 holds the same codes in ascending order.
                    Assert.Equal(new[] { "60000011", "60000012", "60000013" }, Enumerable.Range(1, 3).Select(r => sheet.GetRow(r).GetCell(10).StringCellValue));
                });
        }

        [Fact]
        public void ThePlatformPageShowsTheVoucherDetailsWithThePhoneMasked()
        {
            using (var client = new VoucherClient())
                client.Run(() =>
                {
                    var form = Open<FrmTicketUserFlatform>("ucTicketPlatform1.lueTicketSource", "ucTicketPlatform1.lueUserPlatform");
                    var uc = Field<UcTicketPlatform>(form, "ucTicketPlatform1");
                    // Querying by the full number gives that phone's ten vouchers, each shown as
                    // 1390***0010: the first four and last four digits kept, the middle three
                    // starred.
                    Ui(() => Field<TextEdit>(uc, "txtMobilePhone").Text = "13900000010");
                    Ui(() => Field<SimpleButton>(uc, "btnQuery").PerformClick());
                    var phones = Ui(() => Enumerable.Range(0, uc.GridView.RowCount).Select(i => uc.GridView.GetRowCellDisplayText(i, "CustomerMobilePhone")).ToList());
                    Assert.Equal(10, phones.Count);
                    Assert.All(phones, p => Assert.Equal("1390***0010", p));
                    Assert.Equal("刘洋", Ui(() => uc.GridView.GetRowCellDisplayText(0, "CustomerName")));
                });
        }

        /// <summary>The template that the import screen writes, filled in with the rows given (waybill, sender, phone).</summary>
        private static string Template(string name, IEnumerable<string[]> rows)
        {
            // The template.xls that the import screen saved into Folder is the base, so a test
            // must export it before calling this.
            string file = Path.Combine(Folder, name);
            HSSFWorkbook workbook;
            using (var stream = File.OpenRead(Path.Combine(Folder, "template.xls")))
                workbook = new HSSFWorkbook(stream);
            // Data rows start at 1, below the header row, and each string is written as a text
            // cell in consecutive columns.
            int r = 1;
            foreach (string[] row in rows)
            {
                IRow line = workbook.GetSheetAt(0).CreateRow(r++);
                for (int c = 0; c < row.Length; c++)
                    line.CreateCell(c).SetCellValue(row[c]);
            }
            // The template stream is closed before the filled copy is written under the new name.
            using (var stream = File.Create(file))
                workbook.Write(stream);
            return file;
        }

        [Fact]
        public void ImportMarksTheRowsThatFailTheChecksAndSavesTheRestFiftyAtATime()
        {
            using (var client = new VoucherClient())
                client.Run(() =>
                {
                    var form = Open<FrmTicketImport>("ucTicketImportBill1.lueTicketSource");
                    var uc = Field<UcTicketImportBill>(form, "ucTicketImportBill1");
                    Click(() => Field<SimpleButton>(uc, "btnExport").PerformClick());
                    ChooseFile(Path.Combine(Folder, "template.xls"));
                    // Written polls until the screen has saved and closed the template file.
                    WaitFor(() => Written(Path.Combine(Folder, "template.xls")));

                    // Row 1 passes with an empty waybill. Row 2 has a non-numeric waybill, an
                    // empty sender and a five-digit phone. Row 3's sender has eleven characters.
                    // The messages count data rows from 1.
                    string bad = Template("bad.xls", new[]
                    {
                        new[] { "", "张三", "13912345678" },
                        new[] { "ABC", "", "12345" },
                        new[] { "", "一二三四五六七八九十一", "13912345679" }
                    });
                    Click(() => Field<SimpleButton>(uc, "btnImport").PerformClick());
                    ChooseFile(bad);
                    WaitFor(() => Ui(() => Field<GridView>(form, "gridView1").RowCount == 3));
                    // An amount of 60 fails first and alone: the list holds only the over-50
                    // message, and no row errors are listed yet.
                    Ui(() => uc.TxtAmount.Text = "60");
                    Click(() => Field<SimpleButton>(uc, "btnSaveData").PerformClick());
                    Assert.Equal("请修改完成之后在保存-_-", Answer());
                    Assert.Equal(new[] { "金额不能超过50" }, Ui(() => uc.ErrorList.Items.Cast<string>().ToArray()));
                    Ui(() => uc.TxtAmount.Text = "10");
                    Click(() => Field<SimpleButton>(uc, "btnSaveData").PerformClick());
                    // With a valid amount, the box is answered without checking its text, and the
                    // row errors fill the list.
                    Answer();
                    Assert.Equal(new[] { "第2行的1列运单号错误", "第2行的2列不能为空", "第2行的3列的电话号码格式错误", "第3行的2列的寄件人错误，长度不能超过10" },
                        Ui(() => uc.ErrorList.Items.Cast<string>().ToArray()));

                    int before = Service.CustomerDetailCount(new TicketCustomerDetailCriterion());
                    var statuses = new List<string>();
                    // Every TextChanged of SaveStatus is recorded; empty texts are filtered out
                    // below.
                    Ui(() => uc.SaveStatus.TextChanged += (s, e) => statuses.Add(uc.SaveStatus.Text));
                    // 120 rows: each even i gets waybill 26800 plus i in five digits (i = 2 gives
                    // 2680000002), each odd i has none; phones are 1391234 plus i in four digits
                    // (i = 120 gives 13912340120).
                    string good = Template("good.xls", Enumerable.Range(1, 120).Select(i => new[] { i % 2 == 0 ? "26800" + i.ToString("D5") : "", "客户" + i, "1391234" + i.ToString("D4") }));
                    Click(() => Field<SimpleButton>(uc, "btnImport").PerformClick());
                    ChooseFile(good);
                    WaitFor(() => Ui(() => Field<GridView>(form, "gridView1").RowCount == 120));
                    Click(() => Field<SimpleButton>(uc, "btnSaveData").PerformClick());
                    Assert.Equal("保存成功!", Answer());

                    // Saving goes in batches of 50, so 120 rows report 50 done and 70 left, then
                    // 100 and 20, then 120 and 0.
                    Assert.Equal(new[] { "已完成50条，还剩70条", "已完成100条，还剩20条", "已完成120条，还剩0条" }, statuses.Where(s => s.Length > 0));
                    var saved = Service.ExportTicketCustomer(new TicketCustomerDetailCriterion { CustomerName = "客户" });
                    Assert.Equal(before + 120, Service.CustomerDetailCount(new TicketCustomerDetailCriterion()));
                    // Every saved customer has amount 10 from TxtAmount, source 781 and status 0.
                    Assert.All(saved, c => Assert.Equal(new[] { "10", "781", "0" }, new[] { c.Amount.ToString(), c.TicketSourceId, c.Status }));
                });
        }

        [Fact]
        public void ImportRefusesAnAmountWithACommaForItsPoint()
        {
            using (var client = new VoucherClient())
                client.Run(() =>
                {
                    var form = Open<FrmTicketImport>("ucTicketImportBill1.lueTicketSource");
                    var uc = Field<UcTicketImportBill>(form, "ucTicketImportBill1");
                    Click(() => Field<SimpleButton>(uc, "btnExport").PerformClick());
                    ChooseFile(Path.Combine(Folder, "template.xls"));
                    WaitFor(() => Written(Path.Combine(Folder, "template.xls")));
                    int before = Service.CustomerDetailCount(new TicketCustomerDetailCriterion());
                    string file = Template("comma.xls", new[] { new[] { "", "张三", "13912345678" } });
                    Click(() => Field<SimpleButton>(uc, "btnImport").PerformClick());
                    ChooseFile(file);
                    WaitFor(() => Ui(() => Field<GridView>(form, "gridView1").RowCount == 1));

                    // "1,5" is refused with the not-a-number message alone, and the customer count
                    // stays as it was.
                    Ui(() => uc.TxtAmount.Text = "1,5");
                    Click(() => Field<SimpleButton>(uc, "btnSaveData").PerformClick());
                    Assert.Equal("请修改完成之后在保存-_-", Answer());
                    Assert.Equal(new[] { "金额必须为数字类型" }, Ui(() => uc.ErrorList.Items.Cast<string>().ToArray()));
                    Assert.Equal(before, Service.CustomerDetailCount(new TicketCustomerDetailCriterion()));
                });
        }
    }
}
