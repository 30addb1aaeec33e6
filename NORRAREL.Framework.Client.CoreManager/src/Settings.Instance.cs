/*
 * Instance creates one Properties.Settings on the first call, which loads or creates its file, and
 * returns that same object on later calls.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    public abstract partial class Settings
    {
        private static Settings instance;

        /// <summary>
        /// 客户端自身的配置（Properties.Settings）
        /// </summary>
        public static Settings Instance()
        {
            if (instance == null)
            {
                instance = new Properties.Settings();
            }
            return instance;
        }
    }
}
