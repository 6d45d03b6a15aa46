/*
 * Runs a body under a lock. The lock is a Monitor, so the same thread may take it again (nested
 * calls). Bodies Invoke onto the UI thread while holding it, so the UI thread waits at most
 * timeoutMs and then skips its body rather than wait for a body that waits for it; any other
 * thread (the handlers of the runtime's events) waits its turn, so that no event is lost.
 * Exceptions from the body pass through to the caller.
 */
using System;
using System.Threading;

namespace ISIM
{
    public static class Safe
    {
        public static void Lock(object locker, int timeoutMs, Action body)
        {
            if (!Monitor.TryEnter(locker, Global.OpenForms.mainForm.InvokeRequired ? Timeout.Infinite : timeoutMs))
            {
                Console.WriteLine("lock timed out after " + timeoutMs + " ms, skipped");
                return;
            }

            try
            {
                body();
            }
            finally
            {
                Monitor.Exit(locker);
            }
        }
    }
}
