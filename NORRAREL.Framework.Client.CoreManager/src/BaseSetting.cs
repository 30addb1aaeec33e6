/*
 * Provides the BaseSetting.config settings as a lazily created, process-wide singleton built on
 * Settings, using double-checked locking on a volatile field. The url overload takes effect only
 * when it creates the instance: once either Instance call has run, later calls return the existing
 * object and ignore any url passed.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    public class BaseSetting : Settings
    {
        static readonly object realLock = new object();
        static volatile BaseSetting _instance;
        private BaseSetting()
        {
            ConfigName = "BaseSetting.config";
            m_defaultValues = new string[,]
            {
                

            };
            // The path is set before Read so that reading uses it.
            m_filePath = GetFilePath();
            Read();
        }
        private BaseSetting(string url)
        {
            ConfigName = "BaseSetting.config";
            m_defaultValues = new string[,]
            {
                

            };
            // The caller's path takes the place of GetFilePath's result.
            m_filePath = url;
            Read();
        }

        public static BaseSetting Instance()
        {
            if (_instance == null)
            {
                lock (realLock)
                {
                    if (_instance == null)
                    {
                        _instance = new BaseSetting();
                    }
                }
            }
            return _instance;
        }

        public static BaseSetting Instance(string url)
        {
            if (_instance == null)
            {
                lock (realLock)
                {
                    if (_instance == null)
                    {
                        _instance = new BaseSetting(url);
                    }
                }
            }

            return _instance;
        }
    }
}
