using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Start;
using NORRAREL.SecurityCenter.Core;
using Xunit;

namespace C5Client.Tests.Shell
{
    /// <summary>
    /// The client's start and shell, each test a fresh start of the program (ClientSession) against the stand-in
    /// server: the login form, SMS and QR login with the start-up tasks, the main window's menus, search, switch
    /// user and re-login, and the settings window.
    /// </summary>
    [Collection("Shell")]
    public class ShellTests
    {
        [Fact]
        public void TheClientStartsOnTheLoginFormWithItsQrPage()
        {
            // The body crosses into the client's domain, so it captures nothing from the test
            // method and looks up everything there. A failure inside it comes back as an exception
            // that carries the original exception's full text.
            using (var session = new ClientSession())
                session.Run(() =>
                {
                    Assert.IsType<FrmLogin>(Client.Login);
                    Assert.True(Client.Ui(() => Client.Login.Visible));
                    var browser = Client.Field<CefSharp.WinForms.ChromiumWebBrowser>(Client.Login, "chromiumWebBrowser");
                    // The browser shows the QRcode service's address, so the form opened on its QR
                    // page.
                    Assert.Equal(ServiceConfigs.GetServiceElement("QRcode").ServiceAddress, browser.Address);
                    Assert.Equal("2", LoginAuthInfo.AuthInfo.msgOrQRcode);
                });
        }

        [Fact]
        public void AnEmptyOrShortWorkNumberIsRefusedWithTheFormsMessage()
        {
            using (var session = new ClientSession())
                session.Run(() =>
                {
                    // Switch to the SMS page once, before the loop; each refusal leaves the form
                    // on that page.
                    Client.Ui(() => Client.Press(Client.Field<Control>(Client.Login, "picLogin")));
                    // Both inputs are refused: an empty number, and "2000100" with seven
                    // characters, one fewer than the eight of "20001001".
                    foreach (string workNumber in new[] { "", "2000100" })
                    {
                        Client.Ui(() =>
                        {
                            Client.Field<Control>(Client.Login, "txtUserName").Text = workNumber;
                            Client.Field<Control>(Client.Login, "txtPassword").Text = "13800001001";
                        });
                        // Click rather than Ui, because the refusal shows a modal box and an
                        // Invoke would wait until that box closed. Answer then finds the box on
                        // the test thread, presses OK and returns the box's text.
                        Client.Click(() => Client.Field<Button>(Client.Login, "btnLogin").PerformClick());
                        Assert.Equal("用户名格式不正确", Client.Answer());
                    }
                    // No user is signed in after either refusal.
                    Assert.Null(AuthManager.AuthUserInfo);
                    Assert.True(Client.Ui(() => Client.Login.Visible));
                });
        }

        [Fact]
        public void WorkNumberAndSmsCodeSignInRunTheStartupTasksAndOpenTheMainWindow()
        {
            using (var session = new ClientSession())
                session.Run(() =>
                {
                    // The base directory is the shared application folder, not the session's temp
                    // folder. Deleting both databases there makes the database-update step create
                    // them again.
                    string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                    foreach (string db in new[] { "SubSystem.db", "SubSystemOP.db" })
                        File.Delete(Path.Combine(baseDir, "DB", db));
                    // A log back-dated eight days, so the log-cleanup step has an expired file to
                    // delete; this is checked below.
                    string oldLog = Path.Combine(Directory.CreateDirectory(Path.Combine(baseDir, "Logs")).FullName, "shell-old.log");
                    File.WriteAllText(oldLog, "old");
                    File.SetCreationTime(oldLog, DateTime.Today.AddDays(-8));
                    File.SetLastWriteTime(oldLog, DateTime.Today.AddDays(-8));
                    var progress = new List<string>();
                    // The handler is added on the UI thread before sign-in, so it sees every text
                    // the progress bar shows; the list is only read after the main window is up.
                    Client.Ui(() => Client.Field<Control>(Client.Login, "marqueeProgressBarControl1").TextChanged += (s, e) => progress.Add(((Control)s).Text));

                    Client.SignInBySms();
                    Client.WaitForMainWindow();

                    var tasks = new[] { "正在登录......", "检查并执行数据库更新", "删除本地日志", "正在删除本地过期日志", "初始化全局线程任务", "系统参数获取完毕！",
                        "正在初始化系统参数", "初始化基础资料数据完成...", "正从服务器下载基础资料文件...", "初始化系统信息", "初始化菜单", "初始化视图", "初始化内部通讯" };
                    // Where drops texts that are not tasks, and Distinct keeps only the first
                    // showing of each. The order of first appearance must therefore equal the
                    // array exactly: if "正在登录......" shows twice it counts once, but a missing
                    // task or two tasks swapped fail.
                    Assert.Equal(tasks, progress.Where(tasks.Contains).Distinct());
                    Assert.False(File.Exists(oldLog));
                    foreach (string db in new[] { "SubSystem.db", "SubSystemOP.db" })
                        using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(baseDir, "DB", db)))
                        {
                            // Each recreated database has more than five tables and a version row.
                            connection.Open();
                            var tables = new SQLiteCommand("SELECT count(*) FROM sqlite_master WHERE type='table'", connection).ExecuteScalar();
                            Assert.True(Convert.ToInt32(tables) > 5);
                            Assert.NotNull(new SQLiteCommand("SELECT VersionNo FROM DbVersionInfo", connection).ExecuteScalar());
                        }
                    // SubSystem.db's base tables, with the columns that its patch scripts add
                    using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(baseDir, "DB", "SubSystem.db")))
                    {
                        connection.Open();
                        foreach (string[] column in new[] { new[] { "DATAVERSION", "DOWNLOADTIME" }, new[] { "OrgBusinessRule", "Status" }, new[] { "BagRule", "PackageType" }, new[] { "EMPLOYEE", "INSERVICE" } })
                            Assert.Equal(1L, new SQLiteCommand("SELECT count(*) FROM pragma_table_info('" + column[0] + "') WHERE name='" + column[1] + "'", connection).ExecuteScalar());
                    }
                    // the master data downloaded into the local database, its version kept
                    using (var connection = new SQLiteConnection("Data Source=" + Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "CRM.db")))
                    {
                        connection.Open();
                        // At least one row has a local version above zero.
                        Assert.True(Convert.ToInt32(new SQLiteCommand("SELECT count(*) FROM TB_DATA_MAX_VERSION WHERE F_LocalMaxVer > 0", connection).ExecuteScalar()) > 0);
                    }
                    Assert.Equal("20001001", AuthManager.AuthUserInfo.UserCode);
                    Assert.False(Client.Ui(() => Client.Login.Visible));
                    // The label shows the organisation and post of the signed-in user.
                    Assert.Equal("本地网点/网点操作员", Client.Ui(() => Client.Field<Label>(Client.Main, "lblEmp").Text));
                    // initmenu on the main page's bound object returns the menu tree as JSON text.
                    // It must hold the settings route and the web station page.
                    string menus = Client.PageObject(Client.Main, "webBrowser").initmenu();
                    Assert.Contains("\"Url\":\"/System/ConfigAndMaintain\"", menus);
                    Assert.Contains("/web/station", menus);

                    // one IM window, after the IM has logged in; a system notice posted to the signed-in account shows once
                    using (var web = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                        web.UploadString(ServiceConfigs.GetServiceElement("default").ServiceAddress + "nim/sysmsg", new JObject
                        {
                            ["to"] = AuthManager.AuthUserInfo.LoginName,
                            ["attach"] = "{\"msgId\":\"N-1\",\"msgType\":\"notice\",\"subType\":\"NOTICE-STATION\",\"title\":\"网点公告\",\"content\":\"盘点\",\"forwardType\":\"3\",\"notify4PC\":true,\"offMode\":1,\"timestamp\":\"1767225600000\"}"
                        }.ToString());
                    // Wait until the notice window appears. The next check then requires exactly
                    // one, so the posted notice showed once.
                    Client.WaitFor(() => Client.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "NewInformationForm")));
                    Assert.Single(Client.Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "NewInformationForm").ToList()));
                    // Exactly one IM main form exists, and the MDI manager holds exactly one tab
                    // page for it.
                    Assert.Single(Client.Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "IMMainForm").ToList()));
                    Assert.Single(Client.Field<DevExpress.XtraTabbedMdi.XtraTabbedMdiManager>(Client.Main, "mdiManager").Pages, p => p.MdiChild.GetType().Name == "IMMainForm");
                });
        }

        [Fact]
        public void AQrScanSignsInThroughThePagesBoundObject()
        {
            using (var session = new ClientSession())
                session.Run(() =>
                {
                    // The bound object that the login page's script uses for the QR login.
                    dynamic page = Client.PageObject(Client.Login, "chromiumWebBrowser");
                    // Called off the UI thread, as page script calls it, and not awaited. The test
                    // waits for the main window instead.
                    Task.Run(() => { page.LoginByQRcode(487, "qr-1001", "20001001"); });
                    Client.WaitForMainWindow();
                    Assert.Equal("20001001", AuthManager.AuthUserInfo.UserCode);
                    // The menus loaded by the QR login include the bill-input route.
                    Assert.Contains(AuthManager.AuthMenus, m => m.Url == "/BillInput/FrmInputBill");
                });
        }

        [Fact]
        public void MenusOpenTheirScreenByRouteAndWebMenusInABrowserTab()
        {
            using (var session = new ClientSession())
                session.Run(() =>
                {
                    Client.SignInBySms();
                    Client.WaitForMainWindow();
                    dynamic navigation = Client.PageObject(Client.Main, "webBrowser");

                    // Menu id C41 opens the settings screen as an MDI child titled 配置与维护;
                    // Settings.Open uses the same id.
                    navigation.openMenu("C41");
                    Client.WaitFor(() => Client.Ui(() => Client.Main.MdiChildren.Any(f => f.GetType().Name == "FrmInConfig" && f.Text == "配置与维护")));
                    // the menu hit, kept by the stand-in
                    Client.WaitFor(() => Kept("menuHits").Any(h => (string)h["thiMenuId"] == "C41" && (string)h["firMenuName"] == "系统"));
                    // C42 is a web menu: it opens a FrmCefSharp child whose Url ends with
                    // /web/station.
                    navigation.openMenu("C42");
                    Client.WaitFor(() => Client.Ui(() => Client.Main.MdiChildren.OfType<FrmBase>().Any(f => f.GetType().Name == "FrmCefSharp" && f.Url.EndsWith("/web/station"))));
                    // There is exactly one browser tab; Single throws if there are several.
                    var tab = Client.Ui(() => Client.Main.MdiChildren.Single(f => f.GetType().Name == "FrmCefSharp"));
                    // The tab's title is checked only after its browser has initialised.
                    Client.WaitFor(() => Client.Ui(() => tab.Controls.OfType<CefSharp.WinForms.ChromiumWebBrowser>().Any(b => b.IsBrowserInitialized)));
                    Assert.Equal("网点信息", Client.Ui(() => tab.Text));
                });
        }

        [Fact]
        public void SearchOpensAMenuSwitchUserChangesThePostAndReLoginSignsInAgain()
        {
            using (var session = new ClientSession())
                session.Run(() =>
                {
                    Client.SignInBySms();
                    Client.WaitForMainWindow();

                    var search = Client.Field<UcSearchTextbox>(Client.Main, "txtSearch");
                    Client.Ui(() => search.Text = "网点信息");
                    // The search box's private key handler is called with Enter and a null sender,
                    // as pressing Enter would do.
                    Client.Ui(() => typeof(UcSearchTextbox).GetMethod("TxtSearch_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(search, new object[] { null, new KeyEventArgs(Keys.Enter) }));
                    Client.WaitFor(() => Client.Ui(() => Client.Main.MdiChildren.Any(f => f.Text == "网点信息")));
                    Client.WaitFor(() => Kept("searchHistory").Any(h => (string)h["name"] == "网点信息"));

                    // Pressing the employee label opens the change-user form that the main window
                    // keeps in frmChangeUser.
                    Client.Ui(() => Client.Press(Client.Field<Label>(Client.Main, "lblEmp")));
                    // Extend09 holds the user's posts as a JSON array, each entry with encrypted
                    // from and to user codes; the first entry is used.
                    var posts = Newtonsoft.Json.Linq.JArray.Parse(AuthManager.AuthUserInfo.Extend09);
                    dynamic changeUser = Client.PageObject(Client.Field<Form>(Client.Main, "frmChangeUser"), "webBrowser");
                    // Called on the UI thread. The user code is asserted straight after, so the
                    // switch is complete when changeUser returns.
                    Client.Ui(() => { changeUser.changeUser((string)posts[0]["fromUserCodeEncrypt"], (string)posts[0]["toUserCodeEncrypt"]); });
                    // The second post's user loses the settings menu; the label catches up later,
                    // hence the wait below.
                    Assert.Equal("20001002", AuthManager.AuthUserInfo.UserCode);
                    Assert.DoesNotContain(AuthManager.AuthMenus, m => m.Url == "/System/ConfigAndMaintain");
                    Client.WaitFor(() => Client.Ui(() => Client.Field<Label>(Client.Main, "lblEmp").Text) == "本地网点/网点查询员");

                    // The ticket from before the re-login, to show that a new one is issued.
                    string ticket = AuthManager.AuthTicket;
                    // The form is created on the UI thread, so it belongs to the same message loop
                    // as the rest of the client.
                    var reLogin = Client.Ui(() => new FrmQRReLogin());
                    Client.Ui(() => reLogin.Show());
                    Client.Ui(() => Client.Field<Control>(reLogin, "txtPassword").Text = "c5-1002");
                    Client.Click(() => Client.Field<Button>(reLogin, "btnLogin").PerformClick());
                    Client.Answer(DialogResult.Yes);
                    // After the box is answered, a successful re-login disposes the form.
                    Client.WaitFor(() => Client.Ui(() => reLogin.IsDisposed));
                    // A new ticket is issued for the same switched user, 20001002.
                    Assert.NotEqual(ticket, AuthManager.AuthTicket);
                    Assert.Equal("20001002", AuthManager.AuthUserInfo.UserCode);
                });
        }

        [Fact]
        public void AReLoginRefusedForAWrongPasswordKeepsTheWorkNumberLocked()
        {
            using (var session = new ClientSession())
                session.Run(() =>
                {
                    Client.SignInBySms();
                    Client.WaitForMainWindow();

                    var reLogin = Client.Ui(() => new FrmQRReLogin());
                    Client.Ui(() => reLogin.Show());
                    Client.Ui(() => Client.Field<Control>(reLogin, "txtPassword").Text = "c5-9999");
                    Client.Click(() => Client.Field<Button>(reLogin, "btnLogin").PerformClick());
                    Client.Answer(DialogResult.Yes);
                    // After a refusal, the login button is enabled again, which marks the end of
                    // the attempt.
                    Client.WaitFor(() => Client.Ui(() => Client.Field<Button>(reLogin, "btnLogin").Enabled));
                    // The work-number box stays disabled and still holds the signed-in user,
                    // 20001001; only the password can be retried.
                    Assert.False(Client.Ui(() => Client.Field<Control>(reLogin, "txtUserCode").Enabled));
                    Assert.Equal("20001001", Client.Ui(() => Client.Field<Control>(reLogin, "txtUserCode").Text));
                });
        }

        [Fact]
        public void TheSettingsWindowLoadsItsControlsFromItsXmlAndTheSystemParametersSaveAndReadBack()
        {
            using (var session = new ClientSession())
                session.Run(() =>
                {
                    Client.SignInBySms();
                    Client.WaitForMainWindow();
                    dynamic navigation = Client.PageObject(Client.Main, "webBrowser");

                    // The control returned is the one page the side menu made visible.
                    Control parameters = Settings.Open(navigation, "库存记账参数");
                    var xml = System.Xml.Linq.XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InConfig.xml"));
                    // The side menu lists the Name of every Menu element in InConfig.xml, in the
                    // file's order.
                    Assert.Equal(xml.Descendants("Menu").Select(m => (string)m.Element("Name")), Settings.Items);
                    Client.Ui(() =>
                    {
                        Client.Field<CheckBox>(parameters, "chkLock").Checked = false;
                        Client.Field<Control>(parameters, "txtBillingDays").Text = "45";
                        Client.Field<Control>(parameters, "txtDeliveryDays").Text = "200";
                    });
                    Client.Click(() => Client.Field<Button>(parameters, "btnSave").PerformClick());
                    Assert.Equal("保存成功！", Client.Answer());

                    // Closing and reopening the window reads the saved parameters back rather than
                    // the edited controls.
                    Client.Ui(() => Settings.Window.Close());
                    parameters = Settings.Open(navigation, "库存记账参数");
                    Assert.Equal("45", Client.Ui(() => Client.Field<Control>(parameters, "txtBillingDays").Text));
                    Assert.Equal("200", Client.Ui(() => Client.Field<Control>(parameters, "txtDeliveryDays").Text));

                    // 001's download settings, a form, shows inside the window and saves
                    Control download = Settings.Open(navigation, "下载控制配置");
                    Assert.Equal("FrmDownControlConfig", download.GetType().Name);
                    // The download form is embedded in the settings window's panel and has been
                    // laid out.
                    Assert.True(Client.Ui(() => download.Parent == Client.Field<Control>(Settings.Window, "panelControl1") && download.Width > 0));
                    // Ticks make a value that no earlier save can have left, so the read-back
                    // proves this save.
                    string back1 = "shell-" + DateTime.Now.Ticks;
                    Client.Ui(() => Client.Field<Control>(download, "txtBack1").Text = back1);
                    Client.Click(() => Client.Field<Button>(download, "btnSave").PerformClick());
                    Assert.Equal("保存成功", Client.Answer());
                    Client.Ui(() => Settings.Window.Close());
                    download = Settings.Open(navigation, "下载控制配置");
                    Assert.Equal(back1, Client.Ui(() => Client.Field<Control>(download, "txtBack1").Text));
                });
        }

        /// <summary>What the stand-in keeps of the main window's services (its data folder's main_window.json), by list.</summary>
        private static IEnumerable<JToken> Kept(string list)
        {
            try
            {
                // The indexer gives null for a list that has not been written yet, and that case
                // becomes an empty array.
                return JObject.Parse(File.ReadAllText(Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "ServerData", "main_window.json")))[list] ?? new JArray();
            }
            catch (Exception ex) when (ex is IOException || ex is Newtonsoft.Json.JsonException)
            {
                return new JArray(); // not written yet, or being written
            }
        }

        /// <summary>The settings window (/System/ConfigAndMaintain) opened from its menu, and its side menu.</summary>
        private static class Settings
        {
            public static Form Window
            {
                // Disposed windows are skipped, so a window that has just closed is not taken for
                // the reopened one.
                get { return Client.Ui(() => Client.Main.MdiChildren.FirstOrDefault(f => f.GetType().Name == "FrmInConfig" && !f.IsDisposed)); }
            }

            public static string[] Items
            {
                // The texts are read on the UI thread.
                get { return Client.Ui(() => Links().Select(l => l.Text).ToArray()); }
            }

            private static IEnumerable<LinkLabel> Links()
            {
                // Only the LinkLabels inside navBarControl1 count. Callers run this inside Ui,
                // since it reads controls.
                return Client.Field<Control>(Window, "navBarControl1").Controls.OfType<LinkLabel>();
            }

            /// <summary>Opens the window from its menu and clicks the side menu's item: the control it shows.</summary>
            public static Control Open(dynamic navigation, string item)
            {
                // The menu id is the same one that opens the settings window in the menu test.
                navigation.openMenu("C41");
                Client.WaitFor(() => Window != null);
                return Client.Ui(() =>
                {
                    // Exactly one item must carry the text; Single throws if there is none or more
                    // than one.
                    LinkLabel link = Links().Single(l => l.Text == item);
                    // The protected click handler is called with the label's first link, as a
                    // mouse click on it would do.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    // The page just shown is the only visible control in the panel; Single throws
                    // if there are none or several.
                    return Client.Field<Control>(Window, "panelControl1").Controls.Cast<Control>().Single(c => c.Visible);
                });
            }
        }
    }
}
