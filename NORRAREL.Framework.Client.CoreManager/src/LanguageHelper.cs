namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 语言配置文件读取
    /// </summary>
    public class LanguageHelper
    {
        /// <summary>
        /// 获取英文
        /// </summary>
        /// <returns></returns>
        public static string GetEnglish()
        {
            string result = "";

            return result;
        }
    }
}
