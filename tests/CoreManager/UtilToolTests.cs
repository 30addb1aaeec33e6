using System;
using Microsoft.Win32;
using NORRAREL.Framework.Client.CoreManager;
using Xunit;

namespace C5Client.Tests.CoreManager
{
    /// <summary>
    /// The registry helpers: an item path is found when each key on it and the value are there.
    /// </summary>
    public class UtilToolTests
    {
        [Fact]
        public void AnItemUnderAMissingKeyDoesNotExist()
        {
            string name = "c5client-" + Guid.NewGuid().ToString("N");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(name + "\\Sub"))
                key.SetValue("Item", "1");

            Assert.True(UtilTool.IsRegeditItemExist(Registry.CurrentUser, name + "\\Sub\\Item"));
            Assert.False(UtilTool.IsRegeditItemExist(Registry.CurrentUser, name + "\\Missing\\Item"));
            Registry.CurrentUser.DeleteSubKeyTree(name);
        }
    }
}
