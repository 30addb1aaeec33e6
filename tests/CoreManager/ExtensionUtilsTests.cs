using NORRAREL.Framework.Client.CoreManager;
using Xunit;

namespace C5Client.Tests.CoreManager
{
    /// <summary>
    /// The menu search matches menu names by their pinyin initials.
    /// </summary>
    public class ExtensionUtilsTests
    {
        [Fact]
        public void InitialsOfChineseCharactersOthersKeptLowerCase()
        {
            Assert.Equal("xtcssz", ExtensionUtils.ToSimplePinYin("系统参数设置"));
            Assert.Equal("ydcxa1", ExtensionUtils.ToSimplePinYin("运单查询A1"));
            Assert.Equal(string.Empty, ExtensionUtils.ToSimplePinYin(null));
        }
    }
}
