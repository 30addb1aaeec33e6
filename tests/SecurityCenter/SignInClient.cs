using System;
using System.IO;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;

namespace C5Client.Tests.SecurityCenter
{
    /// <summary>
    /// The client side of a sign-in test, in an AppDomain of its own: the program's config sections (spring/context
    /// naming SecurityCenter.objects.xml, securityCenter/securityConfiguration with the application id), and
    /// ServiceSettings.xml pointed at the stand-in server's port; a fresh domain starts AuthManager anew.
    /// </summary>
    public sealed class SignInClient : IDisposable
    {
        public const string AppId = "6f1c8f4e-2b7a-4c55-9d0e-3a1f5b7c9e21";
        private AppDomain domain;
        private string folder;
        private Remote remote;

        /// <summary>Creates the client domain; settingsEdit changes the ServiceSettings.xml text it reads.</summary>
        public static SignInClient Create(int port, Func<string, string> settingsEdit = null)
        {
            string folder = Path.Combine(Path.GetTempPath(), "c5signin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string settings = File.ReadAllText(Path.Combine(baseDir, "ServiceSettings.xml")).Replace("http://127.0.0.1:8090", "http://127.0.0.1:" + port);
            File.WriteAllText(Path.Combine(folder, "ServiceSettings.xml"), settingsEdit == null ? settings : settingsEdit(settings));
            File.WriteAllText(Path.Combine(folder, "client.config"), @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <sectionGroup name=""spring""><section name=""context"" type=""Spring.Context.Support.ContextHandler, Spring.Core"" /></sectionGroup>
    <sectionGroup name=""securityCenter""><section name=""securityConfiguration"" type=""NORRAREL.SecurityCenter.Core.SecurityCenterSettings, NORRAREL.SecurityCenter.Core"" /></sectionGroup>
  </configSections>
  <spring><context><resource uri=""file://~/SecurityCenter.objects.xml"" /></context></spring>
  <securityCenter><securityConfiguration><settings appId=""" + AppId + @""" appName=""c5"" loginUrl=""http://127.0.0.1:" + port + @"/"" /></securityConfiguration></securityCenter>
</configuration>");
            var domain = AppDomain.CreateDomain("signin", null, new AppDomainSetup { ApplicationBase = baseDir, ConfigurationFile = Path.Combine(folder, "client.config") });
            var remote = (Remote)domain.CreateInstanceAndUnwrap(typeof(Remote).Assembly.FullName, typeof(Remote).FullName);
            remote.Init(Path.Combine(folder, "ServiceSettings.xml"));
            return new SignInClient { domain = domain, folder = folder, remote = remote };
        }

        /// <summary>The stand-in server's data folder beside the tests.</summary>
        public static string ServerDataDir
        {
            get { return new[] { "ServerData", "data" }.Select(d => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, d)).First(Directory.Exists); }
        }

        /// <summary>Removes the offline sign-in data that an online sign-in leaves beside the program.</summary>
        public static void ForgetOfflineData()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, OfflineConst.SavedFileName));
        }

        /// <summary>
        /// Signs in as the client does (008's LoginTask over LHLoginTool, the sign-in service's password login, as the
        /// re-login form runs it), in the calling domain: the user's login name is then the work number.
        /// </summary>
        public static void RunClientSignIn(string workNumber, string password)
        {
            string refused = null;
            var task = new LoginTask(() => new[] { workNumber, password, "" });
            task.Message += (message, stop) => refused = stop ? message : refused;
            task.Do();
            if (refused != null) throw new Exception(refused);
        }

        public void SignInAtClient(string workNumber, string password) { remote.SignInAtClient(workNumber, password); }
        public string SignIn(string loginName, string password, string stationId) { return remote.SignIn(loginName, password, stationId); }
        public string SignInByMobile(string loginName, string mobile, string code) { return remote.SignInByMobile(loginName, mobile, code); }
        public string UserName { get { return remote.UserName; } }
        public bool IsOffline { get { return remote.IsOffline; } }
        public string[] MenuUrls { get { return remote.MenuUrls; } }
        public bool HasFunctionRight(string url, string key) { return remote.HasFunctionRight(url, key); }

        public void Dispose()
        {
            AppDomain.Unload(domain);
            Directory.Delete(folder, true);
        }

        /// <summary>Runs in the client domain.</summary>
        public class Remote : MarshalByRefObject
        {
            public void Init(string settingsFile)
            {
                ServiceSettings.DbSettingsFileName = settingsFile;
            }

            public void SignInAtClient(string workNumber, string password)
            {
                RunClientSignIn(workNumber, password);
            }

            public string SignIn(string loginName, string password, string stationId)
            {
                return AuthManager.Authenticate(loginName, password, stationId);
            }

            public string SignInByMobile(string loginName, string mobile, string code)
            {
                return AuthManager.AuthenticateByMobile(loginName, mobile, code);
            }

            public string UserName { get { return AuthManager.AuthUserInfo == null ? null : AuthManager.AuthUserInfo.UserName; } }

            public bool IsOffline { get { return AuthManager.IsOffline; } }

            public string[] MenuUrls { get { return AuthManager.AuthMenus == null ? null : AuthManager.AuthMenus.Select(m => m.Url).ToArray(); } }

            public bool HasFunctionRight(string url, string key)
            {
                return AuthManager.HasFunctionRight(url, key);
            }
        }
    }
}
