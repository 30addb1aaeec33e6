/*
 * How WinINet reaches the internet (the access type of its proxy setting, INTERNET_OPEN_TYPE_*).
 */
namespace NORRAREL.Framework.Cef.Core
{
    /// <summary>
    /// 网络访问方式
    /// </summary>
    public enum InternetOpenType
    {
        /// <summary>
        /// 使用系统（IE）的设置
        /// </summary>
        PreConfig = 0,

        /// <summary>
        /// 直接连接
        /// </summary>
        Direct = 1,

        /// <summary>
        /// 经由代理
        /// </summary>
        Proxy = 3,

        /// <summary>
        /// 使用系统的设置，不自动查找代理
        /// </summary>
        PreConfigWithNoAutoProxy = 4
    }
}
