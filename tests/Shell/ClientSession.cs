using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C5Client.Tests.Net;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Client.Start;
using NORRAREL.SecurityCenter.Core;
using StandIn.Server;

namespace C5Client.Tests.Shell
{
    /// <summary>
    /// The client started as a user starts it: in an AppDomain of its own, with the start's config
    /// (NORRAREL.Framework.Client.Start.exe.config), its Main running the message loop on a thread of its own, against
    /// the stand-in server on free ports with a copy of its data (ServiceSettings.xml and the config pointed at it). Run hands a test
    /// body (a lambda that captures nothing) into that domain.
    /// </summary>
    public sealed class ClientSession : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "c5shell-" + Guid.NewGuid().ToString("N"));
        private readonly StandInServer server;
        private readonly AppDomain domain;
        private readonly Remote remote;

        public ClientSession()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(Path.Combine(baseDir, "ServerData"), "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(folder, "ServerData", file.Substring(Path.Combine(baseDir, "ServerData").Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            int port = NetServerFixture.FreePort(), wcfPort = NetServerFixture.FreePort();
            server = new StandInServer(port, wcfPort, Path.Combine(folder, "ServerData"));
            server.Start();
            foreach (string file in new[] { "ServiceSettings.xml", "NORRAREL.Framework.Client.Start.exe.config" })
                File.WriteAllText(Path.Combine(folder, file), File.ReadAllText(Path.Combine(baseDir, file)).Replace("http://127.0.0.1:8090", "http://127.0.0.1:" + port));
            domain = AppDomain.CreateDomain("client", null, new AppDomainSetup
            {
                // as a started program's, the folder ends with a separator: the client joins file names to it
                ApplicationBase = baseDir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar,
                ConfigurationFile = Path.Combine(folder, "NORRAREL.Framework.Client.Start.exe.config")
            });
            remote = (Remote)domain.CreateInstanceAndUnwrap(typeof(Remote).Assembly.FullName, typeof(Remote).FullName);
            remote.Start(folder, port, wcfPort);
        }

        public void Run(Action body)
        {
            remote.Run(body);
        }

        public void Dispose()
        {
            remote.Stop();
            AppDomain.Unload(domain);
            server.Dispose();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private class Remote : MarshalByRefObject
        {
            private Thread ui;

            public void Start(string folder, int port, int wcfPort)
            {
                ServiceSettings.DbSettingsFileName = Path.Combine(folder, "ServiceSettings.xml");
                // the WCF services (WcfConfig.xml) on the server's port, the local master data (|DataDirectory|) in the session's folder
                var configs = (System.Collections.IEnumerable)typeof(ConfigBulider).GetField("WcfConfigs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                foreach (ConfigBulider.WcfConfigInfo config in configs)
                    config.Address = config.Address.Replace("http://127.0.0.1:8091", "http://127.0.0.1:" + wcfPort);
                AppDomain.CurrentDomain.SetData("DataDirectory", folder + Path.DirectorySeparatorChar);
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // the master-data download's address is a setting of this machine's settings file
                C5.Common.Client.BaseRegularSettings.Instance().SetValue(C5.Common.Client.BaseRegularSettingKeys.AUTH_SERVICE_URL, "http://127.0.0.1:" + port + "/");
                ui = new Thread(() => typeof(FrmLogin).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                Client.WaitFor(() => FrmMainParent.GetFormLogin != null && ((Form)FrmMainParent.GetFormLogin).IsHandleCreated);
            }

            public void Run(Action body)
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString());
                }
            }

            /// <summary>Ends the program as a user does: closes the main window, or the login form and confirms; a
            /// message box that the closing program shows is answered.</summary>
            public void Stop()
            {
                if (Client.Main != null && Client.Ui(() => Client.Main.Visible))
                    Client.Click(() => Client.Main.Close());
                else
                    Client.Click(() => Client.Login.Close());
                DateTime end = DateTime.Now.AddSeconds(30);
                while (!ui.Join(200) && DateTime.Now < end)
                {
                    try
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                            box.BeginInvoke((Action)(() => box.DialogResult = DialogResult.Yes));
                    }
                    catch (InvalidOperationException)
                    {
                        // the forms changed while they were looked at: look again
                    }
                }
            }
        }
    }

    /// <summary>What a user does and sees, inside the client's domain.</summary>
    public static class Client
    {
        public static Form Login
        {
            get { return (Form)FrmMainParent.GetFormLogin; }
        }

        public static T Ui<T>(Func<T> read)
        {
            return (T)Login.Invoke(read);
        }

        public static void Ui(Action act)
        {
            Login.Invoke(act);
        }

        /// <summary>Does it on the UI thread without waiting, as a click that may open a modal box.</summary>
        public static void Click(Action act)
        {
            Login.BeginInvoke(act);
        }

        public static void WaitFor(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("waited " + seconds + " s");
                Thread.Sleep(100);
            }
        }

        /// <summary>A private or protected field of the control or form, as the designer declared it.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static FrmMainBase Main
        {
            get { return FrmMainParent.GetFrmMain; }
        }

        /// <summary>Clicks a control that has no PerformClick (a label, a link, a picture).</summary>
        public static void Press(Control control)
        {
            control.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>The object that the form's browser (the field of that name) binds for page script under that name.</summary>
        public static dynamic PageObject(object form, string browserField, string name = "QRcode")
        {
            return Field<CefSharp.WinForms.ChromiumWebBrowser>(form, browserField).BoundObjects[name];
        }

        /// <summary>Signs in on the login form's SMS page (the picture beside the QR page switches to it): work number
        /// and mobile, send the code, enter it, log in.</summary>
        public static void SignInBySms(string workNumber = "20001001", string mobile = "13800001001", string code = "260101")
        {
            Ui(() =>
            {
                Press(Field<Control>(Login, "picLogin"));
                Field<Control>(Login, "txtUserName").Text = workNumber;
                Field<Control>(Login, "txtPassword").Text = mobile;
            });
            Click(() =>
            {
                var codeBox = Field<DevExpress.XtraEditors.ButtonEdit>(Login, "txtVerificationCode");
                codeBox.Parent.Controls.OfType<Button>().First(b => b.Tag == codeBox.Properties.Buttons[0]).PerformClick();
            });
            Ui(() => Field<Control>(Login, "txtVerificationCode").Text = code);
            Click(() => Field<Button>(Login, "btnLogin").PerformClick());
        }

        public static void WaitForMainWindow()
        {
            WaitFor(() => Main != null && Main.IsHandleCreated && Ui(() => Main.Visible));
        }

        /// <summary>Waits for the message box that the client shows, answers it and gives its text; then waits for
        /// the code that showed it to go on (as a user's next click comes after that).</summary>
        public static string Answer(DialogResult answer = DialogResult.OK, int seconds = 30)
        {
            string text = null;
            WaitFor(() => Ui(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return false;
                text = Field<string>(box, "msgbox_text");
                box.DialogResult = answer;
                return true;
            }), seconds);
            WaitFor(() => !CommonUI.IsShowMessageBox);
            return text;
        }
    }
}
