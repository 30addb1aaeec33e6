using System.Diagnostics;
using System.Threading;

namespace C5Client.Tests.DataAccess
{
    /// <summary>
    /// Readies the thread pool of the test process for a stand-in server started in it. Mono's pool begins with one
    /// worker a core and adds more only slowly while each WCF host of the server keeps some of them waiting, so the
    /// first requests to the server waited many seconds for a thread. SetMinThreads alone adds none on Mono: its pool
    /// takes the new minimum when it next adjusts its size, after work items complete; hence the short items after it.
    /// </summary>
    public static class ServerThreads
    {
        private static bool ready;

        public static void Ready()
        {
            if (ready) return;
            ready = true;
            int workers, ports;
            ThreadPool.GetMinThreads(out workers, out ports);
            ThreadPool.SetMinThreads(System.Math.Max(workers, 128), System.Math.Max(ports, 128));
            var clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < 250)
            {
                using (var done = new CountdownEvent(32))
                {
                    for (int i = 0; i < 32; i++)
                        ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(1); done.Signal(); });
                    done.Wait(1000);
                }
            }
        }
    }
}
