/*
 * Exercises the client's master-data jobs end to end and checks what users would see. Tests built
 * on MdmClient call its Inside helpers and compare the returned strings or the local database.
 * Tests built on BillInput.BillClient run inside client.Run, open the real screens and drive them
 * through the statically imported Screens helpers (Open, Field, Ui, Click, WaitFor). Private
 * controls and fields are reached by name with Field, so renaming a control in a form breaks these
 * tests. Offered and CloseNotices at the end are shared helpers for typing into auto-complete
 * boxes and dismissing notice dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C5.Common.Client;
using C5.Exp.Client.BillInput;
using C5.Mdm.Client.Service.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Client.CoreManager;
using Xunit;
using static C5Client.Tests.Vouchers.Screens;

namespace C5Client.Tests.MasterData
{
    /// <summary>The master-data jobs (001, 005, 006, 015), run as the client runs them against the stand-in server.</summary>
    public class MasterDataTests
    {
        [Fact]
        public void AfterLogin_TheSystemParametersAreLoaded_AndSystemDataReturnsThem()
        {
            // Each test builds its own client inside using, so nothing a test changes on the
            // server side outlives that test.
            using (var client = new MdmClient())
            {
                // The values come back by position: the first two are fixed settings, the third
                // the error address, the fourth a load time.
                string[] values = client.Inside.LoadParameters();

                Assert.Equal("15", values[0]);
                Assert.Equal("10", values[1]);
                // the error address comes from the range that the login decides (a produce user)
                Assert.Equal("http://127.0.0.1:8090/problem", values[2]);
                // The fourth value must parse as a date within one minute of now, so it is stamped
                // when the parameters load, not stored as a constant.
                Assert.True(DateTime.Now - Convert.ToDateTime(values[3]) < TimeSpan.FromMinutes(1));
            }
        }

        [Fact]
        public void CustomerDownload_FillsTheLocalDatabase_AndASecondRunFetchesOnlyNewerRows()
        {
            using (var client = new MdmClient())
            {
                // The first run starts from an empty local store and takes all three server rows;
                // LocalVersion then reports 3, the highest VersionNo fetched.
                client.Inside.Download();
                Assert.Equal(new[] { "KH001 杭州丝绸有限公司", "KH002 滨江电子商行", "KH003 西湖茶庄" }, client.Inside.LocalCustomers());
                Assert.Equal(3, client.Inside.LocalVersion());

                // The server serves customers from this JSON file under ServerData, so rewriting
                // it changes what the second Download sees.
                string file = Path.Combine(client.ServerData, "mdm_customers.json");
                var customers = JArray.Parse(File.ReadAllText(file));
                // VersionNo 4 is above the local version 3, so the next run must fetch this row.
                customers.Add(new JObject { ["Id"] = "C004", ["Code"] = "KH004", ["Name"] = "新客户", ["Status"] = "1", ["Used"] = "1", ["VersionNo"] = 4 });
                // a customer the client already has, changed on the server without a newer version: not fetched again
                customers[0]["Name"] = "改名未升版本";
                File.WriteAllText(file, customers.ToString());

                // The second run adds only KH004 and raises the version to 4, while KH001 keeps
                // its old name: rows are picked by version, not by comparing contents.
                client.Inside.Download();
                Assert.Equal(new[] { "KH001 杭州丝绸有限公司", "KH002 滨江电子商行", "KH003 西湖茶庄", "KH004 新客户" }, client.Inside.LocalCustomers());
                Assert.Equal(4, client.Inside.LocalVersion());
            }
        }

        [Fact]
        public void ProvinceCityAndDistrictDropDowns_AreFilledFromMasterData()
        {
            using (var client = new MdmClient())
            {
                // Given the chosen province and city codes, the lists come back as provinces, the
                // cities under 330000 and the districts under 330100.
                string[][] lists = client.Inside.Districts("330000", "330100");
                Assert.Equal(new[] { "浙江省", "江苏省" }, lists[0]);
                Assert.Equal(new[] { "杭州市" }, lists[1]);
                Assert.Equal(new[] { "西湖区", "滨江区" }, lists[2]);
            }
        }

        [Fact]
        public void DistrictDropDownsWithAll_OfferAllAndTheRowsUnderTheChosenOne()
        {
            using (var client = new MdmClient())
            {
                // With the all-row variant, each of the first three lists starts with 全部; lists 3
                // and 4 are the master data's provinces and cities read after the fill.
                string[][] lists = client.Inside.DistrictsWithAll("330000", "330100");
                Assert.Equal(new[] { "全部", "浙江省", "江苏省" }, lists[0]);
                Assert.Equal(new[] { "全部", "杭州市" }, lists[1]);
                Assert.Equal(new[] { "全部", "西湖区", "滨江区" }, lists[2]);
                // the 全部 rows are not left in the master data's provinces and cities
                Assert.Equal(new[] { "浙江省", "江苏省" }, lists[3]);
                Assert.DoesNotContain("全部", lists[4]);
            }
        }

        [Fact]
        public void WaybillScreen_PayTypesStationBoxesAndStationPicker_OfferTheMasterData()
        {
            using (var client = new BillInput.BillClient())
            {
                client.Run(() =>
                {
                    var form = Open<FrmInputBill>();
                    // The radio items' values, not their captions, are compared, so only the codes
                    // 01 and 02 matter here.
                    Assert.Equal(new object[] { "01", "02" }, Ui(() => Field<RadioGroup>(form, "rgPayType").Properties.Items.Cast<RadioGroupItem>().Select(i => i.Value).ToArray()));

                    var desOrg = Field<AutoCompleteTextBox>(form, "atxtDesOrg");
                    // The popup columns are joined code first, but once chosen the box shows the
                    // name as Text and keeps the code in Tag, hence the reversed order in the next
                    // check.
                    Assert.Equal(new[] { "ST0002 西湖网点" }, Offered(desOrg, "西湖"));
                    Assert.True(Ui(() => desOrg.Popup.Visible), "the popup stays up while one types");
                    Ui(() => desOrg.SelectCurrentItem());
                    Assert.Equal("西湖网点 ST0002", Ui(() => desOrg.Text + " " + desOrg.Tag));

                    // the picker by the destination box: the stations under the user's station, found by code and by name
                    Click(() => typeof(FrmInputBill).GetMethod("btnSelectDesOrg_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }));
                    // The button handler is private, so it is invoked by reflection with a null
                    // sender; the picker is assigned inside the WaitFor condition, which polls the
                    // open forms until one appears.
                    Form picker = null;
                    WaitFor(() => (picker = Ui(() => Application.OpenForms.OfType<UcDownStationOneList>().FirstOrDefault())) != null);
                    var view = Field<GridView>(picker, "gridView1");
                    // A null key reads the grid unfiltered; any other key is written to the search
                    // box first, and the rows are read after it filters.
                    Func<string, string[]> listed = key => Ui(() =>
                    {
                        if (key != null) Field<TextEdit>(picker, "txtSelectKey").Text = key;
                        return Enumerable.Range(0, view.RowCount).Select(r => view.GetRowCellDisplayText(r, "orgCode") + " " + view.GetRowCellDisplayText(r, "orgName")).ToArray();
                    });
                    // Unfiltered, the picker lists the two sub-branches; the next two calls find
                    // one of them by code and the other by name.
                    Assert.Equal(new[] { "ST0011 文三分部", "ST0012 古荡分部" }, listed(null));
                    Assert.Equal(new[] { "ST0012 古荡分部" }, listed("ST0012"));
                    Assert.Equal(new[] { "ST0011 文三分部" }, listed("文三"));
                    Ui(() =>
                    {
                        // Row 0 is ST0011, so confirming it must fill the destination box with
                        // that station; WaitFor allows for the box to update after the picker
                        // closes.
                        view.FocusedRowHandle = 0;
                        Field<Button>(picker, "btnSure").PerformClick();
                        picker.Close();
                    });
                    WaitFor(() => Ui(() => desOrg.Text + " " + desOrg.Tag) == "文三分部 ST0011");

                    // the city and county boxes: a city fills its province; a county, found by its code, fills its city and province
                    Func<string, AutoCompleteTextBox> box = name => Field<AutoCompleteTextBox>(form, name);
                    // The send line joins county text and tag, city text and tag, the province box
                    // and the SendProvinceCode field; the receive line has no province text, only
                    // its code.
                    Func<string> send = () => Ui(() => string.Join(" ", box("atxtSendCounty").Text, box("atxtSendCounty").Tag, box("atxtSendCity").Text, box("atxtSendCity").Tag, Field<Control>(form, "atxtSendProv").Text, Field<string>(form, "SendProvinceCode")));
                    Func<string> receive = () => Ui(() => string.Join(" ", box("atxtReceiveCounty").Text, box("atxtReceiveCounty").Tag, box("atxtReceiveCity").Text, box("atxtReceiveCity").Tag, Field<string>(form, "ReceiveProvinceCode")));
                    // the city boxes offer the cities only, not the counties whose codes match too
                    Assert.Equal(new[] { "杭州市" }, Offered(box("atxtSendCity"), "3301"));
                    Ui(() => box("atxtSendCity").SelectCurrentItem());
                    // Only the city was chosen, so the empty county fields give the two leading
                    // spaces, while the province is filled from the city's code 330100.
                    Assert.Equal("  杭州市 330100 浙江省 330000", send());
                    // Rows offered to the county box show the county with its city; choosing one
                    // fills the city and province as well.
                    Assert.Equal(new[] { "西湖区 杭州市" }, Offered(box("atxtSendCounty"), "330106"));
                    Ui(() => box("atxtSendCounty").SelectCurrentItem());
                    Assert.Equal("西湖区 330106 杭州市 330100 浙江省 330000", send());
                    Assert.Equal(new[] { "南京市" }, Offered(box("atxtReceiveCity"), "3201"));
                    Ui(() => box("atxtReceiveCity").SelectCurrentItem());
                    Assert.Equal("  南京市 320100 320000", receive());
                    // The partial code 0102 is enough to find 玄武区 (320102), so county codes match
                    // on any part, not just a prefix.
                    Assert.Equal(new[] { "玄武区 南京市" }, Offered(box("atxtReceiveCounty"), "0102"));
                    Ui(() => box("atxtReceiveCounty").SelectCurrentItem());
                    Assert.Equal("玄武区 320102 南京市 320100 320000", receive());

                    // The station box sits on the second tab page, which is selected first.
                    Ui(() => Field<XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Field<XtraTabPage>(form, "xtraTabPage2"));
                    var station = Field<AutoCompleteTextBox>(form, "ucSelectServiceBill1.atxtStationCode");
                    // Typing ST00 offers exactly the two sub-branches, in code order.
                    Assert.Equal(new[] { "ST0011 文三分部", "ST0012 古荡分部" }, Offered(station, "ST00"));
                    // the chosen station shows its name and keeps its code, which the query sends as OrgCode
                    Ui(() => station.SelectCurrentItem());
                    Assert.Equal("文三分部 ST0011", Ui(() => station.Text + " " + station.Tag));
                });
            }
        }

        /// <summary>Types the text into the auto-complete box as the keyboard does, and gives the rows that its list offers.</summary>
        private static string[] Offered(AutoCompleteTextBox box, string text)
        {
            // Focusing the box and setting SelectedText puts the text in at the caret, as typing
            // would, so the box's own filtering runs before the popup is read.
            return Ui(() =>
            {
                box.Focus();
                box.SelectedText = text;
                // Single requires exactly one grid in the popup; each returned row joins the
                // display text of every column with a space, in column order.
                var view = (GridView)box.Popup.Controls.OfType<GridControl>().Single().MainView;
                return Enumerable.Range(0, view.RowCount)
                    .Select(r => string.Join(" ", view.Columns.Cast<GridColumn>().Select(c => view.GetRowCellDisplayText(r, c)))).ToArray();
            });
        }

        [Fact]
        public void StationAutoComplete_OffersTheMatchesAsOneTypes_AndFillsTheChosenOne()
        {
            using (var client = new MdmClient())
            {
                string[] result = client.Inside.TypeIntoStationBox("西湖");

                Assert.Equal("1", result[0]);
                Assert.Equal("ST0002", result[1]);
            }
        }

        [Fact]
        public void StationPicker_ReturnsTheChosenStation()
        {
            using (var client = new MdmClient())
            {
                // The picker answers with its dialog result, the chosen station's full path and
                // its code.
                Assert.Equal(new[] { "OK", "总公司/城东集散中心/西湖网点", "ST0002" }, client.Inside.PickStation("ST0002"));
            }
        }

        [Fact]
        public void StationPicker_AStationAddedAndThenCleared_IsNotReturned()
        {
            using (var client = new BillInput.BillClient())
            {
                client.Run(() =>
                {
                    var picker = Open<UcDownStationInnerList>();
                    string[] seen = Ui(() =>
                    {
                        var grid = Field<GridControl>(picker, "gridControl1");
                        var view = (GridView)grid.MainView;
                        // The row is located by its PARENT_CODE value, so the check does not
                        // depend on row order.
                        int row = Enumerable.Range(0, view.RowCount).Single(r => (string)((System.Data.DataRowView)view.GetRow(r))["PARENT_CODE"] == "ST0002");
                        var check = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "选择");
                        // The current cell is set before OnCellContentClick, which is protected
                        // and so called by reflection, to tick the box as a mouse click would.
                        grid.CurrentCell = grid.Rows[row].Cells[check.Index];
                        typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(check.Index, row) });
                        // adds the ticked station, clears the choice, adds again with nothing ticked and confirms
                        Field<Button>(picker, "btnSelect").PerformClick();
                        // The text after the first add is kept to prove the ticked station was
                        // really added before it is cleared.
                        string added = Field<Control>(picker, "txtStation").Text;
                        Field<Button>(picker, "btnClear").PerformClick();
                        Field<Button>(picker, "btnSelect").PerformClick();
                        Field<Button>(picker, "btnSure").PerformClick();
                        // A null station list is recorded as an empty string, so the expected
                        // empty name and list mean nothing was returned after the clear.
                        var result = new[] { added, picker.DialogResult.ToString(), picker.SelectStationName, picker.listSelectStation == null ? "" : string.Join(",", picker.listSelectStation) };
                        picker.Close();
                        return result;
                    });
                    Assert.Equal(new[] { "总公司/城东集散中心/西湖网点", "OK", "", "" }, seen);
                });
            }
        }

        [Fact]
        public void StationPicker_OpenedForAStationType_ListsOnlyStationsOfThatType()
        {
            using (var client = new BillInput.BillClient())
            {
                client.Run(() =>
                {
                    // The target edit is created through Ui, like the other controls these tests
                    // touch.
                    var box = Ui(() => new TextEdit());
                    // "1": the sub-branches (分公司), ST0011 and ST0012 in the stand-in's stations
                    Click(() => UcDownStationInnerList.ShowStation(box, "1"));
                    Form picker = null;
                    WaitFor(() => (picker = Ui(() => Application.OpenForms.OfType<UcDownStationInnerList>().FirstOrDefault())) != null, 10);
                    string[] listed = Ui(() =>
                    {
                        var view = Field<GridView>(picker, "gridView1");
                        // Each listed row is read by its PARENT_CODE value, and the picker is
                        // closed before the codes are compared.
                        var codes = Enumerable.Range(0, view.RowCount).Select(r => (string)((System.Data.DataRowView)view.GetRow(r))["PARENT_CODE"]).ToArray();
                        picker.Close();
                        return codes;
                    });
                    Assert.Equal(new[] { "ST0011", "ST0012" }, listed);
                });
            }
        }

        [Fact]
        public void AChangeOfAKnownCustomer_IsSaved()
        {
            using (var client = new MdmClient())
            {
                // The first value is the customer's saved name, the second the recipient's name,
                // code, mobile and e-mail joined by spaces.
                string[] kept = client.Inside.SaveCustomerChange();
                Assert.Equal("杭州丝绸集团", kept[0]);
                // the recipient takes the e-mail given and keeps what was not given
                Assert.Equal("南京分部 320000 13700000001 nj@example.com", kept[1]);
            }
        }

        [Fact]
        public void AChangeOfAKnownRecipientGivenByItsMobile_IsSaved()
        {
            using (var client = new MdmClient())
            {
                // Passing true changes how the recipient is named in the change; the saved
                // recipient must come out the same as in the previous test.
                Assert.Equal("南京分部 320000 13700000001 nj@example.com", client.Inside.SaveCustomerChange(true)[1]);
            }
        }

        [Fact]
        public void ACustomerIsFoundByPhone()
        {
            using (var client = new MdmClient())
            {
                // The phone number yields the sender's name, address and city, in that order.
                Assert.Equal(new[] { "滨江电子商行", "杭州市滨江区江南大道2号", "杭州市" }, client.Inside.SenderByPhone("88880002"));
            }
        }

        [Fact]
        public void StationUserBoxes_OfferEachStationItsOwnUsers()
        {
            using (var client = new BillInput.BillClient())
            {
                client.Run(() =>
                {
                    Func<string, string[]> users = station =>
                    {
                        // A fresh editor is built for each station so that its DataSource holds
                        // only the rows InitUserGridView loads for that station.
                        var edit = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
                        C5.Mdm.Client.Service.MdmGridViewHelper.InitUserGridView(edit, "人员", station);
                        return ((System.Data.DataTable)edit.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["ShowName"]).ToArray();
                    };
                    // ST0001 has two users; the second call then checks that the cache does not
                    // hand ST0002 the first station's users.
                    Assert.Equal(new[] { "网点操作员", "网点查询员" }, users("ST0001"));
                    // another station's box, filled while the first station's users are still cached
                    Assert.Equal(new[] { "西湖收件员" }, users("ST0002"));
                });
            }
        }

        [Fact]
        public void DownloadSettingsScreen_SavesAndReadsBack()
        {
            using (var form = new FrmDownControlConfig())
            {
                form.Show();
                form.Controls.Find("txtBack1", true).Single().Text = "7";
                // Saving shows notice boxes, which CloseNotices dismisses so the click can return.
                CloseNotices(() => ((Button)form.Controls.Find("btnSave", true).Single()).PerformClick());
            }
            // Settings are read back into the shared instance, so the second form shows what was
            // stored, not what the first form left in memory.
            SystemControlSettings.Instance().Read();
            using (var form = new FrmDownControlConfig())
            {
                form.Show();
                Assert.Equal("7", form.Controls.Find("txtBack1", true).Single().Text);
            }
        }

        [Fact]
        public void OldLogs_AreDeleted()
        {
            // The task works on the LOG folder beside its own assembly, which is created here if
            // it does not exist yet.
            string logs = Path.Combine(Path.GetDirectoryName(typeof(DeleteOldLogTask).Assembly.Location), "LOG");
            Directory.CreateDirectory(logs);
            string old = Path.Combine(logs, "old.log"), recent = Path.Combine(logs, "recent.log");
            File.WriteAllText(old, "old");
            File.WriteAllText(recent, "recent");
            // Both the creation and the last-write time are moved ten days back, so the file
            // counts as old whichever time the task checks.
            File.SetCreationTime(old, DateTime.Now.AddDays(-10));
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-10));

            // the clock that the parameter tasks start before this task runs
            NORRAREL.Framework.Client.CoreManager.CoreTime.Start(DateTime.Now);
            new DeleteOldLogTask().Do();

            // Only the ten-day-old file goes; the file written just now must remain.
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
        }

        /// <summary>Runs the action, closing the notice boxes that it shows.</summary>
        private static void CloseNotices(Action action)
        {
            // This Timer ticks on the UI message loop every 200 ms, and the modal notice boxes
            // keep that loop running, so the handler can close them while action is still blocked.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the matching forms first, since closing a form changes
                    // OpenForms while it is being walked; only forms titled 系统提示 are closed.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "系统提示").ToList()) f.Close();
                };
                timer.Start();
                // The timer stops and is disposed as soon as action returns, so later dialogs are
                // left alone.
                action();
            }
        }
    }
}
