using System;
using System.Collections.Concurrent;
using System.Threading;

// Mono's Windows Forms keeps to one UI thread: every form the tests open runs on this one. Between work items
// it pumps messages, so that other threads' Invoke calls onto the forms go through.
static class UiThread
{
    static readonly BlockingCollection<Action> work = Start();

    static BlockingCollection<Action> Start()
    {
        var queue = new BlockingCollection<Action>();
        var t = new Thread(() =>
        {
            while (true)
            {
                Action a;
                if (queue.TryTake(out a, 20))
                    a();
                System.Windows.Forms.Application.DoEvents();
            }
        }) { IsBackground = true };
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        return queue;
    }

    // Runs `a` on the UI thread and waits for it; its exception is thrown here.
    public static void Run(Action a, int timeoutMs = 60000)
    {
        Exception error = null;
        var done = new ManualResetEvent(false);
        work.Add(() => { try { a(); } catch (Exception e) { error = e; } done.Set(); });
        if (!done.WaitOne(timeoutMs))
            throw new TimeoutException("the UI thread did not finish in time");
        if (error != null)
            throw new Exception("on the UI thread: " + error.Message, error);
    }
}
