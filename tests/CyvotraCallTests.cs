// J21 calls and conferences, J22 file transfers through Cyvotra: ISIM (alice) and the other accounts as ValriTec
// clients, against the runtime stand-in, as in CyvotraTests.cs. The tab menu's items are clicked as ChatForm's
// tabMenu_Opening leaves them: with the clicked tab's index set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ISIM;
using ValriTec;
using Xunit;
using static IsimView;

namespace Tests
{
    public partial class CyvotraTests
    {
        /// <summary>
        /// Looks a key up through the program's language manager, so the assertions match the chat
        /// lines in whatever language the program has loaded.
        /// </summary>
        static string T(string key)
        {
            return Global.LangManager.Translate(key);
        }

        // the tabs of earlier tests hold contacts of an earlier login and show the last lines of their logs: both go
        static void FreshTabs(params string[] ids)
        {
            // Each id is both a tab key and a log file name: the tab is removed on the UI thread,
            // where WinForms controls must be touched, and the conversation log is deleted so a
            // tab opened later starts without the earlier test's lines.
            foreach (string id in ids)
            {
                UiThread.Run(delegate
                {
                    if (Global.OpenForms.chatForm != null && Global.OpenForms.chatForm.chatTabs.TabPages.ContainsKey(id))
                        Global.OpenForms.chatForm.chatTabs.RemoveTab((ChatTabPage)Global.OpenForms.chatForm.chatTabs.TabPages[id]);
                });
                // The path is concatenated, so appDataFolder must already end with a separator:
                // "data/" and "bob" give "data/conversations/bob.txt".
                File.Delete(Global.appDataFolder + "conversations" + Path.DirectorySeparatorChar + id + ".txt");
            }
        }

        static void OpenTab(ISIMContact contact)
        {
            // OpenChatForm runs on the UI thread, then the test polls until a tab keyed by the
            // contact's id can be found, so it goes on only once the tab is listed.
            UiThread.Run(() => Global.ISIMFunctions.OpenChatForm(contact));
            WaitFor(() => ChatPage(contact.id) != null);
        }

        static ChatTabPage ChatPage(string id)
        {
            // Reads the tab collection on the UI thread; the result is null when the chat form is
            // not open or has no tab under that id, which is what OpenTab polls on.
            ChatTabPage page = null;
            UiThread.Run(delegate
            {
                if (Global.OpenForms.chatForm != null && Global.OpenForms.chatForm.chatTabs.TabPages.ContainsKey(id))
                    page = (ChatTabPage)Global.OpenForms.chatForm.chatTabs.TabPages[id];
            });
            return page;
        }

        // an item of the menu opened on the contact's tab
        static void TabMenu(string id, string handler)
        {
            UiThread.Run(delegate
            {
                ChatForm chat = Global.OpenForms.chatForm;
                // IndexOfKey gives -1 when no tab has the id, and that -1 is still written into
                // clickedTabIndex.
                typeof(ChatForm).GetField("clickedTabIndex", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(chat, chat.chatTabs.TabPages.IndexOfKey(id));
                // The handler name must match a non-public instance method of ChatForm exactly, or
                // GetMethod returns null and Invoke throws; an exception inside the handler comes
                // out wrapped in a TargetInvocationException.
                typeof(ChatForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chat, new object[] { null, EventArgs.Empty });
            });
        }

        // a form the program opens from a handler thread; the UI thread may be busy for seconds first
        static Form OpenForm(Func<Form, bool> which)
        {
            Form found = null;
            WaitFor(delegate
            {
                // Application.OpenForms can change while another thread opens or closes a form,
                // and copying it with ToList still enumerates it, so the InvalidOperationException
                // this may throw is dropped and the next poll tries again.
                try
                {
                    found = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(which);
                }
                catch (InvalidOperationException)
                {
                }
                return found != null;
            }, 300);
            return found;
        }

        static void Click(Form form, string button)
        {
            // The button is read from a private field by its name; Invoke runs the click on the
            // form's thread and blocks until its handler returns, so a click whose handler shows a
            // modal dialog goes through BeginInvoke instead, as the incoming transfer's save
            // button does.
            form.Invoke((MethodInvoker)((Button)Field(form, button)).PerformClick);
        }

        // a live call's video starts on handler threads that hold CyvotraClass's lock while they Invoke onto the UI
        // thread, so a menu click taking the lock meanwhile is skipped after its wait: the user clicks once they are done
        void Quiet()
        {
            // Ten rounds, each ending with a 100 ms sleep, give the handler threads at least a
            // second before the test clicks.
            for (int i = 0; i < 10; i++)
            {
                Settle();
                Thread.Sleep(100);
            }
        }

        static IncommingCallDialog RingingDialog(string id)
        {
            // The dialog must also have its window handle, since Click marshals onto it with
            // Invoke, which needs a created handle.
            WaitFor(() => Global.OpenForms.incommingCallDialogList.ContainsKey(id) && Global.OpenForms.incommingCallDialogList[id].IsHandleCreated);
            return Global.OpenForms.incommingCallDialogList[id];
        }

        static string NewFolder()
        {
            // A fresh folder per call under the temp path, named with the GUID's 32 hex digits, so
            // the files of one test never meet another's.
            string dir = Path.Combine(Path.GetTempPath(), "isim-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string NewFile(string dir, string name, int size)
        {
            byte[] bytes = new byte[size];
            // Random is seeded with the size, so the content depends on the size alone:
            // unwanted.txt and spam.txt, both 10 bytes, hold the same bytes.
            new Random(size).NextBytes(bytes);
            File.WriteAllBytes(Path.Combine(dir, name), bytes);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void J21_CallFromTheTabMenuIsAnsweredMutedAndEnded()
        {
            OpenCyvotra();
            FreshTabs("bob");
            CyvotraPeer bob = Peer("bob");
            ISIMContact bobContact = Contact("bob");
            OpenTab(bobContact);
            // With bob's tab as the clicked one, the handler calls bob, and his side reports
            // alice's conversation as ringing for him.
            TabMenu("bob", "callContact_Click");
            WaitFor(() => bob.Heard("LIVE alice RINGING_FOR_ME"));
            // Checked only after bob hears the ring, by which time ISIM has marked the contact as
            // being rung.
            Assert.Equal(CallStatus.ringingContact, bobContact.callStatus);

            // Bob answers by joining the live session on his copy of the conversation with alice.
            bob.cyvotra.GetConversationByIdentity("alice", true).JoinLiveSession("");
            WaitFor(() => ChatText("bob").Contains(T("callAccepted")) && bobContact.callStatus == CallStatus.isLive);
            // Alice's side holds the live conversation for the length of the call; it goes back to
            // null when the call ends.
            WaitFor(() => form.cyvotra.cyvotraLiveSession != null);
            Quiet();
            // muteMic_Click is called through reflection on the main form, on the UI thread, after
            // Quiet, so no video handler holds the lock; the check box must then be checked.
            UiThread.Run(() => typeof(MainForm).GetMethod("muteMic_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
            Assert.True(form.muteMic.Checked);

            TabMenu("bob", "callContact_Click"); // now "end call"
            WaitFor(() => bob.Heard("ENDED_LIVESESSION alice"));
            WaitFor(() => ChatText("bob").Contains(T("callEnded")) && form.cyvotra.cyvotraLiveSession == null);
            // Ending the call clears the mute check and sets the contact back to no call.
            Assert.False(form.muteMic.Checked);
            Assert.Equal(CallStatus.none, bobContact.callStatus);
        }

        [Fact]
        public void J21_IncomingCallDialogDeclinesAndAnswersAndDndDeclinesByItself()
        {
            OpenCyvotra();
            FreshTabs("bob", "erin");
            CyvotraPeer bob = Peer("bob");
            int ended = 0;
            // Counts the ENDED_LIVESESSION messages bob's instance receives, from another thread,
            // hence Interlocked: 1 after the decline, 2 after bob hangs up, 3 after the refusal
            // under do-not-disturb; erin's call ends on erin's instance and is not counted.
            bob.cyvotra.events.OnCyvotraMessage += (s, e) => { if (e.message.P_TYPE == SktMessage.TYPE.ENDED_LIVESESSION) Interlocked.Increment(ref ended); };
            SktConversation toAlice = bob.cyvotra.GetConversationByIdentity("alice", true);
            List<string> alice = new List<string> { "alice" };

            // Bob rings alice, the only identity in the list; declining in her dialog ends the
            // session on his side and takes the dialog out of the list.
            toAlice.RingOthers(alice, false, "");
            Click(RingingDialog("bob"), "declineButton");
            WaitFor(() => ended == 1);
            Assert.False(Global.OpenForms.incommingCallDialogList.ContainsKey("bob"));
            Assert.Equal(CallStatus.none, Contact("bob").callStatus);

            // The second ring is answered: while the dialog is up the contact shows an incoming
            // call, and after the answer bob's side hears the session start.
            toAlice.RingOthers(alice, false, "");
            IncommingCallDialog ringing = RingingDialog("bob");
            Assert.Equal(CallStatus.incommingCall, Contact("bob").callStatus);
            Click(ringing, "answerButton");
            WaitFor(() => bob.Heard("STARTED_LIVESESSION alice"));
            WaitFor(() => ChatText("bob").Contains(T("callAccepted")) && Contact("bob").callStatus == CallStatus.isLive);
            Assert.False(Global.OpenForms.incommingCallDialogList.ContainsKey("bob"));
            // bob hangs up while a handler still holds CyvotraClass's lock (as the start of the call's video does): the
            // end waits its turn and is not lost
            lock (Field(form.cyvotra, "locker"))
            {
                toAlice.LeaveLiveSession(false);
                // The lock is held for 1.5 s, so the end of the call arrives while CyvotraClass is
                // locked.
                Thread.Sleep(1500);
            }
            // All three must hold: bob's side got the end, alice's log shows it and her live
            // conversation is gone.
            WaitFor(() => ended == 2 && ChatText("bob").Contains(T("callEnded")) && form.cyvotra.cyvotraLiveSession == null);

            // a caller who is not listed: the call goes live all the same (alice's link hears it after ISIM's handler)
            bool erinLive = false;
            // Registered on alice's own instance, after ISIM's handlers; |= keeps the flag true
            // once erin's conversation has gone live.
            form.cyvotra.GetCyvotraInstance().events.OnConversationLocalLivestatus += (s, e) => erinLive |= s.P_IDENTITY == "erin" && e.value == SktConversation.LOCAL_LIVESTATUS.IM_LIVE;
            CyvotraPeer erin = Peer("erin");
            SktConversation erinToAlice = erin.cyvotra.GetConversationByIdentity("alice", true);
            erinToAlice.RingOthers(alice, false, "");
            Click(RingingDialog("erin"), "answerButton");
            WaitFor(() => erin.Heard("STARTED_LIVESESSION alice") && erinLive);
            Quiet();
            erinToAlice.LeaveLiveSession(false);
            WaitFor(() => ChatText("erin").Contains(T("callEnded")) && form.cyvotra.cyvotraLiveSession == null);

            // With do-not-disturb on, a ring is refused without a dialog: bob's side gets its
            // third end, and the incoming call is still written into bob's log.
            Global.dnd = true;
            try
            {
                toAlice.RingOthers(alice, false, "");
                WaitFor(() => ended == 3 && ChatText("bob").Contains(T("incommingCall")));
                Assert.False(Global.OpenForms.incommingCallDialogList.ContainsKey("bob"));
            }
            finally
            {
                // Reset in finally, so a failed assert still leaves later tests with dialogs.
                Global.dnd = false;
            }
        }

        [Fact]
        public void J21_ContactAddedToACallFromTheTabMenuMakesAListedConferenceThatRemoveLeaves()
        {
            OpenCyvotra();
            FreshTabs("bob", "carol");
            CyvotraPeer bob = Peer("bob");
            CyvotraPeer carol = Peer("carol");
            // Carol writes first; the test relies on her message bringing up her tab, which is
            // selected below.
            carol.cyvotra.GetConversationByIdentity("alice", true).PostText("call me in", false);
            WaitFor(() => ChatText("carol").Contains("call me in"));
            OpenTab(Contact("bob"));
            TabMenu("bob", "callContact_Click");
            WaitFor(() => bob.Heard("LIVE alice RINGING_FOR_ME"));

            // carol's tab selected, bob's tab (being called) right-clicked
            ChatTabPage carolsTab = ChatPage("carol");
            UiThread.Run(() => Global.OpenForms.chatForm.chatTabs.SelectedTab = carolsTab);
            // The name the test expects puts alice first, then the contact of the selected tab,
            // then the clicked one: "Alice, Carol, Bob".
            TabMenu("bob", "addToConference_Click");
            ISIMContact conference = null;
            WaitFor(delegate
            {
                // The contact list is read on the UI thread at each poll, until an item's contact
                // carries the conference's name.
                UiThread.Run(() => conference = form.contactListView.Items.Cast<ContactListViewItem>().Select(i => i.contact).FirstOrDefault(c => c.name == "Alice, Carol, Bob"));
                return conference != null;
            });
            Assert.Equal(Global.Availability.Conference, conference.availability);
            WaitFor(() => bob.Heard("SPAWN Alice, Carol, Bob") && carol.Heard("SPAWN Alice, Carol, Bob"));
            // The id alice's list gives the conference also finds carol's copy of it.
            SktConversation carolsCopy = carol.cyvotra.GetConversationByIdentity(conference.id, true);
            carolsCopy.PostText("welcome both", false);
            WaitFor(() => ChatText(conference.id).Contains("welcome both"));

            // RemoveContact runs to its end on the UI thread, so the contact is already gone when
            // the next assert checks.
            UiThread.Run(() => Global.ISIMFunctions.RemoveContact(conference));
            Assert.Null(Contact(conference.id));
            carolsCopy.PostText("just us now", false);
            // Bob hearing carol's line shows it was sent; the half-second sleep leaves time for a
            // late copy to reach alice's log before the test checks it is absent.
            WaitFor(() => bob.Heard("MSG carol just us now"));
            Thread.Sleep(500);
            Assert.DoesNotContain("just us now", ChatText(conference.id));
        }

        // alice, in a call with bob, answers carol: the call goes on in a conference of the three, listed with its note, and
        // ends in bob's dialog; alice leaves the conference and its call through Remove (the call's end stays unlisted), bob
        // ends the call, and alice's new call to bob from the tab menu connects
        [Fact]
        public void J21_CallAnsweredDuringACallGoesOnInAListedConference()
        {
            OpenCyvotra();
            FreshTabs("bob", "carol");
            CyvotraPeer bob = Peer("bob"), carol = Peer("carol");
            List<string> alice = new List<string> { "alice" };
            bob.cyvotra.GetConversationByIdentity("alice", true).RingOthers(alice, false, "");
            Click(RingingDialog("bob"), "answerButton");
            WaitFor(() => ChatText("bob").Contains(T("callAccepted")) && form.cyvotra.cyvotraLiveSession != null);
            Quiet();

            carol.cyvotra.GetConversationByIdentity("alice", true).RingOthers(alice, false, "");
            Click(RingingDialog("carol"), "answerButton");
            ISIMContact conference = null;
            WaitFor(delegate
            {
                // Bob was in the call first, and the name the test expects lists him before carol.
                UiThread.Run(() => conference = form.contactListView.Items.Cast<ContactListViewItem>().Select(i => i.contact).FirstOrDefault(c => c.name == "Alice, Bob, Carol"));
                return conference != null;
            });
            WaitFor(() => bob.Heard("SPAWN Alice, Bob, Carol") && carol.Heard("SPAWN Alice, Bob, Carol"));
            // The conference contact's call must be live, and both peers must report themselves
            // live in it.
            WaitFor(() => conference.callStatus == CallStatus.isLive && bob.Heard("LIVE " + conference.id + " IM_LIVE") && carol.Heard("LIVE " + conference.id + " IM_LIVE"));
            // Alice's live conversation has moved from bob to the conference.
            WaitFor(() => form.cyvotra.cyvotraLiveSession != null && form.cyvotra.cyvotraLiveSession.P_IDENTITY == conference.id);
            // the user ends the call once the three pictures run (their start holds CyvotraClass's lock)
            SktConversation live = form.cyvotra.cyvotraLiveSession;
            // Waits until every participant of the live call has a running renderer; participants
            // are cast to CyvotraClass.Participant, the type that carries it.
            WaitFor(() => live.GetParticipants(SktConversation.PARTICIPANTFILTER.ALL).Cast<CyvotraClass.Participant>().All(p => p.renderer != null && p.renderer.IsRunning));
            Quiet();
            // the call went live there once, after the conference was listed (when its live status came first, the handler
            // that asked the runtime for the unlisted conference's contact failed and ended ISIM)
            string text = ChatText(conference.id);
            // Only the log from the last conferenceSpawned line on counts, and split on '\n' it
            // must hold exactly one line equal to callAccepted:
            // "…conferenceSpawned\ncallAccepted\n" gives three pieces, one of them equal. With no
            // conferenceSpawned line, LastIndexOf gives -1 and Substring throws.
            Assert.Single(text.Substring(text.LastIndexOf(T("conferenceSpawned"))).Split('\n'), l => l == T("callAccepted"));
            // Bob's own contact leaves the call status, since the call now goes on in the
            // conference.
            WaitFor(() => Contact("bob").callStatus == CallStatus.none);

            // Alice as seen in bob's copy of the conference: LISTENING while she is in its call,
            // and the status changes once she has left.
            SktParticipant aliceInBobs = bob.cyvotra.GetConversationByIdentity(conference.id, true).GetParticipants(SktConversation.PARTICIPANTFILTER.ALL).Cast<SktParticipant>().Single(p => p.P_IDENTITY == "alice");
            Assert.Equal(SktParticipant.VOICE_STATUS.LISTENING, aliceInBobs.P_VOICE_STATUS);
            UiThread.Run(() => Global.ISIMFunctions.RemoveContact(conference));
            Assert.Null(Contact(conference.id));
            WaitFor(() => aliceInBobs.P_VOICE_STATUS != SktParticipant.VOICE_STATUS.LISTENING);
            // The end of the call is still written into the conference's log after the contact is
            // gone, and only the part from the last conferenceSpawned line on is checked.
            WaitFor(delegate
            {
                text = ChatText(conference.id);
                return text.Substring(text.LastIndexOf(T("conferenceSpawned"))).Contains(T("callEnded")) && form.cyvotra.cyvotraLiveSession == null;
            });
            // Handling the call's end has not listed the conference again.
            Assert.Null(Contact(conference.id));

            // Bob leaves as well, ending the conference's call.
            bob.cyvotra.GetConversationByIdentity(conference.id, true).LeaveLiveSession(false);
            Quiet(); // the pictures stop on handler threads
            TabMenu("bob", "callContact_Click");
            WaitFor(() => bob.Heard("LIVE alice RINGING_FOR_ME"));
            SktConversation toAlice = bob.cyvotra.GetConversationByIdentity("alice", true);
            // Bob answers from his one-to-one conversation; alice's live conversation must then be
            // bob's again, with the contact live, before he hangs up.
            toAlice.JoinLiveSession("");
            WaitFor(() => Contact("bob").callStatus == CallStatus.isLive && form.cyvotra.cyvotraLiveSession != null && form.cyvotra.cyvotraLiveSession.P_IDENTITY == "bob");
            toAlice.LeaveLiveSession(false);
            WaitFor(() => form.cyvotra.cyvotraLiveSession == null);
        }

        [Fact]
        public void J22_FilesDroppedOnTheMessageBoxReachTheOtherAccount()
        {
            OpenCyvotra();
            FreshTabs("bob");
            CyvotraPeer bob = Peer("bob");
            SktTransfer.List offered = null;
            // Keeps the transfers of the POSTED_FILES message that reaches bob; the waits below
            // poll on it.
            bob.cyvotra.events.OnCyvotraMessage += (s, e) => { if (e.message.P_TYPE == SktMessage.TYPE.POSTED_FILES) offered = e.message.GetTransfers(); };
            string from = NewFolder(), into = NewFolder();
            // 300 and 200,000 bytes, each file's content fixed by its size.
            string[] files = { NewFile(from, "notes.txt", 300), NewFile(from, "photo.bin", 200000) };
            ISIMContact bobContact = Contact("bob");
            OpenTab(bobContact);
            ChatTabPage tab = ChatPage("bob");
            void Drop(string[] paths)
            {
                UiThread.Run(delegate
                {
                    // A drop as WinForms would hand it over: a FileDrop data object holding the
                    // paths, Copy allowed and chosen, at point 0,0 with no key state; the private
                    // handler gets the message box as its sender.
                    DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                    typeof(ChatTabPage).GetMethod("msgTb_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { tab.msgTb, drop });
                });
            }
            Drop(files);
            // Both files come in one offer.
            WaitFor(() => offered != null && offered.Count == 2);
            Assert.Contains(T("sendingFiles"), ChatText("bob"));
            // ISIM follows both transfers while bob has not answered yet
            WaitFor(() => Global.OpenForms.fileTransferringDialogList.Count == 2);

            // Bob accepts each transfer into the target folder under its own name, and Accept must
            // return true for each.
            for (int i = 0; i < offered.Count; i++)
                Assert.True(offered[i].Accept(Path.Combine(into, offered[i].P_FILENAME)));
            WaitFor(() => bob.Heard("TRANSFER notes.txt COMPLETED") && bob.Heard("TRANSFER photo.bin COMPLETED"));
            // Each received file must equal its source byte for byte.
            foreach (string file in files)
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(into, Path.GetFileName(file))));
            // ISIM's progress dialogs are gone once both transfers have completed.
            WaitFor(() => Global.OpenForms.fileTransferringDialogList.Count == 0);

            // Cancel in a sent file's progress dialog while its bytes come in; alice's link tells the test of the
            // CANCELLED after ISIM's handler, unless that handler failed (in ISIM alone the failure ends it)
            offered = null;
            bool cancelled = false;
            // Registered on alice's own instance; |= keeps the flag true once the cancel of
            // big.bin has come through.
            form.cyvotra.GetCyvotraInstance().events.OnTransferStatus += (s, e) => cancelled |= s.P_FILENAME == "big.bin" && e.value == SktTransfer.STATUS.CANCELLED;
            // Three million bytes, so the transfer is still running when the cancel is clicked.
            string big = NewFile(from, "big.bin", 3000000);
            Drop(new[] { big });
            WaitFor(() => offered != null);
            Assert.True(offered[0].Accept(Path.Combine(into, "big.bin")));
            FileTransferringDialog progress = (FileTransferringDialog)OpenForm(f => f is FileTransferringDialog && f.Visible);
            // The cancel comes only after bob reports bytes moving, so it stops a running
            // transfer.
            WaitFor(() => bob.Heard("TRANSFER big.bin TRANSFERRING"));
            // a slow close, as on a real X server: the update of the cancel meets the dialog still listed
            progress.FormClosing += delegate { Thread.Sleep(500); };
            Click(progress, "cancelButton");
            WaitFor(() => bob.Heard("TRANSFER big.bin CANCELLED") && cancelled);
            // Despite its slow close, the dialog must end disposed and out of the list.
            WaitFor(() => progress.IsDisposed && Global.OpenForms.fileTransferringDialogList.Count == 0);
        }

        [Fact]
        public void J22_IncomingFilesAreSavedIntoTheChosenFolderOrCancelledAndABannedContactsAreCancelled()
        {
            OpenCyvotra();
            FreshTabs("bob");
            CyvotraPeer bob = Peer("bob");
            SktConversation toAlice = bob.cyvotra.GetConversationByIdentity("alice", true);
            string from = NewFolder(), into = NewFolder();
            SktCyvotra.TRANSFER_SENDFILE_ERROR error;
            string errorFile;
            SktMessage message;

            // 500,000 and 100 bytes, posted together as one offer.
            string big = NewFile(from, "report.bin", 500000), small = NewFile(from, "readme.txt", 100);
            toAlice.PostFiles(out error, out errorFile, out message, new List<string> { big, small }, "two files");
            Assert.Equal(SktCyvotra.TRANSFER_SENDFILE_ERROR.TRANSFER_OPEN_SUCCESS, error);
            Form offer = OpenForm(f => f is IncommingTransferDialog);
            offer.BeginInvoke((MethodInvoker)((Button)Field(offer, "saveButton")).PerformClick); // the folder dialog is modal
            // The folder dialog shows as a form whose type is named DialogForm and whose private
            // owner field holds the FolderBrowserDialog; the test finds it by both.
            Form browser = OpenForm(f => f.GetType().Name == "DialogForm" && Field(f, "owner") is FolderBrowserDialog);
            browser.Invoke((MethodInvoker)delegate
            {
                ((FolderBrowserDialog)Field(browser, "owner")).SelectedPath = into;
                // Setting DialogResult on the modal form, on its own thread, closes it as OK, so
                // the save goes on into the chosen folder.
                browser.DialogResult = DialogResult.OK;
            });
            // the progress dialog follows the transfer and closes with it
            WaitFor(() => Global.OpenForms.fileTransferringDialogList.Count > 0);
            WaitFor(() => bob.Heard("TRANSFER report.bin COMPLETED") && bob.Heard("TRANSFER readme.txt COMPLETED"));
            Assert.Equal(File.ReadAllBytes(big), File.ReadAllBytes(Path.Combine(into, "report.bin")));
            Assert.Equal(File.ReadAllBytes(small), File.ReadAllBytes(Path.Combine(into, "readme.txt")));
            WaitFor(() => Global.OpenForms.fileTransferringDialogList.Count == 0);

            // This offer is cancelled from its dialog: bob's side hears the cancel, alice's log
            // notes it and nothing is saved.
            toAlice.PostFiles(out error, out errorFile, out message, new List<string> { NewFile(from, "unwanted.txt", 10) }, "one file");
            Click(OpenForm(f => f is IncommingTransferDialog && f.Visible), "cancelButton");
            WaitFor(() => bob.Heard("TRANSFER unwanted.txt CANCELLED"));
            WaitFor(() => ChatText("bob").Contains(T("filesTransferCanceled")));
            Assert.False(File.Exists(Path.Combine(into, "unwanted.txt")));

            // a file over 2 GB is offered with its size
            string huge = Path.Combine(from, "disk.img");
            using (FileStream sparse = File.Create(huge))
                sparse.SetLength(3L << 30);
            toAlice.PostFiles(out error, out errorFile, out message, new List<string> { huge }, "one file");
            Form hugeOffer = OpenForm(f => f is IncommingTransferDialog && f.Visible);
            // That size must show as 3 GB, 3,221,225,472 / 1024³ = 3, next to the name in the
            // offer dialog's file list.
            Assert.Contains("disk.img( 3 GB )", ((TextBox)Field(hugeOffer, "filesListTextBox")).Text);
            Click(hugeOffer, "cancelButton");
            WaitFor(() => bob.Heard("TRANSFER disk.img CANCELLED"));
            File.Delete(huge);

            // An entry for bob in bannedList, here with an empty value, bans him; his offers are
            // then cancelled without a dialog.
            Global.settingsDictionary["bannedList"]["bob"] = "";
            try
            {
                toAlice.PostFiles(out error, out errorFile, out message, new List<string> { NewFile(from, "spam.txt", 10) }, "one file");
                WaitFor(() => bob.Heard("TRANSFER spam.txt CANCELLED"));
                // No incoming transfer dialog may be open.
                Assert.Empty(Application.OpenForms.Cast<Form>().ToList().OfType<IncommingTransferDialog>());
            }
            finally
            {
                // Removed in finally, so later tests get bob's offers again.
                Global.settingsDictionary["bannedList"].Remove("bob");
            }
        }
    }
}
