/*
 * Drives the waybill input form as a user would, inside the client domain that BillClient or
 * ClientSession sets up. It sets the text of the form's controls, calls their private event
 * handlers by reflection through Fire, and closes or answers the message boxes they raise. It then
 * reads back control text, grid rows and the server's bill_waybills.json. KeyBill builds a whole
 * new bill out of these helpers, and the import tests write their sheet with WriteSheet before
 * firing the import. Asserts inside Run execute in the client's domain, while the checks on the
 * server's file run after Run returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C5.Exp.Client.BillInput;
using C5.Exp.Client.BillInput.UserControl;
using C5.Mdm.Client.Service;
using C5.Mdm.Service.Contract;
using C5Client.Tests.Shell;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static C5Client.Tests.Vouchers.Screens;

namespace C5Client.Tests.BillInput
{
    /// <summary>
    /// The waybill input screen (004) against the stand-in waybill, order and material services, each test a fresh
    /// client (BillClient) of user 1001 at station ST0001: its data issue the numbers 1000000000-1000009999 to ST0001
    /// (active), keep waybill 1000000001 of ST0001 taken on 2024-03-01, and the international order CN20000001.
    /// </summary>
    public class BillInputTests
    {
        /// <summary>
        /// Opens the screen as the main window does; a message box that its start-up shows (a master-data list that
        /// did not load) is answered, as a user answers it, until the screen is up.
        /// </summary>
        private static FrmInputBill OpenForm()
        {
            // Assigned inside the lambda handed to Click, so it can still be null when Click
            // returns; the wait below checks it for that reason.
            FrmInputBill form = null;
            Click(() =>
            {
                form = new FrmInputBill();
                form.Show();
            });
            // Closes at most one box per call, found by a type name containing MessageBox, and
            // says whether it found one; the callers loop on it because a start-up can raise
            // several boxes one after another.
            Func<bool> closeBoxes = () => Ui(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                box?.Close();
                return box != null;
            });
            // closeBoxes is tried first, so a pass that closes a box counts as not ready, and the
            // wait ends only on a pass with no box open and the form visible; the loop after it
            // then closes any box raised just after that pass.
            WaitFor(() => !closeBoxes() && form != null && Ui(() => form.Visible));
            while (closeBoxes())
            {
            }
            return form;
        }

        /// <summary>Clicks a tab of the screen (its control starts when first shown) and gives the tab's control.</summary>
        private static T Tab<T>(FrmInputBill form, string page, string control) where T : Control
        {
            // Boxes are closed only after the selection, because the tab's control raises them
            // while starting; the loop stops on the first pass that finds no box open.
            Ui(() => Field<XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Field<XtraTabPage>(form, page));
            while (Ui(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                box?.Close();
                return box != null;
            }))
            {
            }
            return Field<T>(form, control);
        }

        /// <summary>Runs a handler of the form or control as its event does, on the UI thread without waiting.</summary>
        private static void Fire(object owner, string handler, params object[] args)
        {
            // Picks the first method of that name whose parameter count fits. With no args it
            // wants an event handler's (sender, e) pair, e.g. "btnSave_Click" finds
            // btnSave_Click(object, EventArgs). With one arg, such as a DataRowView for an
            // ItemSelected handler, it wants a one-parameter method. First throws when nothing
            // matches, before anything is run.
            MethodInfo method = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == handler && m.GetParameters().Length == (args.Length == 0 ? 2 : args.Length));
            Click(() =>
            {
                try
                {
                    // With no args the handler gets a null sender and EventArgs.Empty; otherwise
                    // the given args are passed as they are.
                    method.Invoke(owner, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
                }
                catch (TargetInvocationException ex)
                {
                    // what the client's own thread would not survive: reported here, and the test fails on what it then sees
                    Console.Error.WriteLine(handler + ": " + ex.InnerException);
                }
            });
        }

        private static void Type(object owner, string box, string text)
        {
            // Sets Text directly, so no key or Leave event runs; where the form reacts on leaving
            // a box, the tests fire that Leave handler themselves, as KeyBill does after
            // txtWaybillNo.
            Ui(() => Field<Control>(owner, box).Text = text);
        }

        private static string Text(object owner, string box)
        {
            return Ui(() => Field<Control>(owner, box).Text);
        }

        /// <summary>Waits a few seconds for the box to show the text; then fails showing what it holds.</summary>
        private static void Shows(object owner, string box, string text)
        {
            try
            {
                // The second argument bounds the wait; a timeout is caught so that the failure
                // becomes an Assert.Equal showing the expected and the actual text instead of a
                // bare timeout.
                WaitFor(() => Text(owner, box) == text, 10);
            }
            catch (TimeoutException)
            {
                // Text is read again here, so a box that reaches the text just after the timeout
                // still passes.
                Assert.Equal(text, Text(owner, box));
            }
        }

        /// <summary>A city picked from a city box's list, as its ItemSelected hands it on.</summary>
        /// <summary>Writes the import sheet 运单 (head row, then the rows) to bills.xls in the test folder.</summary>
        private static string WriteSheet(string[] head, string[][] rows)
        {
            // The file name is fixed, so a second call in the same test overwrites the earlier
            // sheet.
            string file = Path.Combine(Folder, "bills.xls");
            var book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("运单");
            // r runs up to rows.Length inclusive because sheet row 0 is the head: three data rows
            // give sheet rows 0 to 3, with rows[r - 1] for each r from 1.
            for (int r = 0; r <= rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                string[] values = r == 0 ? head : rows[r - 1];
                // Every cell is written as a string cell, numbers and dates included; a short row
                // creates only as many cells as it has values.
                for (int c = 0; c < values.Length; c++)
                    row.CreateCell(c).SetCellValue(values[c]);
            }
            // File.Create truncates an existing file, and disposing the stream after Write leaves
            // the file closed before the import reads it.
            using (var stream = File.Create(file))
                book.Write(stream);
            return file;
        }

        private static DataRowView City(string code)
        {
            // RowFilter matches the Code column exactly, and [0] takes the first matching row
            // view; indexing throws when no city has that code.
            return new DataView(DistrictService.FindCity()) { RowFilter = "Code='" + code + "'" }[0];
        }

        /// <summary>Keys a new bill up to saving: sender and receiver in Hangzhou (the address finds the destination station),
        /// two books, 10x20x30, fees 12 and 3.</summary>
        private static void KeyBill(FrmInputBill form, string number)
        {
            // Each step below sets a box and, where the form reacts on leaving it, fires that
            // handler in the same order a user's tabbing would.
            Type(form, "txtWaybillNo", number);
            Fire(form, "txtWaybillNo_Leave");
            // For a number the server does not keep, leaving the box raises a box saying that the
            // bill is new; it is answered with OK and its text is checked.
            Assert.Equal("运单不存在，请录入新运单", Answer(DialogResult.OK, 10));
            Type(form, "atxtTakeUserCode", "1001");
            Type(form, "atxtTakeUserName", "网点操作员");
            Type(form, "atxtSendPhone", "13900000009");
            Type(form, "atxtSendName", "张三");
            // The city goes in as the DataRowView the city list gives, so Fire matches the
            // one-parameter ItemSelected handler.
            Fire(form, "atxtSendCity_ItemSelected", City("330100"));
            Type(form, "atxtSendAddress", "滨江区江南大道9号");
            Type(form, "atxtReceiveName", "李四");
            Type(form, "atxtReceivePhone", "13900000010");
            Fire(form, "atxtReceiveCity_ItemSelected", City("330100"));
            Type(form, "atxtReceiveAddress", "西湖区文三路8号");
            // Leaving the receiver's address is what looks up the destination station; callers
            // wait for atxtDesOrg with Shows rather than reading it at once.
            Fire(form, "atxtReceiveAddress_Leave");
            Type(form, "txtContentOne", "书");
            Type(form, "txtCountOne", "2");
            Type(form, "txtLong", "10");
            Type(form, "txtWidth", "20");
            Type(form, "txtHeight", "30");
            // Leaving the length box computes the volume from the three sizes: 10 x 20 x 30 =
            // 6000, read back as 6000.00.
            Fire(form, "txtLong_Leave");
            Type(form, "txtTransportAmt", "12");
            Type(form, "txtServiceAmt", "3");
            // Leaving the transport fee totals the fees: 12 + 3 = 15, read back as 15.00 in
            // txtTotalAmt.
            Fire(form, "txtTransportAmt_Leave");
        }

        [Fact]
        public void FrmInputBillOpensFromTheMainWindowsMenuByItsRouteWithItsTabs()
        {
            // Uses ClientSession, which has the main window and its sign-in, instead of
            // BillClient, so the form is reached from the menu rather than constructed.
            using (var session = new ClientSession())
                session.Run(() =>
                {
                    Client.SignInBySms();
                    // a box that sign-in or the screen's start-up shows is answered, as a user does
                    Client.WaitFor(() =>
                    {
                        if (Client.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("MessageBox"))))
                            Client.Answer();
                        return Client.Main != null && Client.Main.IsHandleCreated && Client.Ui(() => Client.Main.Visible);
                    });
                    // navigation is dynamic, so openMenu is bound at run time to whatever the page
                    // object exposes.
                    dynamic navigation = Client.PageObject(Client.Main, "webBrowser");
                    // the page's script calls openMenu from the browser's thread, and it returns when the screen is up
                    var opening = new System.Threading.Thread(() => navigation.openMenu("C11")) { IsBackground = true };
                    opening.Start();
                    // Boxes are answered while the thread runs, because openMenu returns only once
                    // the screen is up; the wait ends when the thread has ended.
                    Client.WaitFor(() =>
                    {
                        if (Client.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("MessageBox"))))
                            Client.Answer();
                        return !opening.IsAlive;
                    });
                    // Single throws unless the menu opened exactly one FrmInputBill among the MDI
                    // children, so this line also checks that C11 opened the screen once.
                    var tabs = Client.Ui(() => Client.Field<XtraTabControl>(Client.Main.MdiChildren.OfType<FrmInputBill>().Single(), "xtraTabControl1"));
                    Assert.Equal(new[] { "散件单录入", "散单批量导入", "选取运单录入", "国际单录入" },
                        Client.Ui(() => tabs.TabPages.Cast<XtraTabPage>().Select(p => p.Text).ToArray()));
                });
        }

        [Fact]
        public void ANewBillIsKeyedComputedSavedAndFoundAgainByItsNumber()
        {
            using (var client = new BillClient())
            {
                client.Run(() =>
                {
                    var form = OpenForm();
                    // 1000000500 lies in the range 1000000000-1000009999 issued to ST0001, so the
                    // number is accepted as a new bill.
                    KeyBill(form, "1000000500");
                    Shows(form, "atxtDesOrg", "西湖网点");
                    Assert.Equal("6000.00", Text(form, "txtVolume"));
                    Assert.Equal("15.00", Text(form, "txtTotalAmt"));
                    Fire(form, "btnSave_Click");
                    // Waits for the success text, which names the number; the save counts one bill
                    // and empties the number box for the next bill.
                    Shows(form, "lblSuccessMsg", "1000000500运单保存成功");
                    Assert.Equal("1", Text(form, "lblTotalCount"));
                    Assert.Equal("", Text(form, "txtWaybillNo"));

                    // Keying the saved number again and leaving the box loads the bill back, so
                    // the fields checked below come from what was stored.
                    Type(form, "txtWaybillNo", "1000000500");
                    Fire(form, "txtWaybillNo_Leave");
                    Shows(form, "atxtReceiveName", "李四");
                    Assert.Equal(new[] { "张三", "西湖区文三路8号", "书", "2" },
                        new[] { Text(form, "atxtSendName"), Text(form, "atxtReceiveAddress"), Text(form, "txtContentOne"), Text(form, "txtCountOne") });
                });
                // Read after Run returns, from the server's own copy; the number is matched with
                // its quotes as a JSON string.
                Assert.Contains("\"1000000500\"", client.ServerFile("bill_waybills.json"));
            }
        }

        [Fact]
        public void ABillThatFailsACheckIsRefusedWithTheFormsMessageAndNotSaved()
        {
            using (var client = new BillClient())
            {
                client.Run(() =>
                {
                    var form = OpenForm();
                    // a declared value is taken only on a number picked up at the station: 1000000100 of the pickups
                    KeyBill(form, "1000000100");
                    Shows(form, "atxtDesOrg", "西湖网点");
                    // One rule is broken at a time: the receiver's name is cleared and then
                    // restored before the next case, so each save fails on exactly one check.
                    Type(form, "atxtReceiveName", "");
                    Fire(form, "btnSave_Click");
                    Assert.Equal(MessageData.ReceiveName_Null, Answer(DialogResult.OK, 10));

                    Type(form, "atxtReceiveName", "李四");
                    // Ticking chkSupportAmt takes the declared value; 50000 is refused with
                    // SupportAmt_Too_High.
                    Ui(() => Field<CheckEdit>(form, "chkSupportAmt").Checked = true);
                    Type(form, "txtSupportAmt", "50000");
                    Fire(form, "btnSave_Click");
                    Assert.Equal(MessageData.SupportAmt_Too_High, Answer(DialogResult.OK, 10));

                    Type(form, "txtSupportAmt", "");
                    // The declared value is emptied first so that only the number fails: 123 lies
                    // outside the issued range and gives Error_Bill.
                    Type(form, "txtWaybillNo", "123");
                    Fire(form, "btnSave_Click");
                    Assert.Equal(MessageData.Error_Bill, Answer(DialogResult.OK, 10));
                    // None of the three refused saves is counted.
                    Assert.Equal("0", Text(form, "lblTotalCount"));
                });
                // Matched without quotes, so the number must not appear in the file at all.
                Assert.DoesNotContain("1000000100", client.ServerFile("bill_waybills.json"));
            }
        }

        [Fact]
        public void ResetClearsTheFormButKeepsALockedSender()
        {
            using (var client = new BillClient())
                client.Run(() =>
                {
                    var form = OpenForm();
                    KeyBill(form, "1000000700");
                    // The lock is set after keying, so the reset must keep the sender's name while
                    // it clears the number, receiver, goods, volume and fees.
                    Ui(() => Field<CheckEdit>(form, "chkLockSend").Checked = true);
                    Fire(form, "btnReset_Click");
                    Shows(form, "txtWaybillNo", "");
                    Assert.Equal(new[] { "", "", "", "", "张三" },
                        new[] { Text(form, "atxtReceiveName"), Text(form, "txtContentOne"), Text(form, "txtVolume"), Text(form, "txtTransportAmt"), Text(form, "atxtSendName") });
                });
        }

        [Fact]
        public void TheDomesticAndInternationalTemplatesAreWritten()
        {
            using (var client = new BillClient())
                client.Run(() =>
                {
                    // xtraTabPage5 holds the import control; selecting it starts the control
                    // before it is returned.
                    var import = Tab<UcBillImport>(OpenForm(), "xtraTabPage5", "ucBillImport1");
                    string domestic = Path.Combine(Folder, "domestic.xls"), international = Path.Combine(Folder, "international.xls");
                    // Each export handler is followed by ChooseFile with its target path; the two
                    // files are written on their own, and the wait below covers both.
                    Fire(import, "btn_exportExecl_Click");
                    ChooseFile(domestic);
                    Fire(import, "btnForeignExport_Click");
                    ChooseFile(international);
                    // The workbooks are opened only once both files are written, since an export
                    // can finish after its handler returns.
                    WaitFor(() => Written(domestic) && Written(international));
                    ISheet sheet = new HSSFWorkbook(File.OpenRead(domestic)).GetSheet("模板类型明细");
                    // Checks the first three headers and the last one of the domestic template's
                    // detail sheet, not every column.
                    Assert.Equal(new[] { "行号", "客户订单号(*)", "寄件省(*)" }, sheet.GetRow(0).Cells.Take(3).Select(c => c.StringCellValue));
                    Assert.Equal("运单号", sheet.GetRow(0).Cells.Last().StringCellValue);
                    var foreign = new HSSFWorkbook(File.OpenRead(international));
                    Assert.Equal("*运单编号", foreign.GetSheet("行列运单明细").GetRow(0).GetCell(0).StringCellValue);
                    Assert.StartsWith("行列说明", foreign.GetSheet("说明").GetRow(0).GetCell(0).StringCellValue);
                });
        }

        [Fact]
        public void AnImportedSheetMarksItsBadRowsJumpsToOneAndSavesTheGoodOnes()
        {
            using (var client = new BillClient())
            {
                client.Run(() =>
                {
                    // Seventeen columns, TakeTime last. Only the first row fills it; the other
                    // rows have sixteen values, so their TakeTime cell is never created.
                    string[] head = { "WaybillNo", "TakeUser", "SendName", "SendMobilePhone", "SendCustomerAddress", "ReceiveName", "ReceiveMobilePhone",
                        "ReceiveProvince", "ReceiveCity", "ReceiveCustomerAddress", "GoodsName1", "GoodsCount1", "ExpressContent", "Weight", "EffectiveType", "DesOrgCode", "TakeTime" };
                    string[][] rows =
                    {
                        new[] { "1000000801", "1001", "张三", "13900000009", "滨江区江南大道9号", "李四", "13900000010", "浙江省", "杭州市", "西湖区文三路8号", "书", "2", "800010", "", "1", "ST0002", "2024-03-05" },
                        new[] { "1000000802", "1001", "张三", "13900000009", "滨江区江南大道9号", "李四", "13900000010", "浙江省", "杭州市", "西湖区文三路8号", "中国古典四大名著精装珍藏版全套共二十一本书", "2", "800010", "", "1", "ST0002" },
                        new[] { "123", "1001", "张三", "13900000009", "滨江区江南大道9号", "李四", "13900000010", "浙江省", "杭州市", "西湖区文三路8号", "书", "1", "800010", "", "1", "ST0002" },
                    };
                    string file = WriteSheet(head, rows);

                    var import = Tab<UcBillImport>(OpenForm(), "xtraTabPage5", "ucBillImport1");
                    Fire(import, "btn_ImportExecl_Click");
                    ChooseFile(file);
                    var grid = Field<GridView>(import, "gridView1");
                    // RowCount 3 means all three data rows were loaded; the head row is not one of
                    // them.
                    WaitFor(() => Ui(() => grid.RowCount) == 3);
                    Fire(import, "btn_Save_Click");
                    // The save answers with a summary box; of three rows only the first is saved.
                    string summary = Answer(DialogResult.OK, 10);
                    var errors = Field<ListBoxControl>(import, "lbl_ErrorList");
                    string[] listed = Ui(() => errors.Items.Cast<object>().Select(i => i.ToString()).ToArray());
                    // Assert.True with the listed errors joined into the message, so a wrong
                    // summary shows why each row failed.
                    Assert.True(summary == "导入完成，成功1条，失败2条。", summary + " | " + string.Join(" | ", listed));
                    // The error list numbers rows from 0: the sheet's second data row (too-long
                    // goods) is 第【1】 and the third (number 123) is 第【2】.
                    Assert.Contains("第【1】条记录" + MessageData.Goods_Content_TooLong, listed);
                    Assert.Contains("第【2】条记录" + MessageData.Error_Bill, listed);
                    // The saved row leaves the grid and the two failed rows stay.
                    Assert.Equal(2, Ui(() => grid.RowCount));
                    // Picks the list entry for the row with number 123. Double-clicking it focuses
                    // that row, which is now grid handle 1 because the saved row has gone.
                    Ui(() => errors.SelectedIndex = Array.IndexOf(listed, "第【2】条记录" + MessageData.Error_Bill));
                    Fire(import, "lbl_ErrorList_DoubleClick");
                    WaitFor(() => Ui(() => grid.FocusedRowHandle) == 1);
                });
                Assert.Contains("\"1000000801\"", client.ServerFile("bill_waybills.json"));
                Assert.DoesNotContain("1000000802", client.ServerFile("bill_waybills.json"));
                // the pickup date of the sheet, at the time of the save
                Assert.Matches(@"""SendTime"": ""2024-03-05 \d\d:\d\d:\d\d""", client.ServerFile("bill_waybills.json"));
            }
        }

        [Fact]
        public void RowsFixedInTheGridAfterASaveAreAllSavedByTheNextSave()
        {
            using (var client = new BillClient())
            {
                client.Run(() =>
                {
                    string[] head = { "WaybillNo", "TakeUser", "SendName", "SendMobilePhone", "SendCustomerAddress", "ReceiveName", "ReceiveMobilePhone",
                        "ReceiveProvince", "ReceiveCity", "ReceiveCustomerAddress", "GoodsName1", "GoodsCount1", "ExpressContent", "Weight", "EffectiveType", "DesOrgCode" };
                    string tooLong = "中国古典四大名著精装珍藏版全套共二十一本书";
                    string[][] rows =
                    {
                        new[] { "1000000811", "1001", "张三", "13900000009", "滨江区江南大道9号", "李四", "13900000010", "浙江省", "杭州市", "西湖区文三路8号", "书", "2", "800010", "", "1", "ST0002" },
                        new[] { "1000000812", "1001", "张三", "13900000009", "滨江区江南大道9号", "李四", "13900000010", "浙江省", "杭州市", "西湖区文三路8号", tooLong, "2", "800010", "", "1", "ST0002" },
                        new[] { "1000000813", "1001", "张三", "13900000009", "滨江区江南大道9号", "李四", "13900000010", "浙江省", "杭州市", "西湖区文三路8号", tooLong, "1", "800010", "", "1", "ST0002" },
                    };
                    string file = WriteSheet(head, rows);

                    var import = Tab<UcBillImport>(OpenForm(), "xtraTabPage5", "ucBillImport1");
                    Fire(import, "btn_ImportExecl_Click");
                    ChooseFile(file);
                    var grid = Field<GridView>(import, "gridView1");
                    WaitFor(() => Ui(() => grid.RowCount) == 3);
                    Fire(import, "btn_Save_Click");
                    Assert.Equal("导入完成，成功1条，失败2条。", Answer(DialogResult.OK, 10));
                    // The grid keeps the two rows with the too-long goods.
                    Assert.Equal(2, Ui(() => grid.RowCount));

                    // the user shortens the goods of both listed rows in the grid and saves again
                    Ui(() =>
                    {
                        // Rows 0 and 1 are the two failed rows left after the first save; their
                        // goods are changed in the grid's DataRowView, not in the sheet.
                        for (int r = 0; r < 2; r++)
                            ((DataRowView)grid.GetRow(r))["GoodsName1"] = "书";
                    });
                    Fire(import, "btn_Save_Click");
                    // Both fixed rows now pass, so the second save counts 2 and 0 and the grid
                    // ends empty.
                    Assert.Equal("导入完成，成功2条，失败0条。", Answer(DialogResult.OK, 10));
                    Assert.Equal(0, Ui(() => grid.RowCount));
                });
                Assert.Contains("\"1000000812\"", client.ServerFile("bill_waybills.json"));
                Assert.Contains("\"1000000813\"", client.ServerFile("bill_waybills.json"));
            }
        }

        [Fact]
        public void BillsAreQueriedByStationAndDateOnePageAtATime()
        {
            using (var client = new BillClient())
            {
                // The JSON is extended as text. TrimEnd() drops trailing whitespace and
                // TrimEnd(']') the closing bracket, then 20 bills of ST0001 and one of ST0011 are
                // appended and the bracket is put back. n.ToString("00") gives 1000000201 to
                // 1000000220, and the hour is "1" plus n % 10, e.g. n = 7 gives 17:00 and n = 10
                // gives 10:00.
                client.WriteServerFile("bill_waybills.json", client.ServerFile("bill_waybills.json").TrimEnd().TrimEnd(']') + string.Concat(
                    Enumerable.Range(1, 20).Select(n => ",{\"WaybillNo\":\"10000002" + n.ToString("00") + "\",\"SourceOrgCode\":\"ST0001\",\"SendTime\":\"2024-03-01 1" + (n % 10) + ":00:00\"}"))
                    + ",{\"WaybillNo\":\"1000000300\",\"SourceOrgCode\":\"ST0011\",\"SendTime\":\"2024-03-01 09:00:00\"}]");
                client.Run(() =>
                {
                    var query = Tab<UcSelectServiceBill>(OpenForm(), "xtraTabPage2", "ucSelectServiceBill1");
                    Ui(() =>
                    {
                        // Index 1 queries entered bills; index 0, used below, queries pickups not
                        // yet entered.
                        Field<RadioGroup>(query, "rgInputType").SelectedIndex = 1;
                        Field<CheckEdit>(query, "chkIsPayment").Checked = true;
                        Field<DateEdit>(query, "detBeginTime").EditValue = new DateTime(2024, 3, 1);
                        Field<DateEdit>(query, "detEndTime").EditValue = new DateTime(2024, 3, 1, 23, 59, 0);
                    });
                    Fire(query, "btnSelectBill_Click");
                    var grid = Field<GridView>(query, "gridView1");
                    // With the kept 1000000001 there are 21 entered bills of ST0001 that day; a
                    // page shows 15, and 1000000001 comes first.
                    WaitFor(() => Ui(() => grid.RowCount) == 15);
                    Assert.Equal("1000000001", Ui(() => ((WaybillInputInfo)grid.GetRow(0)).WaybillNo));
                    // the receiver's city column shows the city's name
                    Assert.Equal("南京市", Ui(() => grid.GetRowCellDisplayText(0, Field<DevExpress.XtraGrid.Columns.GridColumn>(query, "gcReceiverCity"))));

                    // 删除 of the focused row, answered Yes: the row goes
                    Fire(query, "btnDelete_Click");
                    Assert.Equal("确定删除运单编码为:【1000000001】的记录吗?", Answer(DialogResult.Yes, 10));
                    Assert.Equal("删除成功！", Answer(DialogResult.OK, 10));
                    // The deleted bill leaves 14 on the page and 20 in all, so the next page holds
                    // the last 5.
                    Assert.Equal(14, Ui(() => grid.RowCount));
                    // the next page: the last 5 of the 20 bills left
                    Assert.True(Ui(() => Field<Control>(query, "pagerControl1.lklNext").Enabled));
                    Fire(Field<Control>(query, "pagerControl1"), "sbtnNextPage_Click");
                    WaitFor(() => Ui(() => grid.RowCount) == 5);
                    // a pickup not yet entered: the stand-in keeps no such waybill and refuses
                    Ui(() => Field<RadioGroup>(query, "rgInputType").SelectedIndex = 0);
                    Fire(query, "btnSelectBill_Click");
                    // That day's only pickup not yet entered is 1000000100, which the server does
                    // not keep as a waybill.
                    WaitFor(() => Ui(() => grid.RowCount) == 1);
                    Fire(query, "btnDelete_Click");
                    // The first box asks for confirmation; the second reports the server's
                    // refusal.
                    Answer(DialogResult.Yes, 10);
                    Assert.Equal("删除运单【1000000100】失败：运单不存在", Answer(DialogResult.OK, 10));
                    // the bills of a station under the user's, picked from the list
                    Fire(query, "atxtStationCode_ItemSelected", Ui(() => new DataView(OrgDataService.FindDownOrg()) { RowFilter = "code='ST0011'" }[0]));
                    Ui(() => Field<RadioGroup>(query, "rgInputType").SelectedIndex = 1);
                    Fire(query, "btnSelectBill_Click");
                    // The count and the number are checked in one wait, so the earlier one-row
                    // pickup result cannot pass for the new query.
                    WaitFor(() => Ui(() => grid.RowCount == 1 && ((WaybillInputInfo)grid.GetRow(0)).WaybillNo == "1000000300"), 10);
                });
                // The bill deleted through the query tab is gone from the server's file.
                Assert.DoesNotContain("\"1000000001\"", client.ServerFile("bill_waybills.json"));
            }
        }

        [Fact]
        public void PickupsAreQueriedByTheSalespersonPickedFromTheList()
        {
            using (var client = new BillClient())
                client.Run(() =>
                {
                    var query = Tab<UcSelectServiceBill>(OpenForm(), "xtraTabPage2", "ucSelectServiceBill1");
                    // The salesperson goes in as the DataRowView that the user list gives,
                    // filtered to code 1001.
                    Fire(query, "atxtSelectTakeUserCode_ItemSelected", Ui(() => new DataView(UserDataService.FindUser()) { RowFilter = "code='1001'" }[0]));
                    Ui(() =>
                    {
                        Field<DateEdit>(query, "detBeginTime").EditValue = new DateTime(2024, 3, 1);
                        Field<DateEdit>(query, "detEndTime").EditValue = new DateTime(2024, 3, 1, 23, 59, 0);
                    });
                    Fire(query, "btnSelectBill_Click");
                    // the pickups not yet entered of 1001 at ST0001 on that day: 1000000100
                    var grid = Field<GridView>(query, "gridView1");
                    // The query is left on its first option (rgInputType is not set here), so
                    // pickups are listed.
                    WaitFor(() => Ui(() => grid.RowCount) == 1, 10);
                    Assert.Equal("1000000100", Ui(() => ((WaybillInputInfo)grid.GetRow(0)).WaybillNo));
                });
        }

        [Fact]
        public void AnEnteredBillChosenOnTheQueryTabIsChangedAndSaved()
        {
            using (var client = new BillClient())
            {
                client.Run(() =>
                {
                    var form = OpenForm();
                    var query = Tab<UcSelectServiceBill>(form, "xtraTabPage2", "ucSelectServiceBill1");
                    Type(query, "txtSelectWaybillNo", "1000000001");
                    Fire(query, "btnSelectBill_Click");
                    // The number alone finds the one kept bill; its row is focused for the update
                    // button.
                    WaitFor(() => Ui(() => Field<GridView>(query, "gridView1").RowCount) == 1);
                    // btnUpdate_Click carries the focused bill to the input form, which then shows
                    // the stored receiver.
                    Fire(query, "btnUpdate_Click");
                    Shows(form, "atxtReceiveName", "陈女士");
                    Assert.Equal("13900000004", Text(form, "atxtReceivePhone"));
                    Type(form, "atxtReceiveName", "王五");
                    Fire(form, "btnSave_Click");
                    // A changed bill reports Update_Success rather than the new-bill message
                    // naming the number, and the number box is emptied.
                    Shows(form, "lblSuccessMsg", MessageData.Update_Success);
                    Assert.Equal("", Text(form, "txtWaybillNo"));
                });
                var stored = client.ServerFile("bill_waybills.json");
                Assert.Contains("\"王五\"", stored);
                // The phone number was left unchanged, so finding it shows the update kept the
                // bill's other fields.
                Assert.Contains("\"13900000004\"", stored);
            }
        }

        [Fact]
        public void ABillOfOneGoodsItemIsFoundByItsNumberAndShownWhole()
        {
            using (var client = new BillClient())
            {
                // The kept bill's goods text, whose first slot alone is filled, is replaced by a
                // single slot, and a Remark field is added after it; the form has to load a
                // one-item goods text.
                client.WriteServerFile("bill_waybills.json", client.ServerFile("bill_waybills.json").Replace("\"书/1,/,/,/\"", "\"书/1\", \"Remark\": \"易碎\""));
                client.Run(() =>
                {
                    var form = OpenForm();
                    Type(form, "txtWaybillNo", "1000000001");
                    Fire(form, "txtWaybillNo_Leave");
                    // the remark is filled after the goods
                    Shows(form, "txtRemark", "易碎");
                    // Only the first goods pair is filled; the second content box stays empty.
                    Assert.Equal(new[] { "书", "1", "" }, new[] { Text(form, "txtContentOne"), Text(form, "txtCountOne"), Text(form, "txtContentTwo") });
                });
            }
        }

        [Fact]
        public void TheInternationalTabListsTheForeignSalesProducts()
        {
            using (var client = new BillClient())
                client.Run(() =>
                {
                    var international = Tab<UcInternationalInputBill>(OpenForm(), "xtraTabPage4", "ucInternationalInputBill1");
                    var product = Field<LookUpEdit>(international, "cbbForeignProduct");
                    // The products load after the tab is shown, so the wait is on DataSource, with
                    // 20 as its bound.
                    WaitFor(() => Ui(() => product.Properties.DataSource) != null, 20);
                    Assert.Equal(new[] { "INTL 国际快递", "INTLPKT 国际小包" },
                        Ui(() => ((IList<ProductInfo>)product.Properties.DataSource).Select(p => p.Code + " " + p.Name).ToArray()));
                    // the first product is chosen, shown by its name, and its code is the value that a save takes
                    Assert.Equal(new object[] { "INTL", "国际快递" }, Ui(() => new[] { product.EditValue, product.Text }));
                });
        }

        [Fact]
        public void AnInternationalNumberIsLookedUpInTheOrderSystem()
        {
            using (var client = new BillClient())
                client.Run(() =>
                {
                    var international = Tab<UcInternationalInputBill>(OpenForm(), "xtraTabPage4", "ucInternationalInputBill1");
                    // CN20000001 is not in the numeric range; on this tab leaving the box looks
                    // the number up as an order.
                    Type(international, "txtWaybillNo", "CN20000001");
                    Fire(international, "txtWaybillNo_Leave");
                    Shows(international, "atxtReceiveName", "John Smith");
                    // Sender and receiver come from the order: the receiver's address, phone and
                    // zip code are the foreign ones.
                    Assert.Equal(new[] { "王先生", "13900000001", "1 Main Street", "2025550101", "10001" }, new[]
                    {
                        Text(international, "atxtSendName"), Text(international, "atxtSendPhone"), Text(international, "atxtReceiveAddress"),
                        Text(international, "atxtReceivePhone"), Text(international, "atxtReceiveZipCode")
                    });
                });
        }

        [Fact]
        public void AnInternationalOrdersGoodsShowTheirPriceAndCount()
        {
            using (var client = new BillClient())
                client.Run(() =>
                {
                    var international = Tab<UcInternationalInputBill>(OpenForm(), "xtraTabPage4", "ucInternationalInputBill1");
                    Type(international, "txtWaybillNo", "CN20000001");
                    Fire(international, "txtWaybillNo_Leave");
                    // The goods name is the sign that the order has loaded; price and count are
                    // then read at once.
                    Shows(international, "txtContentOne", "Tea");
                    // the order's one invoice line: 2 at 20
                    Assert.Equal(new[] { "20", "2" }, new[] { Text(international, "txtPriceOne"), Text(international, "txtCountOne") });
                });
        }
    }
}
