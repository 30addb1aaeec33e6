namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 资料下载类型
    /// </summary>
    public enum DownloadVersionType
    {
        /// <summary>
        /// 只下载最新版本1-n自动更新
        /// </summary>
        ReduceOne = 0,
        /// <summary>
        /// 下载全部0-n自动更新 
        /// </summary>
        All=1,
        /// <summary>
        /// 下载1-n自动更新
        /// </summary>
        Normal=2
    }
}
