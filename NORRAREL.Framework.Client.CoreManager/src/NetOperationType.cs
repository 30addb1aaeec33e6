/*
 * The network line the station login form's settings choose (A, B or C), kept where the network
 * checks read it.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 网络线路
    /// </summary>
    public enum NetOperationType
    {
        A = 0,
        B = 1,
        C = 2
    }

    /// <summary>
    /// 网络线路检测
    /// </summary>
    public static class CheckNetOperatorHelper
    {
        /// <summary>
        /// 当前使用的线路
        /// </summary>
        public static NetOperationType _NetOperationType = NetOperationType.A;
    }
}
