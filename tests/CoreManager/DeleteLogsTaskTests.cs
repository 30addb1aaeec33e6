using System;
using System.IO;
using NORRAREL.Framework.Client.CoreManager;
using Xunit;

namespace C5Client.Tests.CoreManager
{
    /// <summary>
    /// The start-up clean-up of the Logs folder beside the program: files from before midnight seven days ago
    /// go, newer ones stay.
    /// </summary>
    public class DeleteLogsTaskTests
    {
        [Fact]
        public void OldLogsAreDeletedNewOnesKept()
        {
            string logs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            Directory.CreateDirectory(logs);
            string oldLog = Path.Combine(logs, "old-" + Guid.NewGuid().ToString("N") + ".log");
            string newLog = Path.Combine(logs, "new-" + Guid.NewGuid().ToString("N") + ".log");
            File.WriteAllText(oldLog, "old");
            File.WriteAllText(newLog, "new");
            // Mono on Linux reports the last write time as the creation time, so both are set.
            DateTime old = DateTime.Today.AddDays(-8);
            File.SetCreationTime(oldLog, old);
            File.SetLastWriteTime(oldLog, old);

            new DeleteLogsTask(null).Do();

            Assert.False(File.Exists(oldLog));
            Assert.True(File.Exists(newLog));
            File.Delete(newLog);
        }
    }
}
