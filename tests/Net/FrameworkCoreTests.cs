/*
 * Tests three framework-core helpers: ExceptionHelper's policies, TransManagement running a
 * registered TransThread, and ZipHelper.UnZip over an existing file. CountingThread reports
 * through static members, so the test can wait for and then read what the manager's run of it saw.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using NORRAREL.Framework.Core;
using Xunit;

namespace C5Client.Tests.Net
{
    public class CountingThread : TransThread
    {
        /// <summary>
        /// Set by the run; the test waits on it with a 5000 ms limit rather than sleeping.
        /// </summary>
        public static readonly ManualResetEventSlim Ran = new ManualResetEventSlim();
        public static int SeenEvt;

        public override void DoSomeThing(int evt, ref TransStatus transStatus, ref object tag)
        {
            SeenEvt = evt;
            transStatus = TransStatus.Transed;
            Ran.Set();
        }
    }

    public class FrameworkCoreTests
    {
        [Fact]
        public void ExceptionHelper_RethrowsOnlyUnderTheThrowPolicy()
        {
            var ex = new InvalidOperationException("绑定失败");

            // Neither NoRethrow nor the default policy lets the exception out; only Throw
            // rethrows, and it rethrows the very same instance.
            ExceptionHelper.HandleException(ex, PolicyEmnu.NoRethrow);
            ExceptionHelper.HandleException(ex);
            var thrown = Assert.Throws<InvalidOperationException>(() => ExceptionHelper.HandleException(ex, PolicyEmnu.Throw));
            Assert.Same(ex, thrown);
        }

        [Fact]
        public void TransManagement_RunsEachThreadUnderItsKey()
        {
            var thread = new CountingThread();
            var management = new TransManagement();
            management.TransThreads.Add(7, thread);

            management.Start();
            try
            {
                Assert.True(CountingThread.Ran.Wait(5000));
                // The event number handed to DoSomeThing is the key 7 that the thread was added
                // under.
                Assert.Equal(7, CountingThread.SeenEvt);
                Assert.Same(management, thread.TransManagement);
            }
            finally
            {
                // Stop runs even when an assertion fails, so the manager's threads do not outlive
                // the test.
                management.Stop();
            }
        }

        [Fact]
        public void ZipHelper_UnZipReplacesAnExistingFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ziphelper-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string zip = Path.Combine(dir, "db.zip");
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry("data/crm.db").Open()))
            {
                writer.Write("new");
            }
            // An older file already at the entry's path is what UnZip must overwrite.
            Directory.CreateDirectory(Path.Combine(dir, "data"));
            File.WriteAllText(Path.Combine(dir, "data", "crm.db"), "old");

            ZipHelper.UnZip(zip, dir);

            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "data", "crm.db")));
            Directory.Delete(dir, true);
        }
    }
}
