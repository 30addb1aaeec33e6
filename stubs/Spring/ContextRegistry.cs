// Stand-in for Spring.NET: Spring.Context.Support.ContextRegistry, the context built once from the
// application's config section "spring/context".
using System.Configuration;

namespace Spring.Context.Support
{
    public static class ContextRegistry
    {
        private static readonly object syncRoot = new object();
        private static IApplicationContext context;

        /// <summary>
        /// Only the root context is offered here, while Spring.NET's ContextRegistry also has a
        /// GetContext overload that takes a context name.
        /// </summary>
        public static IApplicationContext GetContext()
        {
            lock (syncRoot)
            {
                if (context == null)
                {
                    context = ConfigurationManager.GetSection("spring/context") as IApplicationContext;
                    if (context == null)
                        throw new ConfigurationErrorsException("No application context: the config section 'spring/context' is missing.");
                }
                return context;
            }
        }
    }
}
