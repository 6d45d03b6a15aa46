/*
 * Gives the network tests reads of ISIM's windows from their own threads: each read runs through
 * UiThread.Run, since the controls belong to the UI thread, and returns null or an empty string
 * when the item is absent, so WaitFor can keep polling.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using ISIM;
using Xunit;

// What the network tests read off ISIM's windows, and their bounded wait (the UI thread pumps messages itself).
static class IsimView
{
    public static void WaitFor(Func<bool> condition, int tenths = 100, [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
    {
        // Polls every 100 ms up to tenths times, so the default 100 waits about 10 s; the
        // condition is checked once more for the assert, whose message names the caller's file and
        // line.
        for (int i = 0; i < tenths && !condition(); i++)
            Thread.Sleep(100);
        Assert.True(condition(), System.IO.Path.GetFileName(file) + ":" + line + " waited in vain");
    }

    public static ISIMContact Contact(MainForm form, string id)
    {
        ISIMContact contact = null;
        UiThread.Run(delegate
        {
            if (form.contactListView.Items.ContainsKey(id))
                contact = ((ContactListViewItem)form.contactListView.Items[id]).contact;
        });
        return contact;
    }

    public static string ChatText(string id)
    {
        string text = null;
        UiThread.Run(delegate
        {
            if (Global.OpenForms.chatForm != null && Global.OpenForms.chatForm.chatTabs.TabPages.ContainsKey(id))
                text = ((ChatTabPage)Global.OpenForms.chatForm.chatTabs.TabPages[id]).convRtb.Text;
        });
        return text ?? "";
    }

    // Closes every tab as read, and with the last one the chat window.
    public static void CloseChat()
    {
        UiThread.Run(delegate
        {
            while (Global.OpenForms.chatForm != null)
            {
                ChatTabPage page = (ChatTabPage)Global.OpenForms.chatForm.chatTabs.TabPages[0];
                page.contact.unreadedMessage = false;
                Global.OpenForms.chatForm.CloseTab(page);
            }
        });
    }
}
