using System;
using System.Threading;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// Mono: a call that waits for an HTTP answer on the UI thread runs without that thread's synchronization context,
    /// since Mono's HTTP client would post its completions to the waiting thread and the call would never return.
    /// Dispose gives the context back.
    /// </summary>
    public sealed class WithoutSynchronizationContext : IDisposable
    {
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        public WithoutSynchronizationContext()
        {
            SynchronizationContext.SetSynchronizationContext(null);
        }

        public void Dispose()
        {
            SynchronizationContext.SetSynchronizationContext(context);
        }
    }
}
