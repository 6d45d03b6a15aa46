/*
 * Runs a body under a lock with a bounded wait. The lock is a Monitor, so the same thread may take
 * it again (nested calls); a body that cannot get the lock in time is skipped rather than left
 * waiting, since bodies Invoke onto the UI thread while holding it. Exceptions from the body pass
 * through to the caller.
 */
using System;
using System.Threading;

namespace ISIM
{
    public static class Safe
    {
        public static void Lock(object locker, int timeoutMs, Action body)
        {
            if (!Monitor.TryEnter(locker, timeoutMs))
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
