/*
 * Exercises the client updater against a StandInServer that is started once for the whole test
 * class. UpdateServerFixture makes a temporary root and points FileHelper at its "first" folder
 * before Config is read, so Config writes its update.ini there. It also writes the server's own
 * update.ini with the same file name and salt, then starts the server. Each UpdaterTests instance
 * points Config's static paths at a fresh app folder and temp folder, and the download URL at the
 * server, so tests share the server but not their client files. Serve rewrites the server's update
 * folder. IsNeedUpdate, Downloader, DownloadHelper, the compression adapter and ShellLoader are
 * then checked, the last also by compiling and running a small program.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using C5.Framework.Client.Updater;
using C5.Framework.Client.Updater.AppLoading;
using Microsoft.CSharp;
using StandIn.Server;
using Xunit;

namespace C5Client.Tests.Updater
{
    /// <summary>
    /// The stand-in update server on free ports, serving a folder of its own; the updater's first folder
    /// holds no update.ini, so Config releases its embedded default there.
    /// </summary>
    public class UpdateServerFixture : IDisposable
    {
        /// <summary>
        /// A new GUID for each fixture keeps runs from sharing a folder; Dispose deletes the whole
        /// tree, client folders included.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "updater-tests-" + Guid.NewGuid().ToString("N"));
        public readonly StandInServer Server;

        public UpdateServerFixture()
        {
            // This must come before the first read of Config on the next line, because the Config
            // test expects the released update.ini to be in this "first" folder.
            FileHelper.ApplicationRootPath = Directory.CreateDirectory(Path.Combine(Root, "first")).FullName;
            // The salt that the client side reads is copied into the server's update.ini, so that
            // both ends use the same value.
            string salt = Config.AuthSalt;
            Directory.CreateDirectory(Path.Combine(Root, "server", "update"));
            // The server's update.ini names the same update config file as the client, and its
            // update folder starts empty until a test calls Serve.
            File.WriteAllText(Path.Combine(Root, "server", "update.ini"), "[setting]\nUpdateConfigFileName=" + Config.UpdateConfigFileName + "\nAuthSalt=" + salt + "\n");
            // Two free ports are taken, the same pair of arguments that VoucherClient passes as
            // its HTTP and WCF ports; Root/server is the folder the server serves.
            Server = new StandInServer(Net.NetServerFixture.FreePort(), Net.NetServerFixture.FreePort(), Path.Combine(Root, "server"));
            Server.Start();
        }

        public void Dispose()
        {
            Server.Dispose();
            // An IOException from a folder still in use is ignored, so cleanup cannot fail the
            // test run after the server is already disposed.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The fixture, and so the server, is shared by all tests of this class, while the constructor
    /// below runs again for each test.
    /// </summary>
    public class UpdaterTests : IClassFixture<UpdateServerFixture>
    {
        private readonly UpdateServerFixture fixture;
        private readonly string appDir;

        public UpdaterTests(UpdateServerFixture fixture)
        {
            this.fixture = fixture;
            // Each test gets its own app folder under Root and a sibling folder with a "-temp"
            // suffix, so one test's local and downloaded files never meet another's.
            appDir = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(appDir);
            // An empty manifest is enough for IsNeedUpdate; without any Config.xml it throws
            // FileNotFoundException, as a test below shows.
            File.WriteAllText(Path.Combine(appDir, "Config.xml"), "<UpdateInfo><files /><descriptions /></UpdateInfo>");
            // Config's paths are static, so every test sets them again; xUnit runs the tests of
            // one class one after another, so they don't overwrite each other mid-test.
            FileHelper.ApplicationRootPath = Config.AppPath = appDir;
            Config.TempPath = Directory.CreateDirectory(appDir + "-temp").FullName;
            Config.DownloadUrl = fixture.Server.BaseUrl;
        }

        /// <summary>Puts exactly these files into the server's update folder.</summary>
        private void Serve(params string[] nameAndContent)
        {
            // Files from an earlier Serve are deleted first, so the update folder holds exactly
            // the given files; an odd number of arguments throws IndexOutOfRangeException on the
            // last name.
            string folder = Path.Combine(fixture.Server.DataDir, "update");
            foreach (string file in Directory.GetFiles(folder)) File.Delete(file);
            // Arguments come in name/content pairs: Serve("a.txt", "new") writes a.txt holding
            // "new".
            for (int i = 0; i < nameAndContent.Length; i += 2) File.WriteAllText(Path.Combine(folder, nameAndContent[i]), nameAndContent[i + 1]);
        }

        [Fact]
        public void Config_ReadsTheReleasedUpdateIniAndIniValuesBySectionAndKey()
        {
            // The three values checked are the defaults from that released file.
            Assert.True(File.Exists(Path.Combine(fixture.Root, "first", "update.ini")));
            Assert.Equal("NORRAREL.Framework.Client.Start.exe", Config.AppName);
            Assert.Equal(30000, Config.DownloadTimout);
            Assert.True(Config.ShowDescription);

            // inipath is static and is read by the other tests, so it is swapped for a test file
            // and restored in finally.
            string saved = Config.inipath;
            Config.inipath = Path.Combine(appDir, "test.ini");
            // AppName appears first under another section, then with different casing and
            // surrounding spaces, so the reads below show that section and key match without
            // regard to case, that the value is trimmed, and that a missing key or section gives
            // "".
            File.WriteAllText(Config.inipath, "[other]\nAppName=wrong.exe\n[Setting]\n appname = right.exe \n");
            try
            {
                Assert.Equal("right.exe", Config.IniReadValue("setting", "APPNAME"));
                Assert.Equal("", Config.IniReadValue("setting", "Missing"));
                Assert.Equal("", Config.IniReadValue("nosuch", "AppName"));
            }
            finally
            {
                Config.inipath = saved;
            }
        }

        [Fact]
        public void IsNeedUpdate_FindsAChangedOrMissingFileByItsMd5()
        {
            // Local copies equal to the served files give matching MD5s, so no update is needed;
            // one changed file, and then one missing file, each make an update needed.
            Serve("a.txt", "new", "b.txt", "same");
            File.WriteAllText(Path.Combine(appDir, "a.txt"), "new");
            File.WriteAllText(Path.Combine(appDir, "b.txt"), "same");
            Assert.False(new AppUpdatePresenter().IsNeedUpdate());

            File.WriteAllText(Path.Combine(appDir, "a.txt"), "old");
            Assert.True(new AppUpdatePresenter().IsNeedUpdate());

            File.WriteAllText(Path.Combine(appDir, "a.txt"), "new");
            File.Delete(Path.Combine(appDir, "b.txt"));
            Assert.True(new AppUpdatePresenter().IsNeedUpdate());
        }

        [Fact]
        public void IsNeedUpdate_ReadsTheServersManifestAgainAfterItShrank()
        {
            // First a two-file list whose local copies match; then a one-file list that must still
            // give no update while a.txt matches.
            Serve("a.txt", "new", "b.txt", "same");
            File.WriteAllText(Path.Combine(appDir, "a.txt"), "new");
            File.WriteAllText(Path.Combine(appDir, "b.txt"), "same");
            Assert.False(new AppUpdatePresenter().IsNeedUpdate());

            Serve("a.txt", "new");
            Assert.False(new AppUpdatePresenter().IsNeedUpdate());
        }

        [Fact]
        public void IsNeedUpdate_FailsWithoutConfigXmlOrWithoutServer()
        {
            // With no local Config.xml, IsNeedUpdate throws FileNotFoundException.
            File.Delete(Path.Combine(appDir, "Config.xml"));
            Assert.Throws<FileNotFoundException>(() => new AppUpdatePresenter().IsNeedUpdate());

            // A minimal manifest is put back and the URL is moved to a free port where nothing
            // listens, so fetching the server's config fails; the next test's constructor resets
            // DownloadUrl.
            File.WriteAllText(Path.Combine(appDir, "Config.xml"), "<UpdateInfo />");
            Config.DownloadUrl = "http://127.0.0.1:" + Net.NetServerFixture.FreePort() + "/";
            // Assert.Throws matches the exact type, so the failure must arrive as a plain
            // Exception whose message starts with the given text.
            var error = Assert.Throws<Exception>(() => new AppUpdatePresenter().IsNeedUpdate());
            Assert.StartsWith("下载服务端配置文件时出现异常", error.Message);
        }

        private static Downloader Download(params string[] paths)
        {
            var files = new List<DownloadFileInfo>();
            // Only Path is set on each entry, relative to the download URL.
            foreach (string path in paths) files.Add(new DownloadFileInfo { Path = path });
            var done = new ManualResetEvent(false);
            var downloader = new Downloader { DownloadFiles = files, AppUpdateScope = new AppUpdateScope() };
            // The handler fires whether or not all files arrived, and the 30 s wait turns a
            // downloader that never finishes into a test failure instead of a hang.
            downloader.DownloadCompleteEventHandler += (success, scope) => done.Set();
            // The downloads run on a thread that the downloader starts, so the test waits on the
            // event before returning.
            downloader.CreateDownloadThreadAndStart();
            Assert.True(done.WaitOne(30000));
            return downloader;
        }

        [Fact]
        public void Downloader_FetchesTheChangedFileAndTheCopyReplacesIt()
        {
            Serve("a.txt", "new");
            File.WriteAllText(Path.Combine(appDir, "a.txt"), "old");

            Downloader downloader = Download("a.txt");
            // The download lands in Config.TempPath; DeepCopy with overwrite set to true copies it
            // over the old a.txt in the app folder.
            FileHelper.DeepCopy(Config.TempPath, Config.AppPath, true);

            Assert.True(downloader.AppUpdateScope.DownlaodSuccess);
            Assert.Equal("new", File.ReadAllText(Path.Combine(appDir, "a.txt")));
        }

        [Fact]
        public void Downloader_ListsAFileTheServerLacksAsFailed()
        {
            Serve("a.txt", "new");

            // gone.txt is not served, so DownlaodSuccess is false, yet a.txt still ends up in
            // SuccessFiles and gone.txt alone in FailFiles.
            Downloader downloader = Download("a.txt", "gone.txt");

            Assert.False(downloader.AppUpdateScope.DownlaodSuccess);
            Assert.Equal("gone.txt", Assert.Single(downloader.FailFiles).Path);
            Assert.Equal("a.txt", Assert.Single(downloader.SuccessFiles).Path);
        }

        [Fact]
        public void DownloadHttpFile_RefusesAPathOutsideTheTargetFolder()
        {
            // A relative path that climbs out of TempPath throws UnauthorizedAccessException, and
            // no outside.txt appears in TempPath's parent.
            Assert.Throws<UnauthorizedAccessException>(() => DownloadHelper.DownloadHttpFile("../outside.txt", Config.DownloadUrl, Config.TempPath, 1000));
            Assert.False(File.Exists(Path.Combine(Config.TempPath, "..", "outside.txt")));
        }

        [Fact]
        public void SharpZipLibAdapter_UncompressOfCutOffDataFailsInsteadOfHanging()
        {
            var adapter = new SharpZipLibAdapter();
            // The numbers 0 to 1999 joined by commas: 6,890 digits plus 1,999 commas gives 8,889
            // bytes, enough to compress into more than a trivial stream.
            byte[] text = System.Text.Encoding.UTF8.GetBytes(string.Join(",", System.Linq.Enumerable.Range(0, 2000)));
            byte[] packed = adapter.Compress(text);
            Assert.Equal(text, adapter.Uncompress(packed));

            // Only the first half of the compressed bytes is kept, so the data ends in the middle
            // of the stream.
            byte[] cut = new byte[packed.Length / 2];
            Array.Copy(packed, cut, cut.Length);
            // Running Uncompress on a Task lets the 10 s Wait bound a hang; if it times out, Wait
            // returns false, nothing is thrown and the assertion fails.
            var cutOff = System.Threading.Tasks.Task.Run(() => adapter.Uncompress(cut));
            // A failure inside the task arrives wrapped in an AggregateException, whose inner
            // exception must be SharpZipLib's base exception.
            Assert.IsType<ICSharpCode.SharpZipLib.SharpZipBaseException>(Assert.Throws<AggregateException>(() => cutOff.Wait(10000)).InnerException);
        }

        [Fact]
        public void ShellLoader_InTheLaunchersDomainRunsTheEntryAndSetsTheSignalEvenWhenItThrows()
        {
            // The test stores its own event under this key in the current domain and expects
            // ShellLoader to set it.
            const string key = "MITADOR.C5.AppLoading.MainAppWaitSignal";
            var loader = new ShellLoader(new ShellStartInfo { MainAppExePath = "app.exe", MainStartSign = "sign", Timeout = 2000 });
            var signal = new ManualResetEvent(false);
            AppDomain.CurrentDomain.SetData(key, signal);
            try
            {
                string[] received = null;
                // The entry gets the arguments given to Start and has run by the time Start
                // returns, since received is checked right after.
                loader.Start(args => received = args, new[] { "x" });
                Assert.Equal(new[] { "x" }, received);
                Assert.True(signal.WaitOne(0));

                // After a Reset, an entry that throws must still leave the signal set, and the
                // exception reaches the caller.
                signal.Reset();
                Assert.Throws<InvalidOperationException>(() => loader.Start(args => { throw new InvalidOperationException(); }, null));
                Assert.True(signal.WaitOne(0));
            }
            finally
            {
                // The key is cleared so that no later code in this domain finds the test's event.
                AppDomain.CurrentDomain.SetData(key, null);
            }

            // The constructor rejects an empty exe path, a null start sign and a zero timeout,
            // each with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new ShellLoader(new ShellStartInfo { MainAppExePath = "", MainStartSign = "s", Timeout = 1 }));
            Assert.Throws<ArgumentNullException>(() => new ShellLoader(new ShellStartInfo { MainAppExePath = "a.exe", MainStartSign = null, Timeout = 1 }));
            Assert.Throws<ArgumentNullException>(() => new ShellLoader(new ShellStartInfo { MainAppExePath = "a.exe", MainStartSign = "s", Timeout = 0 }));
        }

        [Fact]
        public void ShellLoader_ReleasesTheLauncherWhichRunsTheProgramInItsDomain()
        {
            // A program started as the updater is: its Main hands its entry to ShellLoader.
            RunsThroughShellLoader(AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void ShellLoader_RunsAProgramInstalledInAFolderWithASpace()
        {
            // A folder whose name contains a space, with the updater assembly copied into it, so
            // the compiled program references and loads ShellLoader from there.
            string dir = Directory.CreateDirectory(Path.Combine(fixture.Root, "Program Files")).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "C5.Framework.Client.Updater.exe"), Path.Combine(dir, "C5.Framework.Client.Updater.exe"), true);
            RunsThroughShellLoader(dir);
        }

        /// <summary>Compiles, in dir, a program whose Main hands its entry to ShellLoader as the updater's does, runs it, and checks that the entry ran.</summary>
        private static void RunsThroughShellLoader(string dir)
        {
            // A GUID in the name keeps runs apart; the entry writes the marker file beside the
            // exe.
            string exe = Path.Combine(dir, "shell-test-" + Guid.NewGuid().ToString("N") + ".exe");
            string marker = exe + ".ran";
            // The entry writes its AppDomain's FriendlyName to the marker, and the check for
            // "sign-" shows it ran in a domain named from MainStartSign rather than in the
            // process's default domain.
            string source = @"static class P { static void Main() {
                new C5.Framework.Client.Updater.AppLoading.ShellLoader(new C5.Framework.Client.Updater.AppLoading.ShellStartInfo {
                    MainAppExePath = System.Reflection.Assembly.GetExecutingAssembly().Location, MainStartSign = ""sign-" + Guid.NewGuid() + @""", Timeout = 2000 })
                .Start(a => System.IO.File.WriteAllText(@""" + marker + @""", System.AppDomain.CurrentDomain.FriendlyName), null); } }";
            // The updater exe in dir is referenced, so ShellLoader is loaded from the folder under
            // test; System.dll is referenced as well.
            var options = new CompilerParameters(new[] { Path.Combine(dir, "C5.Framework.Client.Updater.exe"), "System.dll" }, exe) { GenerateExecutable = true };
            CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(options, source);
            Assert.False(compiled.Errors.HasErrors);
            try
            {
                // UseShellExecute is false, so the exe starts directly, with at most 30 s to exit.
                Process.Start(new ProcessStartInfo(exe) { UseShellExecute = false }).WaitForExit(30000);
                // The marker is polled up to 300 times at 100 ms, 30 s in all, until it exists and
                // has content.
                for (int i = 0; i < 300 && !(File.Exists(marker) && new FileInfo(marker).Length > 0); i++) Thread.Sleep(100);
                Assert.True(File.Exists(marker));
                Assert.StartsWith("sign-", File.ReadAllText(marker));
            }
            finally
            {
                File.Delete(exe);
                File.Delete(marker);
                // This also deletes every .exe in the temp folder named after this program plus an
                // underscore suffix.
                foreach (string shell in Directory.GetFiles(Path.GetTempPath(), Path.GetFileNameWithoutExtension(exe) + "_*.exe")) File.Delete(shell);
            }
        }
    }
}
