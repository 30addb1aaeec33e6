using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C5.ET.Service.ElectronicTicket.Contract.IService;
using C5Client.Tests.Net;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using StandIn.Server;

namespace C5Client.Tests.Vouchers
{
    /// <summary>
    /// The voucher and notice screens as the client runs them: the stand-in server on free ports with a copy of its data,
    /// and the client in an AppDomain of its own (its sign-in settings, ServiceSettings.xml and the voucher service's WcfConfig
    /// address pointed at that server, user 1001 of station ST0001 signed in), its screens on a UI thread of their own. Run hands a test body
    /// (a lambda that captures nothing) into that domain.
    /// </summary>
    public sealed class VoucherClient : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "c5vouchers-" + Guid.NewGuid().ToString("N"));
        private readonly StandInServer server;
        private readonly AppDomain domain;
        private readonly Remote remote;

        public VoucherClient()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string data = Path.Combine(baseDir, "ServerData");
            foreach (string file in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(folder, "ServerData", file.Substring(data.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            int port = NetServerFixture.FreePort(), wcfPort = NetServerFixture.FreePort();
            server = new StandInServer(port, wcfPort, Path.Combine(folder, "ServerData"));
            server.Start();
            File.WriteAllText(Path.Combine(folder, "ServiceSettings.xml"),
                File.ReadAllText(Path.Combine(baseDir, "ServiceSettings.xml")).Replace("http://127.0.0.1:8090", "http://127.0.0.1:" + port));
            File.WriteAllText(Path.Combine(folder, "client.config"), @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <sectionGroup name=""spring""><section name=""context"" type=""Spring.Context.Support.ContextHandler, Spring.Core"" /></sectionGroup>
    <sectionGroup name=""securityCenter""><section name=""securityConfiguration"" type=""NORRAREL.SecurityCenter.Core.SecurityCenterSettings, NORRAREL.SecurityCenter.Core"" /></sectionGroup>
  </configSections>
  <spring><context><resource uri=""file://~/SecurityCenter.objects.xml"" /><resource uri=""file://~/Mdm.objects.xml"" /></context></spring>
  <securityCenter><securityConfiguration><settings appId=""6f1c8f4e-2b7a-4c55-9d0e-3a1f5b7c9e21"" appName=""c5"" loginUrl=""http://127.0.0.1:" + port + @"/"" /></securityConfiguration></securityCenter>
</configuration>");
            domain = AppDomain.CreateDomain("vouchers", null, new AppDomainSetup { ApplicationBase = baseDir, ConfigurationFile = Path.Combine(folder, "client.config") });
            remote = (Remote)domain.CreateInstanceAndUnwrap(typeof(Remote).Assembly.FullName, typeof(Remote).FullName);
            remote.Start(Path.Combine(folder, "ServiceSettings.xml"), wcfPort, folder);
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

            public void Start(string settingsFile, int wcfPort, string folder)
            {
                ServiceSettings.DbSettingsFileName = settingsFile;
                Screens.Folder = folder;
                var configs = (IEnumerable)typeof(ConfigBulider).GetField("WcfConfigs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                foreach (ConfigBulider.WcfConfigInfo config in configs.Cast<ConfigBulider.WcfConfigInfo>()
                             .Where(c => c.ServiceInterfaceTypeName == typeof(ITiketSourceService).FullName))
                    config.Address = "http://127.0.0.1:" + wcfPort + "/TiketSourceService";
                AuthManager.Authenticate("1001", "c5-1001", "ST0001");
                ui = new Thread(() =>
                {
                    Screens.Host = new Form { ShowInTaskbar = false };
                    Screens.Host.CreateControl();
                    IntPtr handle = Screens.Host.Handle;
                    Application.Run();
                }) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                Screens.WaitFor(() => Screens.Host != null && Screens.Host.IsHandleCreated);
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

            public void Stop()
            {
                // A box or dialog that a failed test left open is closed first, so that the UI thread can end. Mono's
                // message loop at times misses the quit message; the domain's unload then ends the thread.
                Screens.Host.BeginInvoke((Action)(() =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Screens.Host).ToList())
                        form.Close();
                    Application.ExitThread();
                }));
                ui.Join(1000);
            }
        }
    }

    /// <summary>What a user does and sees, inside the client's domain.</summary>
    public static class Screens
    {
        public static Form Host;

        /// <summary>A folder of this test's own, for the files it saves and imports.</summary>
        public static string Folder;

        /// <summary>Runs it on the UI thread and gives its result; fails if the UI thread stays busy for a minute.</summary>
        public static T Ui<T>(Func<T> read)
        {
            IAsyncResult call = Host.BeginInvoke(read);
            if (!call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("the UI thread was busy for 60 s");
            return (T)Host.EndInvoke(call);
        }

        public static void Ui(Action act)
        {
            Ui(() => { act(); return 0; });
        }

        /// <summary>Does it on the UI thread without waiting, as a click that may open a modal box.</summary>
        public static void Click(Action act)
        {
            // as a user clicks only when the last box's call has returned (until then the screen shows no other box)
            WaitFor(() => !Ui(() => NORRAREL.Framework.Client.CoreManager.CommonUI.IsShowMessageBox));
            Host.BeginInvoke(act);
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

        /// <summary>Opens the screen as the main window does, and waits until its drop-downs are filled.</summary>
        public static T Open<T>(params string[] lookUps) where T : Form, new()
        {
            T form = Ui(() =>
            {
                var f = new T();
                f.Show();
                return f;
            });
            foreach (string name in lookUps)
                WaitFor(() => Ui(() => Field<global::DevExpress.XtraEditors.LookUpEdit>(form, name).EditValue != null));
            return form;
        }

        /// <summary>A private field of the control or form (or of the user control that a field names, "uc.field").</summary>
        public static T Field<T>(object owner, string name)
        {
            foreach (string part in name.Split('.'))
            {
                FieldInfo field = null;
                for (Type type = owner.GetType(); type != null && field == null; type = type.BaseType)
                    field = type.GetField(part, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field == null)
                    throw new MissingFieldException(owner.GetType().Name, part);
                owner = field.GetValue(owner);
            }
            return (T)owner;
        }

        /// <summary>Waits for the message box that the screen shows, answers it and gives its text.</summary>
        public static string Answer(DialogResult answer = DialogResult.OK, int seconds = 60)
        {
            string text = null;
            WaitFor(() => Ui(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return false;
                text = Field<string>(box, "msgbox_text");
                box.DialogResult = answer;
                box.Close();
                return true;
            }), seconds);
            return text;
        }

        /// <summary>Whether the file that a screen saves is there and closed (the screen holds it open while it writes).</summary>
        public static bool Written(string path)
        {
            try
            {
                File.OpenRead(path).Dispose();
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>Waits for the save or open file dialog, enters the path and accepts it.</summary>
        public static void ChooseFile(string path)
        {
            WaitFor(() => Ui(() =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("CommonDialog"));
                if (dialog == null)
                    return false;
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                return true;
            }));
        }

        public static ITiketSourceService Service
        {
            get { return ServiceProxyFactory.Create<ITiketSourceService>("CRM"); }
        }
    }
}
