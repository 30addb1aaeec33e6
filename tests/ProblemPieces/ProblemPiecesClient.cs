using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C5.Common.Client;
using C5.CRM.Service.Contract.Model;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.TORSADEX.Client.CommonBusiness;
using StandIn.Server;

namespace C5Client.Tests.ProblemPieces
{
    /// <summary>
    /// The stand-in server on free ports with a copy of its data,
    /// and the client in an AppDomain of its own: the program's sign-in settings and ServiceSettings.xml pointed at the server,
    /// the user 1001 of station ST0001 signed in and the system parameters loaded by their start-up task; the master data of Mdm.objects.xml.
    /// </summary>
    public sealed class ProblemPiecesClient : IDisposable
    {
        public readonly StandInServer Server;
        public readonly Remote Inside;
        public readonly int Port;
        private readonly string folder;

        public ProblemPiecesClient()
        {
            folder = Path.Combine(Path.GetTempPath(), "c5crm-" + Guid.NewGuid().ToString("N"));
            string serverData = Path.Combine(folder, "ServerData");
            Directory.CreateDirectory(serverData);
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(Path.Combine(baseDir, "ServerData"), "*.json"))
                File.Copy(file, Path.Combine(serverData, Path.GetFileName(file)));
            Port = Net.NetServerFixture.FreePort();
            // the system parameter naming the subscription service, pointed at this server
            string paramsFile = Path.Combine(serverData, "mdm_params.json");
            File.WriteAllText(paramsFile, File.ReadAllText(paramsFile).Replace("http://127.0.0.1:8090/crm", "http://127.0.0.1:" + Port + "/crm"));
            Server = new StandInServer(Port, Net.NetServerFixture.FreePort(), serverData);
            Server.Start();
            File.WriteAllText(Path.Combine(folder, "ServiceSettings.xml"),
                File.ReadAllText(Path.Combine(baseDir, "ServiceSettings.xml")).Replace("http://127.0.0.1:8090", "http://127.0.0.1:" + Port));
            File.WriteAllText(Path.Combine(folder, "client.config"), @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <sectionGroup name=""spring""><section name=""context"" type=""Spring.Context.Support.ContextHandler, Spring.Core"" /></sectionGroup>
    <sectionGroup name=""securityCenter""><section name=""securityConfiguration"" type=""NORRAREL.SecurityCenter.Core.SecurityCenterSettings, NORRAREL.SecurityCenter.Core"" /></sectionGroup>
  </configSections>
  <spring><context><resource uri=""file://~/SecurityCenter.objects.xml"" /><resource uri=""file://~/Mdm.objects.xml"" /></context></spring>
  <securityCenter><securityConfiguration><settings appId=""" + SecurityCenter.SignInClient.AppId + @""" appName=""c5"" loginUrl=""http://127.0.0.1:" + Port + @"/"" /></securityConfiguration></securityCenter>
</configuration>");
            AppDomain domain = AppDomain.CreateDomain("crm", null, new AppDomainSetup { ApplicationBase = baseDir, ConfigurationFile = Path.Combine(folder, "client.config") });
            Inside = (Remote)domain.CreateInstanceAndUnwrap(typeof(Remote).Assembly.FullName, typeof(Remote).FullName);
            Inside.Init(Path.Combine(folder, "ServiceSettings.xml"));
            Inside.PointWcfAt(Server.WcfPort);
        }

        public string ImageUrl
        {
            get { return "http://127.0.0.1:" + Port + "/web/app-qrcode.png"; }
        }

        public void Dispose()
        {
            // The domain stays loaded: Mono at times crashed (SIGSEGV) some time after unloading a domain whose
            // HTTP or WCF threads were still winding down. Each test makes a domain of its own.
            Server.Dispose();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>Runs in the client domain.</summary>
        public partial class Remote : MarshalByRefObject
        {
            public void Init(string settingsFile)
            {
                ServiceSettings.DbSettingsFileName = settingsFile;
                AuthManager.Authenticate("1001", "c5-1001", "ST0001");
                new SystemParamManagerTask().Do();
            }

            /// <summary>Opens the report form as HtmlHelper opens it, with a picture from the URL, types the station (if any) into
            /// 受理网点 and chooses the row offered, and saves it; gives the messages shown, whether the form closed, the rows offered
            /// and the box's name and code (if a station is typed), and the pieces that the query finds for the waybill.</summary>
            public string[] ReportThroughForm(string waybillNo, string bigCode, string smallCode, string desc, string tel, string imageUrl, string station = null)
            {
                var form = (FrmAddProblem)new HtmlHelper().ShowIssueForm(waybillNo, bigCode, smallCode, desc, tel, imageUrl == null ? null : new List<string> { imageUrl });
                form.Show();
                WaitFor(() => form.Visible);
                var chosen = new List<string>();
                if (station != null)
                {
                    var box = Field<NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox>(form, "atxtAcceptStation");
                    chosen.Add(Offered(box, station));
                    box.SelectCurrentItem();
                    chosen.Add(box.Text + " " + box.Tag);
                }
                List<string> messages = Answering(() => Field<Button>(form, "btnSave").PerformClick());
                bool closed = form.IsDisposed || !form.Visible;
                if (!form.IsDisposed) form.Dispose();
                return new[] { string.Join("|", messages), closed.ToString() }.Concat(chosen).Concat(Pieces(waybillNo)).ToArray();
            }

            /// <summary>Opens the report form for 无人收件 and types into the new receiver's province, city and county boxes (the city
            /// also '3201', of another province), choosing the first row offered; then 解析 the text, and 解析 with the text box emptied.
            /// Gives the rows offered, each box's name and code after a choice, and the boxes after each 解析.</summary>
            public string[] NewReceiverBoxes(string waybillNo, string text)
            {
                using (var form = (FrmAddProblem)new HtmlHelper().ShowIssueForm(waybillNo, "10108", "1010801", "", "13900000009", null))
                {
                    form.Show();
                    WaitFor(() => form.Visible);
                    Func<string, NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox> box = name => Field<NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox>(form, name);
                    Func<string, string> choose = name => { box(name).SelectCurrentItem(); return box(name).Text + " " + box(name).Tag; };
                    var seen = new List<string> { Offered(box("s_acp_prov"), "33"), choose("s_acp_prov"), Offered(box("s_acp_city"), "3201"), Offered(box("s_acp_city"), "3301"),
                        choose("s_acp_city"), Offered(box("s_acp_area"), "3301"), choose("s_acp_area") };
                    Func<string> boxes = () => string.Join(" ", new[] { "txtNewPerson", "txtNewPhone", "s_acp_prov", "s_acp_city", "s_acp_area" }
                        .SelectMany(name => new[] { Field<Control>(form, name).Text, Field<Control>(form, name).Tag as string }).Where(v => v != null).Concat(new[] { Field<Control>(form, "txtAddress").Text }));
                    foreach (string memo in new[] { text, "" })
                    {
                        Field<Control>(form, "MemoNewInfo").Text = memo;
                        Field<Button>(form, "btnAnalysis").PerformClick();
                        seen.Add(boxes());
                    }
                    return seen.ToArray();
                }
            }

            /// <summary>Types the text into the auto-complete box in place of its text, as the keyboard does; gives the rows that its list offers ('|' between rows).</summary>
            private static string Offered(NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox box, string text)
            {
                box.Focus();
                box.SelectAll();
                box.SelectedText = text;
                var view = (global::DevExpress.XtraGrid.Views.Grid.GridView)box.Popup.Controls.OfType<global::DevExpress.XtraGrid.GridControl>().Single().MainView;
                return string.Join("|", Enumerable.Range(0, view.RowCount).Select(r => string.Join(" ", view.Columns.Cast<global::DevExpress.XtraGrid.Columns.GridColumn>().Select(c => view.GetRowCellDisplayText(r, c)))));
            }

            /// <summary>Saves the report form with an empty waybill number, then with the waybill but no problem type.</summary>
            public string[] RefusedReports(string waybillNo)
            {
                var form = (FrmAddProblem)new HtmlHelper().ShowIssueForm("", "10106", "1010601", "收件人要求改址", "13900000009", null);
                form.Show();
                var messages = Answering(() => Field<Button>(form, "btnSave").PerformClick());
                Field<Control>(form, "txtWaybillNo").Text = waybillNo;
                Field<global::DevExpress.XtraEditors.LookUpEdit>(form, "cmbBigProblem").EditValue = "-1";
                messages.AddRange(Answering(() => Field<Button>(form, "btnSave").PerformClick()));
                form.Dispose();
                return messages.Concat(Pieces(waybillNo)).ToArray();
            }

            /// <summary>The pieces that the query finds for the waybill: desc, type and its name, small type, phone, pictures, station, status.</summary>
            public string[] Pieces(string waybillNo)
            {
                HttpProblemSelectResp found = IssueExepressClientHelper.SelectIssue(new HttpProblemSelectReqs { waybillNo = waybillNo });
                return found.list.Select(p => string.Join(";", p.IssueDesc, p.IssueType, p.IssueTypeName, p.IssueSmallType, p.Mobile, p.Images == null ? 0 : p.Images.Count, p.RecOrgCode, p.Status)).ToArray();
            }

            /// <summary>Reports a piece through the helper, opens the detail form on the waybill, and builds the page's parts;
            /// last the page's HTML as BillBaseInfors puts it together (Mono's WebBrowser keeps no page to read back).</summary>
            public string[] DetailPage(string waybillNo, string problemDesc)
            {
                IssueExepressClientHelper.UploadIssue(new List<IssueExpressInfo>
                {
                    new IssueExpressInfo { WaybillNo = waybillNo, IssueType = "10108", IssueTypeName = "无人收件", IssueSmallType = "1010801", IssueDesc = problemDesc, RecOrgCode = "ST0001", Mobile = "13900000009" }
                });
                using (var form = new FrmWaybillBaseInfo())
                {
                    form.Show();
                    form.OnNotify(waybillNo);
                    var biz = new WaybillNoBiz();
                    JgWaybillAllInfo info = biz.NewWaybillBaseInfo(waybillNo, false);
                    string deliveryName, deliveryCode;
                    List<string> users;
                    string digest = biz.ExpWaybillDigestDisplay(info, waybillNo, out deliveryName, out deliveryCode);
                    string trace = biz.WaybillTraceQuery(info, waybillNo, deliveryName, deliveryCode);
                    string problems = biz.ProblemSearch(info, waybillNo, out users);
                    string page = C5.CRM.Client.Common.WebBrowseStyleHelper.GetHtmlHead(new List<string> { "swbilldetail" }) + digest + trace + problems + biz.ExpuzSearch(info, waybillNo);
                    // the text as a browser shows it (the HTML encoder may write characters as references)
                    return new[] { form.Visible.ToString(), digest, trace, problems }.Select(System.Net.WebUtility.HtmlDecode).Concat(new[] { string.Join(",", users), page }).ToArray();
                }
            }

            /// <summary>Reports a piece on the waybill, replies to it with each text in turn, and gives the problem panel with its deals
            /// (ProblemSearch with isNeedDealButton, as BillSignBaseInfo builds it; the panel is built where isFindExpissueInfo is not 1), as a browser shows the text.</summary>
            public string ProblemPanelWithDeals(string waybillNo, params string[] replies)
            {
                IssueExepressClientHelper.UploadIssue(new List<IssueExpressInfo>
                {
                    new IssueExpressInfo { WaybillNo = waybillNo, IssueType = "10108", IssueTypeName = "无人收件", IssueSmallType = "1010801", IssueDesc = "电话不通", RecOrgCode = "ST0001", Mobile = "13900000009" }
                });
                string id = IssueExepressClientHelper.SelectIssue(new HttpProblemSelectReqs { waybillNo = waybillNo }).list[0].ID;
                foreach (string reply in replies)
                    IssueExepressClientHelper.IssueReply(new IssueReplyRequst { IssueId = id, WaybillNo = waybillNo, DealOrgCode = "ST0001", DealContent = reply, EmpCode = "1001" });
                var biz = new WaybillNoBiz();
                List<string> users;
                JgWaybillAllInfo info = biz.NewWaybillBaseInfo(waybillNo, false);
                info.isFindExpissueInfo = "0";
                return System.Net.WebUtility.HtmlDecode(biz.ProblemSearch(info, waybillNo, false, out users));
            }

            /// <summary>The waybill's base-info page as WaybillNoBiz builds it (its digest table), as a browser shows the text.</summary>
            public string BaseInfoPage(string waybillNo)
            {
                var biz = new WaybillNoBiz();
                return System.Net.WebUtility.HtmlDecode(biz.GetWaybillBaseInfo(biz.NewWaybillBaseInfo(waybillNo, false), false));
            }

            /// <summary>The simple digest's delivery person (name, code) handed to the simple trace, as the full pair is joined; then that trace's text.</summary>
            public string[] SimpleDigestAndTrace(string waybillNo)
            {
                var biz = new WaybillNoBiz();
                JgWaybillAllInfo info = biz.NewWaybillBaseInfo(waybillNo, false);
                string name, code;
                biz.SimpleExpWaybillDigestDisplay(info, waybillNo, out name, out code);
                return new[] { name, code, System.Net.WebUtility.HtmlDecode(biz.SimpleWaybillTraceQuery(info, waybillNo, name, code)) };
            }

            /// <summary>Subscribes the waybill's track, then cancels the subscription twice.</summary>
            public string[] SubscribeAndCancel(string waybillNo)
            {
                string error = SubscribeHelper.SubscribeWaybillNo(waybillNo, "运单改址");
                return new[] { error ?? "", SubscribeHelper.CancelSubscribe(waybillNo).ToString(), SubscribeHelper.CancelSubscribe(waybillNo).ToString() };
            }

            /// <summary>Subscribes the waybill's track with the subscription service down; gives the error that the
            /// subscription gives and the message of the failure that a request to the service meets.</summary>
            public string[] SubscribeWithoutService(string waybillNo)
            {
                string error = SubscribeHelper.SubscribeWaybillNo(waybillNo, "运单改址");
                string failure = "";
                try
                {
                    System.Net.WebRequest.Create(SystemData.GetStringValue("NORRAREL.TPL.QueryInfoCenter.GetWaybillInfoForNetSmallAppApi", "ServiceUrl") + "/v1/test/subscribe/addOrbitSubscribe").GetResponse().Close();
                }
                catch (System.Net.WebException ex)
                {
                    failure = ex.Message;
                }
                return new[] { error ?? "", failure };
            }

            /// <summary>Opens the detail form and notifies it of each list of waybills in turn (OnNotify with the pieces' JSON);
            /// gives the texts of the message boxes shown, each answered OK.</summary>
            public string[] BoxesWhenNotified(params string[][] notifications)
            {
                using (var form = new FrmWaybillBaseInfo())
                    return Answering(() =>
                    {
                        form.Show();
                        foreach (string[] waybills in notifications)
                            form.OnNotify(waybills.Select(w => (object)Newtonsoft.Json.JsonConvert.SerializeObject(new IssueHtmlInfo { waybillNo = w })).ToArray(), "1");
                    }).ToArray();
            }

            /// <summary>Reports the waybill as over range, then queries the reports of the waybill.</summary>
            public string[] ReportAndQueryOverRange(string waybillNo)
            {
                var helper = new OverRangeHelper();
                string reported = helper.ReportOverRange(new OverRangeReportInfo { WaybillNo = waybillNo, DestAmt = "12", DestContent = "收件地址超区", UzPointId = "UZ01", UzPoint = "城东超区点", VenderCode = "IC000022" });
                SearchExpuzResponseInfo found = helper.SearchExpuzInfo(new QueryRequestInfo { WayBillNo = waybillNo });
                return new[] { reported }.Concat(found.ExpuzList.Select(r => string.Join(";", r.WaybillNo, r.SourceOrgCode, r.Reporter, r.StatusName, r.UzPoint, r.DestContent))).ToArray();
            }

            /// <summary>The WCF services of WcfConfig.xml at this server's port.</summary>
            public void PointWcfAt(int wcfPort)
            {
                var configs = (System.Collections.IEnumerable)typeof(NORRAREL.Framework.Client.Net.ConfigBulider).GetField("WcfConfigs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                foreach (NORRAREL.Framework.Client.Net.ConfigBulider.WcfConfigInfo config in configs.Cast<NORRAREL.Framework.Client.Net.ConfigBulider.WcfConfigInfo>())
                    config.Address = config.Address.Replace("http://127.0.0.1:8091", "http://127.0.0.1:" + wcfPort);
            }

            /// <summary>The detail page's look-ups as its script calls them: a station's phone, its manager's line (also by DisplyInfo's type 7), the users that
            /// the online chat list shows for a 分部 (and its parent station), a worker's phone; then the station's phone, line and
            /// the worker's phone for unknown codes.</summary>
            public string[] StationAndWorkerLookUps()
            {
                var biz = new WaybillNoBiz();
                ShowIMBiz.ShowStationOnlineForm("ST0011", "880000000001");
                var list = Field<ListBox>(Application.OpenForms.OfType<FrmChatList>().Single(), "lstUsers");
                string chatUsers = string.Join(",", list.Items.Cast<object>().Select(list.GetItemText));
                list.FindForm().Dispose();
                return new[]
                {
                    biz.GetOrgDetailInfo("ST0001"), WaybillDetailHtmlTag.OrgManagerInfo("ST0002"), WaybillDetailHtmlTag.DisplyInfo("ST0002", "7"), chatUsers,
                    biz.GetWorkerTel("1001"), biz.GetOrgDetailInfo("ST9999"), WaybillDetailHtmlTag.OrgManagerInfo("ST9999"), biz.GetWorkerTel("9999")
                };
            }

            /// <summary>The waybill's exception trace, its container's last position and a user's online state, then the
            /// trace of an unknown waybill; the boxes shown come last.</summary>
            public string[] TraceAndPosition(string waybillNo, string containerNo, string userCode)
            {
                var biz = new WaybillNoBiz();
                var found = new List<string>();
                List<string> boxes = Answering(() => found.AddRange(new[]
                {
                    biz.GetExceptInfo(waybillNo), biz.GetGPSInfo(waybillNo + "|" + containerNo),
                    biz.GetOnlineStatusAsync(new List<string> { userCode }), biz.GetExceptInfo("889999999999")
                }));
                return found.Select(s => s == null ? null : System.Net.WebUtility.HtmlDecode(s)).Concat(boxes).ToArray();
            }

            /// <summary>Asks for the waybill's signed-receipt image: the QR confirmation opens; the app's answer with another
            /// user's QR token, then with the user's own. Gives whether the first left it open, the image, and an unknown waybill's.</summary>
            public string[] ReceiptImageAfterQrConfirmation(string waybillNo, string otherToken, string ownToken)
            {
                var biz = new WaybillNoBiz();
                bool leftOpen = false;
                int answers = 0;
                string image;
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var open = Application.OpenForms.OfType<NORRAREL.Framework.Client.CoreManager.FrmQRSecret>().FirstOrDefault(f => f.Visible);
                        if (open == null) return;
                        // as the page's script hands on the app's answer
                        NORRAREL.Framework.Client.CoreManager.LoginAuthInfo.AuthInfo.CheckByQRcode(0, answers++ == 0 ? otherToken : ownToken, "1001");
                        leftOpen |= answers == 1 && open.Visible;
                    };
                    timer.Start();
                    image = biz.GetReceiveInfo(waybillNo + "|ST0001|ST0001");
                }
                return new[] { leftOpen.ToString(), image, biz.GetReceiveInfo("889999999999|ST0001|ST0001") };
            }

            /// <summary>Reports a piece on the waybill and looks up its full numbers as the page does (GetAddProblemBatchTel),
            /// answering the boxes and typing each code into the SMS check in turn; gives the boxes' texts and whether a
            /// number was shown.</summary>
            public string[] FullPhoneAfterSmsCheck(string waybillNo, params string[] codes)
            {
                IssueExepressClientHelper.UploadIssue(new List<IssueExpressInfo>
                {
                    new IssueExpressInfo { WaybillNo = waybillNo, IssueType = "10108", IssueTypeName = "无人收件", IssueSmallType = "1010801", IssueDesc = "电话不通", RecOrgCode = "ST0002", Mobile = "13900000009" }
                });
                var biz = new WaybillNoBiz();
                List<string> users;
                biz.ProblemSearch(biz.NewWaybillBaseInfo(waybillNo, false), waybillNo, out users);
                string id = IssueExepressClientHelper.SelectIssue(new HttpProblemSelectReqs { waybillNo = waybillNo }).list[0].ID;
                var texts = new List<string>();
                var left = new Queue<string>(codes);
                bool waiting = false;
                string shown, copyId;
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                        if (box != null)
                        {
                            texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                            box.DialogResult = DialogResult.OK;
                            box.Close();
                            waiting = false;
                            return;
                        }
                        var check = Application.OpenForms.OfType<FrmVerification>().FirstOrDefault(f => f.Visible);
                        if (check == null || waiting) return;
                        if (left.Count == 0) { check.Close(); return; }
                        waiting = true;
                        Field<TextBox>(check, "txtCode").Text = left.Dequeue();
                        check.BeginInvoke((Action)Field<Button>(check, "btnOK").PerformClick);
                    };
                    timer.Start();
                    shown = biz.GetAddProblemBatchTel(id + "|" + waybillNo, out copyId);
                }
                return texts.Concat(new[] { (!string.IsNullOrEmpty(shown)).ToString() }).ToArray();
            }

            /// <summary>Runs the action, answering (OK) each message box it shows; gives their texts.</summary>
            private static List<string> Answering(Action action)
            {
                var texts = new List<string>();
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                        {
                            texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                            box.DialogResult = DialogResult.OK;
                            box.Close();
                        }
                    };
                    timer.Start();
                    action();
                }
                return texts;
            }

            private static T Field<T>(object owner, string name)
            {
                return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
            }

            private static void WaitFor(Func<bool> done)
            {
                DateTime end = DateTime.Now.AddSeconds(30);
                while (!done() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
        }
    }
}
