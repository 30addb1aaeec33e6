using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CCWin.SkinControl;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.IM;
using NORRAREL.SecurityCenter.Core;

namespace C5Client.Tests.IM
{
    /// <summary>
    /// One signed-in client in an AppDomain of its own (AuthManager and the NIM stand-in keep their state in statics):
    /// it signs in by work number as the client does (SignInClient.RunClientSignIn), logs into IM (NimLogin), and
    /// opens IMMainForm on a UI thread of its own. The IM screens are driven as a user would, through their handlers.
    /// </summary>
    public sealed class ImClient : IDisposable
    {
        private AppDomain domain;
        private string folder;
        public Remote Ui { get; private set; }

        public static ImClient SignIn(int port, string workNumber, string password)
        {
            string folder = Path.Combine(Path.GetTempPath(), "c5im-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            File.WriteAllText(Path.Combine(folder, "ServiceSettings.xml"),
                File.ReadAllText(Path.Combine(baseDir, "ServiceSettings.xml")).Replace("http://127.0.0.1:8090", "http://127.0.0.1:" + port));
            // The client's config: the tests' own (its binding redirects) with the program's sections.
            XDocument config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            XElement sections = config.Root.Element("configSections");
            if (sections == null)
            {
                config.Root.AddFirst(sections = new XElement("configSections"));
            }
            sections.Add(XElement.Parse(@"<x>
    <sectionGroup name=""spring""><section name=""context"" type=""Spring.Context.Support.ContextHandler, Spring.Core"" /></sectionGroup>
    <sectionGroup name=""securityCenter""><section name=""securityConfiguration"" type=""NORRAREL.SecurityCenter.Core.SecurityCenterSettings, NORRAREL.SecurityCenter.Core"" /></sectionGroup>
</x>").Elements());
            config.Root.Add(XElement.Parse(@"<x>
  <spring><context><resource uri=""file://~/SecurityCenter.objects.xml"" /></context></spring>
  <securityCenter><securityConfiguration><settings appId=""6f1c8f4e-2b7a-4c55-9d0e-3a1f5b7c9e21"" appName=""c5"" loginUrl=""http://127.0.0.1:" + port + @"/"" /></securityConfiguration></securityCenter>
</x>").Elements());
            config.Save(Path.Combine(folder, "client.config"));
            var domain = AppDomain.CreateDomain("im-" + workNumber, null, new AppDomainSetup { ApplicationBase = baseDir, ConfigurationFile = Path.Combine(folder, "client.config") });
            var remote = (Remote)domain.CreateInstanceAndUnwrap(typeof(Remote).Assembly.FullName, typeof(Remote).FullName);
            var client = new ImClient { domain = domain, folder = folder, Ui = remote };
            remote.Start(Path.Combine(folder, "ServiceSettings.xml"), workNumber, password);
            return client;
        }

        /// <summary>Waits until the condition on the client holds.</summary>
        public static T WaitFor<T>(Func<T> read, Func<T, bool> until, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            T value = read();
            while (!until(value) && DateTime.Now < end)
            {
                Thread.Sleep(200);
                value = read();
            }
            return value;
        }

        public void Dispose()
        {
            try { Ui.Exit(); } catch (Exception) { }
            AppDomain.Unload(domain);
            Directory.Delete(folder, true);
        }

        /// <summary>Runs in the client's domain; every call runs on its UI thread.</summary>
        public class Remote : MarshalByRefObject
        {
            private IMMainForm main;
            private Exception startError;

            public override object InitializeLifetimeService()
            {
                return null;
            }

            public void Start(string settingsFile, string workNumber, string password)
            {
                ServiceSettings.DbSettingsFileName = settingsFile;
                SecurityCenter.SignInClient.RunClientSignIn(workNumber, password);
                var ready = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    try
                    {
                        var loggedIn = new ManualResetEvent(false);
                        var login = new NimLogin();
                        login.LoginComplete += () => loggedIn.Set();
                        login.LoginError += code => { startError = new Exception("IM login: " + code); loggedIn.Set(); };
                        login.LoginNim();
                        loggedIn.WaitOne(TimeSpan.FromSeconds(30));
                        main = new IMMainForm();
                        main.Show();
                    }
                    catch (Exception ex)
                    {
                        startError = ex;
                    }
                    ready.Set();
                    Application.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                ready.WaitOne(TimeSpan.FromSeconds(60));
                if (startError != null) throw new Exception(startError.ToString());
            }

            private T OnUi<T>(Func<T> call)
            {
                return (T)main.Invoke(call);
            }

            private void OnUi(Action call)
            {
                main.Invoke(call);
            }

            private static object Field(object owner, string name)
            {
                return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
            }

            private static void Call(object owner, string name, params object[] args)
            {
                owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, args.Select(a => a == null ? typeof(object) : a.GetType()).ToArray(), null)
                    .Invoke(owner, args);
            }

            private static void Click(object owner, string handler)
            {
                owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
            }

            private static T OpenForm<T>() where T : Form
            {
                return Application.OpenForms.OfType<T>().LastOrDefault(f => !f.IsDisposed);
            }

            /// <summary>The names shown in the session list: the recent contacts, then the teams.</summary>
            public string[] Sessions()
            {
                return OnUi(() => ((ChatListBox)Field(main, "chatListHistory")).Items.Cast<ChatListItem>()
                    .SelectMany(i => i.SubItems.Cast<ChatListSubItem>()).Select(s => s.DisplayName).ToArray());
            }

            public string MyName()
            {
                return OnUi(() => ((Control)Field(main, "labelName")).Text);
            }

            /// <summary>Searches the keyword in the IM window and double-clicks the user found under that name.</summary>
            public void OpenFromSearch(string keyword, string userName)
            {
                OnUi(() =>
                {
                    ((Control)Field(main, "txtSearch")).Text = keyword;
                    Click(main, "btnSearch_Click");
                    var list = (ChatListBox)Field(main, "chatListUser");
                    ChatListSubItem item = list.Items[0].SubItems.Cast<ChatListSubItem>().First(s => s.NicName.StartsWith(userName));
                    Call(main, "chatListUser_DoubleClickSubItem", list, new ChatListEventArgs(item, item), new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                });
            }

            /// <summary>Double-clicks the session of that name in the session list.</summary>
            public void OpenSession(string displayName)
            {
                OnUi(() =>
                {
                    var list = (ChatListBox)Field(main, "chatListHistory");
                    ChatListSubItem item = list.Items.Cast<ChatListItem>().SelectMany(i => i.SubItems.Cast<ChatListSubItem>()).First(s => s.DisplayName == displayName);
                    Call(main, "chatListHistory_DoubleClickSubItem", list, new ChatListEventArgs(item, item), new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                });
            }

            private Control CurrentChat()
            {
                ChatFormMerge merge = OpenForm<ChatFormMerge>();
                return merge == null ? null : ((Panel)Field(merge, "panelChat")).Controls.Cast<Control>().FirstOrDefault(c => c.Visible);
            }

            /// <summary>Types the text into the open chat and clicks send.</summary>
            public void Send(string text)
            {
                OnUi(() =>
                {
                    Control chat = CurrentChat();
                    ((RichTextBox)Field(chat, "chatBoxSend")).Text = text;
                    Click(chat, "btnSend_Click");
                });
            }

            /// <summary>Types the text into the open chat, chooses the picture (as the emoticon picker hands it on), types the
            /// text after it and clicks send.</summary>
            public void SendWithPicture(string before, string picture, string after)
            {
                OnUi(() =>
                {
                    Control chat = CurrentChat();
                    var box = (RichTextBox)Field(chat, "chatBoxSend");
                    box.Text = before;
                    box.Select(box.TextLength, 0);
                    Call(chat, "_faceForm_SelectFace", null, new SelectFaceArgs(new ImageEntity(picture)));
                    box.AppendText(after);
                    Click(chat, "btnSend_Click");
                });
            }

            /// <summary>The heading of the open chat, or null.</summary>
            public string ChatTitle()
            {
                return OnUi(() =>
                {
                    Control chat = CurrentChat();
                    return chat == null ? null : ((Control)Field(chat, "lblChatName")).Text;
                });
            }

            /// <summary>The text of the open chat's message history.</summary>
            public string ChatText()
            {
                return OnUi(() =>
                {
                    Control chat = CurrentChat();
                    return chat == null ? "" : ((RichTextBox)Field(chat, "chatBox_history")).Text;
                });
            }

            /// <summary>The marks of that kind (11000 unread, 12000 read) shown in the open chat's message history.</summary>
            public int Marks(int kind)
            {
                return OnUi(() =>
                {
                    var history = (SkinChatRichTextBox)Field(CurrentChat(), "chatBox_history");
                    return history.ListControl.Count(c => !c.IsDisposed && history.Controls.Contains(c) && Convert.ToInt32(c.Tag) == kind);
                });
            }

            /// <summary>Opens the chat record window of the open chat and returns its text once a page came.</summary>
            public string RecordText()
            {
                OnUi(() => Click(CurrentChat(), "toolStripButton1_Click"));
                return ImClient.WaitFor(() => OnUi(() =>
                {
                    ChatRecordForm record = OpenForm<ChatRecordForm>();
                    return record == null ? "" : ((RichTextBox)Field(record, "chatBox_record")).Text;
                }), t => t.Length > 0);
            }

            /// <summary>For each message of the chat record window's pages: whether it is marked as a team chat's.</summary>
            public bool[] RecordGroupFlags()
            {
                return OnUi(() => ((System.Collections.Generic.Dictionary<int, ChatRecordPage>)Field(Field(OpenForm<ChatRecordForm>(), "_persister"), "pagelist")).Values
                    .SelectMany(p => p.Content).Where(r => r.Content != null).Select(r => r.isGroupChat).ToArray());
            }

            /// <summary>Clicks 较早 twice in a row in the chat record window, the second click before the first page came.</summary>
            public void OlderRecordsTwice()
            {
                OnUi(() =>
                {
                    var older = (Button)Field(OpenForm<ChatRecordForm>(), "btnNext");
                    older.PerformClick();
                    older.PerformClick();
                });
            }

            /// <summary>Creates a team through the create and invite forms, choosing the members from the recent contacts.</summary>
            public void CreateTeam(string name, params string[] memberNames)
            {
                OnUi(() =>
                {
                    Click(main, "picGroup_Click");
                    UpDateInformationForm info = OpenForm<UpDateInformationForm>();
                    ((Control)Field(info, "txtName")).Text = name;
                    ((Control)Field(info, "txtMemo")).Text = name + "的成员";
                    Click(info, "btnOK_Click");
                    InviteGroupForm invite = OpenForm<InviteGroupForm>();
                    var users = (ChatListBox)Field(invite, "chatListUser");
                    foreach (string member in memberNames)
                    {
                        ChatListSubItem item = users.Items[2].SubItems.Cast<ChatListSubItem>().First(s => s.DisplayName == member);
                        Call(invite, "chatListUser_DoubleClickSubItem", users, new ChatListEventArgs(item, item), new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                    }
                    Click(invite, "btnOK_Click");
                });
            }

            /// <summary>The members shown in the open team chat.</summary>
            public string[] TeamMembers()
            {
                return OnUi(() =>
                {
                    Control chat = CurrentChat();
                    return chat is ucChatGroupForm ? ((ListBox)Field(chat, "lstMembers")).Items.Cast<object>().Select(o => o.ToString()).ToArray() : new string[0];
                });
            }

            /// <summary>The title of the system notice on screen, or null.</summary>
            public string NoticeTitle()
            {
                return OnUi(() =>
                {
                    NewInformationForm notice = OpenForm<NewInformationForm>();
                    return notice == null ? null : ((Control)Field(notice, "lbTitle")).Text + "|" + ((Control)Field(notice, "lblMemo")).Text;
                });
            }

            /// <summary>Clicks view on the notice; returns the page the IM window asked the shell to open.</summary>
            public string ViewNotice()
            {
                return OnUi(() =>
                {
                    string opened = null;
                    EventInfo notify = main.GetType().GetEvent("ReceiveNotify");
                    Action<object[], string, string, string, string> handler = (append, type, url, dll, menu) => opened = url + "|" + menu;
                    notify.AddEventHandler(main, handler);
                    Click(OpenForm<NewInformationForm>(), "btnView_Click");
                    notify.RemoveEventHandler(main, handler);
                    return opened;
                });
            }

            /// <summary>Switches to the signed-in person's other post as the main window does: the switch of the
            /// sign-in (LHLoginTool.ChangeUser), the IM login of the new user (InitIM), then refreshIM on the IM window.</summary>
            public void SwitchUser()
            {
                JObject post = (JObject)JArray.Parse(AuthManager.AuthUserInfo.Extend09)[0];
                LHLoginTool.ChangeUser((string)post["fromUserCodeEncrypt"], (string)post["toUserCodeEncrypt"]);
                var loggedIn = new ManualResetEvent(false);
                var login = new NimLogin();
                login.LoginComplete += () => loggedIn.Set();
                login.LoginNim();
                loggedIn.WaitOne(TimeSpan.FromSeconds(30));
                OnUi(() => main.refreshIM());
            }

            public void Exit()
            {
                OnUi(() =>
                {
                    main.IMExit();
                    Application.ExitThread();
                });
            }
        }
    }
}
