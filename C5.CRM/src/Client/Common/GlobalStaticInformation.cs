/*
 * Process-wide singleton exposing a language table indexed by an integer id.
 */
namespace C5.CRM.Client.Common
{
    /// <summary>
    /// 客户端的多语言文字表，按编号取文字：每一项都是空串。
    /// </summary>
    public class GlobalStaticInformation
    {
        private static readonly GlobalStaticInformation instance = new GlobalStaticInformation();

        public static GlobalStaticInformation Instance
        {
            get { return instance; }
        }

        public LanguageTable Language { get; } = new LanguageTable();

        /// <summary>
        /// 按编号取文字
        /// </summary>
        public class LanguageTable
        {
            public string this[int id]
            {
                // The id is ignored, so language[0], language[-1] and language[999] all return
                // string.Empty.
                get { return string.Empty; }
            }
        }
    }
}
