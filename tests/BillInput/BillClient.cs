using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C5.Common.Client;
using C5Client.Tests.Net;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using StandIn.Server;
using static C5Client.Tests.Vouchers.Screens;

namespace C5Client.Tests.BillInput
{
    /// <summary>
    /// The waybill input screen (004) as the client runs it: the stand-in server on free ports with a copy of its data
    /// (the system parameters and the WCF addresses of the waybill and order services pointed at it), and the client in
    /// an AppDomain of its own with the master data of Mdm.objects.xml, user 1001 of station ST0001 signed in, the
    /// system parameters loaded and the clock started, its screens on a UI thread of their own (Screens of the voucher
    /// tests). Run hands a test body (a lambda that captures nothing) into that domain.
    /// </summary>
    public sealed class BillClient : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "c5bills-" + Guid.NewGuid().ToString("N"));
        private readonly StandInServer server;
        private readonly AppDomain domain;
        private readonly Remote remote;

        public BillClient()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string data = Path.Combine(baseDir, "ServerData");
            int port = NetServerFixture.FreePort(), wcfPort = NetServerFixture.FreePort();
            Directory.CreateDirectory(Path.Combine(folder, "ServerData"));
            foreach (string file in Directory.GetFiles(data, "*.json"))
                File.WriteAllText(Path.Combine(folder, "ServerData", Path.GetFileName(file)),
                    File.ReadAllText(file).Replace("http://127.0.0.1:8090", "http://127.0.0.1:" + port));
            server = new StandInServer(port, wcfPort, Path.Combine(folder, "ServerData"));
            server.Start();
            File.WriteAllText(Path.Combine(folder, "ServiceSettings.xml"),
                File.ReadAllText(Path.Combine(baseDir, "ServiceSettings.xml")).Replace("http://127.0.0.1:8090", "http://127.0.0.1:" + port));
            File.WriteAllText(Path.Combine(folder, "client.config"), @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <sectionGroup name=""spring""><section name=""context"" type=""Spring.Context.Support.ContextHandler, Spring.Core"" /></sectionGroup>
  </configSections>
  <spring><context><resource uri=""file://~/Mdm.objects.xml"" /></context></spring>
</configuration>");
            domain = AppDomain.CreateDomain("bills", null, new AppDomainSetup { ApplicationBase = baseDir, ConfigurationFile = Path.Combine(folder, "client.config") });
            remote = (Remote)domain.CreateInstanceAndUnwrap(typeof(Remote).Assembly.FullName, typeof(Remote).FullName);
            remote.Start(folder, wcfPort);
        }

        /// <summary>The server's copy of a data file, as it keeps it.</summary>
        public string ServerFile(string name)
        {
            return File.ReadAllText(Path.Combine(folder, "ServerData", name));
        }

        public void WriteServerFile(string name, string text)
        {
            File.WriteAllText(Path.Combine(folder, "ServerData", name), text);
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

            public void Start(string folder, int wcfPort)
            {
                ServiceSettings.DbSettingsFileName = Path.Combine(folder, "ServiceSettings.xml");
                AppDomain.CurrentDomain.SetData("DataDirectory", folder + Path.DirectorySeparatorChar);
                Vouchers.Screens.Folder = folder;
                var configs = (IEnumerable)typeof(ConfigBulider).GetField("WcfConfigs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                foreach (ConfigBulider.WcfConfigInfo config in configs.Cast<ConfigBulider.WcfConfigInfo>())
                    config.Address = config.Address.Replace("http://127.0.0.1:8091", "http://127.0.0.1:" + wcfPort);
                AuthManager.AuthUserInfo = new AuthUserInfo("U1001", "1001", "网点操作员", "ST0001", "本地网点", 3, "BRANCH", "D01", "操作部");
                // as after sign-in: the ticket that the encrypted requests carry
                AuthManager.SystemName = 1;
                AuthManager.AuthTicket = "ticket-1001";
                CoreTime.Start(DateTime.Now);
                new SystemParamManagerTask().Do();
                ui = new Thread(() =>
                {
                    Host = new Form { ShowInTaskbar = false };
                    Host.CreateControl();
                    IntPtr handle = Host.Handle;
                    Application.Run();
                }) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                WaitFor(() => Host != null && Host.IsHandleCreated);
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
                // a box or dialog that a failed test left open is closed first, so that the UI thread can end
                Host.BeginInvoke((Action)(() =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Host).ToList())
                        form.Close();
                    Application.ExitThread();
                }));
                ui.Join(10000);
            }
        }
    }
}
