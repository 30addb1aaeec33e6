using Spring.Context;
using Spring.Context.Support;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 取程序配置的 Spring 容器（即 ContextRegistry 的当前容器）
    /// </summary>
    public static class SpringContextFactory
    {
        public static IApplicationContext CreateApplicationContext()
        {
            return ContextRegistry.GetContext();
        }
    }
}
