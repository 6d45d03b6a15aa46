// J19, J20, J4 and the chat jobs through Cyvotra: CyvotraClass and Global.ISIMFunctions as MainForm joins them, against
// the runtime stand-in (stubs/ValriTecRuntime) that CyvotraClass starts through LaunchRuntime on port 8963, the port
// CyvotraClass fixes. ISIM is alice; the other accounts of plugins/accounts.txt are ValriTec clients driven here as
// CyvotraClass drives its own.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using ISIM;
using ValriTec;
using Xunit;
using static IsimView;

namespace Tests
{
    // another account, logged in through its own ValriTec link; what it hears is kept as lines
    public class CyvotraPeer : IDisposable
    {
        public SktCyvotra cyvotra;
        public SktAccount account;
        List<string> heard = new List<string>();

        public CyvotraPeer(string name, string password)
        {
            // The same certificate file the program uses, read from plugins beside the built
            // ISIM.exe.
            X509Certificate2 cert = new X509Certificate2(Path.Combine(TestPaths.Build, "plugins", "ISIM.pfx"), "KEYPAIR_PASSWORD_PLACEHOLDER");
            cyvotra = new SktCyvotra(cert, false, false, 8963);
            ManualResetEvent loggedIn = new ManualResetEvent(false);
            // Every handler is registered before Connect, so events fired during connect and login
            // are heard too.
            cyvotra.events.OnAccountStatus += (s, e) => { if (e.value == SktAccount.STATUS.LOGGED_IN) loggedIn.Set(); };
            // Each incoming message gives two lines, this one and the type line below, for example
            // "MSG alice hello &lt;Bob&gt;", with the body as XML.
            cyvotra.events.OnCyvotraMessage += (s, e) => Hear("MSG " + e.message.P_AUTHOR + " " + e.message.P_BODY_XML);
            // For example "TYPING alice WRITING_AS_CAT", which Chat_TypingNoticesBothWays waits
            // for.
            cyvotra.events.OnParticipantTextStatus += (s, e) => Hear("TYPING " + s.P_IDENTITY + " " + e.value);
            cyvotra.events.OnContactAvailability += (s, e) => Hear("AV " + s.P_SKYPENAME + " " + e.value);
            cyvotra.events.OnContactMoodTimestamp += (s, e) => Hear("MOOD " + s.P_SKYPENAME + " " + s.P_MOOD_TEXT);
            // The line has the form "GROUP <group type> <contact> <auth request text>", for
            // example "GROUP CONTACTS_WAITING_MY_AUTHORIZATION alice Alice asks".
            cyvotra.events.OnContactGroupChange += (s, e) => Hear("GROUP " + s.P_TYPE + " " + e.contact.P_SKYPENAME + " " + e.contact.P_RECEIVED_AUTHREQUEST);
            cyvotra.events.OnCyvotraMessage += (s, e) => Hear(e.message.P_TYPE + " " + e.message.P_AUTHOR);
            cyvotra.events.OnConversationLocalLivestatus += (s, e) => Hear("LIVE " + s.P_IDENTITY + " " + e.value);
            cyvotra.events.OnConversationSpawnConference += (s, e) => Hear("SPAWN " + e.spawned.P_DISPLAYNAME);
            cyvotra.events.OnTransferStatus += (s, e) => Hear("TRANSFER " + s.P_FILENAME + " " + e.value);
            cyvotra.events.OnConnect += (s, e) =>
            {
                if (!e.success)
                    return;
                // account stays null until this handler runs.
                account = cyvotra.GetAccount(name);
                account.LoginWithPassword(password, false, false);
            };
            cyvotra.Connect();
            Assert.True(loggedIn.WaitOne(10000), name + " did not log in");
        }

        /// <summary>
        /// Handlers add lines while a test thread polls Heard, so every access to the list locks
        /// it.
        /// </summary>
        void Hear(string line)
        {
            lock (heard)
                heard.Add(line);
        }

        /// <summary>
        /// Matches a whole line exactly, never a part of one.
        /// </summary>
        public bool Heard(string line)
        {
            lock (heard)
                return heard.Contains(line);
        }

        public void Dispose()
        {
            // Disconnecting the link is how a test takes the account offline, as J19 does with
            // bob.
            cyvotra.Disconnect();
        }
    }

    [Collection("ISIM globals")]
    public partial class CyvotraTests : IDisposable
    {
        /// <summary>
        /// A single MainForm, kept in Global.OpenForms, serves every test of the collection. Its
        /// contact list is cleared between tests.
        /// </summary>
        MainForm form;
        /// <summary>
        /// Every peer made through Peer is disposed in Dispose.
        /// </summary>
        List<CyvotraPeer> peers = new List<CyvotraPeer>();

        public CyvotraTests()
        {
            ThreadPool.SetMinThreads(32, 32); // under Mono each TLS link's reads hold a pool thread: the peers' links too
            // the runtime of an earlier test leaves 3 s after its last client
            for (int i = 0; i < 300 && !PortFree(); i++)
                Thread.Sleep(100);
            Global.appRunPath = TestPaths.Build + Path.DirectorySeparatorChar; // plugins/ are beside ISIM.exe, not the tests
            // Reading Handle forces the window handles of the form and its contact list to be
            // created. Control.Invoke calls from handler threads need those handles.
            UiThread.Run(delegate
            {
                if (Global.OpenForms.mainForm == null)
                    Global.OpenForms.mainForm = new MainForm();
                IntPtr handle = Global.OpenForms.mainForm.Handle;
                handle = Global.OpenForms.mainForm.contactListView.Handle;
            });
            form = Global.OpenForms.mainForm;
            // the tests tick the reconnect timer themselves (J10)
            Global.disconnected = false;
            // The private timer is reached through Field and stopped on the UI thread, which owns
            // it.
            UiThread.Run(((System.Windows.Forms.Timer)Field(form, "checkConnectionTimer")).Stop);
            // These are the credentials cyvotraOpenConnection logs in with. A test may change
            // them, as the wrong-password test does.
            Login.Cyvotra.username = "alice";
            Login.Cyvotra.password = "alice-secret";
        }

        public void Dispose()
        {
            // Peers go first, so they are offline before alice disconnects.
            foreach (CyvotraPeer peer in peers)
                peer.Dispose();
            Login.Cyvotra.username = ""; // the reconnect timer leaves Cyvotra alone between tests
            // The link is taken before cyvotraDisconnect, so it can still be disconnected after
            // that call.
            SktCyvotra link = form.cyvotra == null ? null : form.cyvotra.GetCyvotraInstance();
            // Waits for handlers still holding CyvotraClass's lock before disconnecting.
            Settle();
            UiThread.Run(form.cyvotraDisconnect);
            if (link != null)
                link.Disconnect(); // in case the disconnect was skipped for its lock
            // Empties the list, so the next test's Contact lookups start with no tiles.
            UiThread.Run(form.contactListView.Items.Clear);
        }

        /// <summary>
        /// Binding 8963 on loopback and releasing it at once tells whether a runtime still holds
        /// the port. The constructor polls this up to 300 times at 100 ms, about 30 s.
        /// </summary>
        static bool PortFree()
        {
            try
            {
                TcpListener l = new TcpListener(IPAddress.Loopback, 8963);
                l.Start();
                l.Stop();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        // as MainForm starts it: cyvotraOpenConnection on cyvotraThread; alice is logged in when her buddy bob is listed
        void OpenCyvotra(bool waitForLogin = true)
        {
            // The connection is opened on a thread of its own, as the form itself does, and the
            // test thread does not block on it.
            form.cyvotraThread = new Thread(form.cyvotraOpenConnection);
            form.cyvotraThread.Start();
            if (waitForLogin)
            {
                // Connected alone is not enough: the listed buddy bob shows that the login and the
                // contact list have arrived.
                WaitFor(() => form.cyvotra != null && form.cyvotra.connectedToValriTec() && Contact("bob") != null);
                Settle();
            }
        }

        // CyvotraClass's handlers hold its lock while they Invoke onto the UI thread: wait until they are done
        void Settle()
        {
            if (form.cyvotra == null)
                return;
            // A private field of CyvotraClass, read by reflection.
            object locker = Field(form.cyvotra, "locker");
            WaitFor(delegate
            {
                // Getting the lock within 100 ms means no handler holds it. It is released at
                // once, and WaitFor retries until it is got.
                if (!Monitor.TryEnter(locker, 100))
                    return false;
                Monitor.Exit(locker);
                return true;
            });
        }

        CyvotraPeer Peer(string name)
        {
            // Every account's password is its name plus "-secret", as with alice's "alice-secret".
            CyvotraPeer peer = new CyvotraPeer(name, name + "-secret");
            peers.Add(peer);
            return peer;
        }

        // a MessageBox the program shows on a handler thread, answered as the user would
        static void Answer(string title, DialogResult answer)
        {
            Form box = null;
            WaitFor(delegate
            {
                try
                {
                    // ToList copies the open forms, and the catch covers the collection changing
                    // on another thread while it is being read. Such a read is simply retried.
                    box = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Text == title);
                }
                catch (InvalidOperationException)
                {
                }
                return box != null;
            });
            // DialogResult is set on the box's own thread. Setting it on a modally shown form
            // closes the form and hands that answer back.
            box.Invoke((MethodInvoker)delegate { box.DialogResult = answer; });
        }

        ISIMContact Contact(string id)
        {
            // Returns null when no tile has that id.
            return IsimView.Contact(form, id);
        }

        [Fact]
        public void J19_LoginListsBuddiesAndConferencesAndMarksTheProfileOnce()
        {
            OpenCyvotra();
            // Bob logs in before the relogin below.
            CyvotraPeer bob = Peer("bob"); // keeps the runtime, and so alice's profile, between her two logins
            Assert.Equal("Bob", Contact("bob").name);
            WaitFor(() => Contact("team") != null);
            Assert.Equal(Global.Availability.Conference, Contact("team").availability);
            // Carol is no buddy of alice, so she gets no tile.
            Assert.Null(Contact("carol"));

            // A second login tests that the profile is marked only once.
            UiThread.Run(form.cyvotraDisconnect);
            OpenCyvotra();
            string about = form.cyvotra.GetAccountInstance().P_ABOUT;
            Assert.StartsWith("Hello from Alice", about);
            // Counts the "::ISIM::" separators. "Hello from Alice::ISIM::x" splits into 2 parts,
            // giving 1; a second marking would give 3 parts, so 2.
            Assert.Equal(1, about.Split(new string[] { "::ISIM::" }, StringSplitOptions.None).Length - 1);
            // The mark has reached the other account's copy of alice's profile.
            WaitFor(() => bob.cyvotra.GetContact("alice").P_ABOUT.Contains("::ISIM::"));
        }

        [Fact]
        public void J19_PresenceOfTheOtherAccountMovesItsTileAndItsAvatarIsCached()
        {
            // Deleting the cached file first means the File.Exists check below proves this login
            // wrote it.
            string avatar = Global.appDataFolder + "cache" + Path.DirectorySeparatorChar + "bob_avatar.png";
            File.Delete(avatar);
            OpenCyvotra();
            // Bob has not logged in yet.
            Assert.Equal(Global.Availability.Offline, Contact("bob").availability);

            CyvotraPeer bob = Peer("bob");
            WaitFor(() => Contact("bob").availability == Global.Availability.Online);
            bob.account.SetAvailability(SktContact.AVAILABILITY.AWAY);
            WaitFor(() => Contact("bob").availability == Global.Availability.Away);
            // Away still counts as online for grouping: only Offline moves the tile.
            UiThread.Run(() => Assert.Equal("onlineListViewGroup", form.contactListView.Items["bob"].Group.Name));
            Assert.True(File.Exists(avatar));

            bob.Dispose();
            WaitFor(() => Contact("bob").availability == Global.Availability.Offline);
            UiThread.Run(() => Assert.Equal("offlineListViewGroup", form.contactListView.Items["bob"].Group.Name));
        }

        [Fact]
        public void J19_WrongPasswordShowsLoginFailedUntilALoginSucceeds()
        {
            Login.Cyvotra.password = "wrong";
            // No wait for login here, as the refused password never lists bob.
            OpenCyvotra(false);
            // The failure dialog is kept under this key until a login succeeds.
            WaitFor(() => Global.OpenForms.messageDialogList.ContainsKey("cyvotra_login_failed"));
            Assert.False(form.cyvotra.connectedToValriTec());
            form.cyvotra.changeMyAvailability(SktContact.AVAILABILITY.ONLINE); // as OnConnect does after the refused login: a refusal would end ISIM

            UiThread.Run(form.cyvotraDisconnect);
            Login.Cyvotra.password = "alice-secret";
            OpenCyvotra();
            WaitFor(() => !Global.OpenForms.messageDialogList.ContainsKey("cyvotra_login_failed"));
        }

        [Fact]
        public void J19_EditedMessageArrivesMarked()
        {
            OpenCyvotra();
            CyvotraPeer bob = Peer("bob");
            // The posted message is kept, so it can be edited below.
            SktMessage message = bob.cyvotra.GetConversationByIdentity("alice", true).PostText("see you at five", false);
            WaitFor(() => ChatText("bob").Contains("see you at five"));
            message.Edit("see you at six", false);
            // The edit arrives with the "EDIT: " prefix before the new text.
            WaitFor(() => ChatText("bob").Contains("EDIT: see you at six"));
        }

        [Fact]
        public void J10_LostRuntimeIsStartedAgainAndLoggedInByTheReconnectTimer()
        {
            OpenCyvotra();
            // the runtime dies: the process CyvotraClass started
            Process runtime = (Process)typeof(SktCyvotraBase).GetField("runtime", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.cyvotra.GetCyvotraInstance());
            // A process that has already exited means CyvotraClass did not start the one now
            // serving the port.
            Assert.False(runtime.HasExited, "another runtime serves port 8963");
            runtime.Kill();
            WaitFor(() => !form.cyvotra.connectedToValriTec());

            // The other protocols' ids are blanked for the tick and restored in finally, so later
            // tests get them back.
            string[] others = { Login.Facebook.userJid, Login.GoogleTalk.userJid, Login.Icq.uin };
            Login.Facebook.userJid = Login.GoogleTalk.userJid = Login.Icq.uin = "";
            try
            {
                // Invokes the private tick handler on the UI thread, as the stopped timer would.
                UiThread.Run(() => typeof(MainForm).GetMethod("checkConnectionTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
                WaitFor(() => form.cyvotra != null && form.cyvotra.connectedToValriTec(), 150);
                WaitFor(() => !Global.OpenForms.messageDialogList.ContainsKey("cyvotra_login_failed"));
            }
            finally
            {
                Login.Facebook.userJid = others[0];
                Login.GoogleTalk.userJid = others[1];
                Login.Icq.uin = others[2];
            }
        }

        [Fact]
        public void Chat_MessagesBothWaysWithHtmlStrippedUnreadAndLogged()
        {
            OpenCyvotra();
            CyvotraPeer bob = Peer("bob");
            string log = Global.appDataFolder + "conversations" + Path.DirectorySeparatorChar + "bob.txt";
            // Expected on screen: "hi Alice & co", with the tags stripped and the entity decoded,
            // as the next two checks show.
            bob.cyvotra.GetConversationByIdentity("alice", true).PostText("<b>hi</b> Alice &amp; co", true);
            WaitFor(() => ChatText("bob").Contains("hi Alice & co"));
            Assert.DoesNotContain("<b>", ChatText("bob"));
            // The same text reaches bob's conversation log.
            WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("hi Alice & co"));

            ISIMContact bobContact = Contact("bob");
            // The angle brackets reach bob escaped in the body XML.
            UiThread.Run(() => Global.ISIMFunctions.SendChatMessage(bobContact, "hello <Bob>"));
            WaitFor(() => bob.Heard("MSG alice hello &lt;Bob&gt;"));

            // with no chat window, a handler thread opens bob's tab while the user opens the team's: both open
            CloseChat();
            WaitFor(() => Contact("team") != null);
            ISIMContact team = Contact("team");
            UiThread.Run(delegate
            {
                // A second thread adds bob's message while no chat window is open.
                new Thread(() => Global.ISIMFunctions.AddChatMessage(bobContact, "while you open a chat", DateTime.Now, "Bob")).Start();
                // The second is slept on the UI thread, so the handler thread is already waiting
                // when OpenChatForm runs there.
                Thread.Sleep(1000); // the handler thread waits for the window now
                Global.ISIMFunctions.OpenChatForm(team);
            }, 20000);
            // Neither tab is lost: bob's holds his message and the team's page exists.
            WaitFor(() => ChatText("bob").Contains("while you open a chat") && ChatPage("team") != null);
        }

        [Fact]
        public void Chat_TypingNoticesBothWays()
        {
            OpenCyvotra();
            CyvotraPeer bob = Peer("bob");
            bob.cyvotra.GetConversationByIdentity("alice", true).SetMyTextStatusTo(SktParticipant.TEXT_STATUS.WRITING);
            // Bob's WRITING status sets alice's composing flag on his tile.
            WaitFor(() => Contact("bob").isComposingMessage);

            ISIMContact bobContact = Contact("bob");
            UiThread.Run(() => Global.ISIMFunctions.SendComposingNotification(bobContact));
            // Alice's composing notification reaches bob as WRITING_AS_CAT.
            WaitFor(() => bob.Heard("TYPING alice WRITING_AS_CAT"));
        }

        [Fact]
        public void J20_AuthorisationRequestAnsweredYesListsTheContactAndNoDoesNot()
        {
            OpenCyvotra();
            // The box title is the translated "authRequest", a space and the requester's display
            // name, for example "... Carol Clark".
            string title = Global.LangManager.Translate("authRequest") + " ";
            CyvotraPeer carol = Peer("carol");
            SktContact alice = carol.cyvotra.GetContact("alice");
            // Carol makes alice a buddy of hers before asking.
            alice.SetBuddyStatus(true, true);
            alice.SendAuthRequest("Carol asks", 0);
            Answer(title + "Carol Clark", DialogResult.Yes);
            WaitFor(() => Contact("carol") != null && Contact("carol").availability == Global.Availability.Online);
            // Once accepted, carol sees alice online.
            WaitFor(() => carol.Heard("AV alice ONLINE"));

            CyvotraPeer erin = Peer("erin");
            erin.cyvotra.GetContact("alice").SendAuthRequest("Erin asks", 0);
            Answer(title + "Erin Evans", DialogResult.No);
            // Refusing produces nothing to wait for, so the test sleeps a second. It then checks
            // that erin is in neither the list nor the runtime's buddy group.
            Thread.Sleep(1000);
            Assert.Null(Contact("erin"));
            Assert.False(form.cyvotra.GetCyvotraInstance().GetContact("erin").IsMemberOfHardwiredGroup(SktContactGroup.TYPE.ALL_BUDDIES));
        }

        [Fact]
        public void J20_ContactSearchListsMatchesAndARequestReachesTheOtherAccount()
        {
            OpenCyvotra();
            CyvotraContactSearch search = null;
            UiThread.Run(() => { search = new CyvotraContactSearch(form.cyvotra.GetCyvotraInstance()); search.Show(); });
            // Fills the three search boxes, runs the private search_Click, waits a second and
            // returns the result lines. Each line is name, full name and city, with a translated
            // suffix for accounts already listed.
            Func<string, string, string, string[]> find = (name, fullName, email) =>
            {
                string[] lines = null;
                UiThread.Run(delegate
                {
                    ((TextBox)Field(search, "cyvotraNameTextBox")).Text = name;
                    ((TextBox)Field(search, "fullNameTextBox")).Text = fullName;
                    ((TextBox)Field(search, "emailTextBox")).Text = email;
                    typeof(CyvotraContactSearch).GetMethod("search_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(search, new object[] { null, EventArgs.Empty });
                });
                ListBox results = (ListBox)Field(search, "contactSearchResultLB");
                Thread.Sleep(1000);
                UiThread.Run(() => lines = results.Items.Cast<object>().Select(o => o.ToString()).ToArray());
                return lines;
            };
            Assert.Equal(new[] { "carol Carol Clark Prague" }, find("carol", "", ""));
            Assert.Equal(new[] { "bob Robert Brown Brno (" + Global.LangManager.Translate("alreadyInContactList") + ")" }, find("", "Robert Brown", ""));
            // alice waits for dave's authorisation (accounts.txt)
            Assert.Equal(new[] { "dave David Dvorak Ostrava (" + Global.LangManager.Translate("alreadyInContactList") + ")" }, find("", "", "dave@mail.example"));
            // Each search window is closed before the next one is opened.
            UiThread.Run(search.Close);
            // the closed window no longer hears searches: a new window's results reach it
            UiThread.Run(() => { search = new CyvotraContactSearch(form.cyvotra.GetCyvotraInstance()); search.Show(); });
            Assert.Equal(new[] { "carol Carol Clark Prague" }, find("carol", "", ""));
            UiThread.Run(search.Close);

            CyvotraPeer carol = Peer("carol");
            // Returns true for a known account and false for an unknown one, as the "nobody" check
            // below shows.
            Assert.True(form.cyvotra.requestContactAuth("carol", "Alice asks")); // what double-click and quick add send
            // Carol hears alice in her waiting-for-authorisation group, together with the request
            // text.
            WaitFor(() => carol.Heard("GROUP CONTACTS_WAITING_MY_AUTHORIZATION alice Alice asks"));
            WaitFor(() => Contact("carol") != null);
            // Alice lists carol as soon as she asks, but sees her offline until carol authorises
            // her.
            Assert.Equal(Global.Availability.Offline, Contact("carol").availability);
            Assert.False(form.cyvotra.requestContactAuth("nobody", "hi"));
        }

        static object Field(object o, string name)
        {
            // Looks the field up on the object's runtime type, public or not. A wrong name gives
            // null here and a NullReferenceException on GetValue.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        [Fact]
        public void J20_BlockUnblockAndRemoveReachTheRuntime()
        {
            OpenCyvotra();
            CyvotraPeer bob = Peer("bob");
            ISIMContact bobContact = Contact("bob");
            // Blocking with a reason makes alice appear offline to bob and sets his given auth
            // level to BLOCKED_BY_ME.
            UiThread.Run(() => Global.ISIMFunctions.BlockContact(bobContact, "spam"));
            WaitFor(() => bob.Heard("AV alice OFFLINE"));
            Assert.Equal(SktContact.AUTHLEVEL.BLOCKED_BY_ME, form.cyvotra.GetCyvotraInstance().GetContact("bob").P_GIVEN_AUTHLEVEL);
            // Called again without a reason on the blocked contact, BlockContact unblocks him, and
            // bob sees alice online again.
            UiThread.Run(() => Global.ISIMFunctions.BlockContact(bobContact));
            WaitFor(() => bob.Heard("AV alice ONLINE"));

            UiThread.Run(() => Global.ISIMFunctions.RemoveContact(bobContact));
            // The tile is gone as soon as RemoveContact returns, with no wait. Bob is also dropped
            // from the runtime's buddy group.
            Assert.Null(Contact("bob"));
            Assert.False(form.cyvotra.GetCyvotraInstance().GetContact("bob").IsMemberOfHardwiredGroup(SktContactGroup.TYPE.ALL_BUDDIES));
        }

        [Fact]
        public void J20_ProfileWindowChangesTheMoodTextTheOtherAccountSees()
        {
            OpenCyvotra();
            CyvotraPeer bob = Peer("bob");
            UiThread.Run(delegate
            {
                CyvotraAccountPreferences profile = new CyvotraAccountPreferences(form.cyvotra.GetAccountInstance());
                profile.Show();
                ((TextBox)Field(profile, "moodTextBox")).Text = "writing tests";
                // Saving through the private click handler is what sends the mood text to the
                // runtime.
                typeof(CyvotraAccountPreferences).GetMethod("saveButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(profile, new object[] { null, EventArgs.Empty });
            });
            WaitFor(() => bob.Heard("MOOD alice writing tests"));
            // Alice's own account shows the new mood text as well.
            WaitFor(() => form.cyvotra.GetAccountInstance().P_MOOD_TEXT == "writing tests");
        }

        [Fact]
        public void J4_OwnAvailabilityReachesTheOtherAccount()
        {
            OpenCyvotra();
            CyvotraPeer bob = Peer("bob");
            // The index-to-status mapping checked here is 2 for DO_NOT_DISTURB, 3 for OFFLINE and
            // 0 for ONLINE.
            UiThread.Run(() => Global.ISIMFunctions.ChangeMyAvailability(2));
            WaitFor(() => bob.Heard("AV alice DO_NOT_DISTURB"));
            UiThread.Run(() => Global.ISIMFunctions.ChangeMyAvailability(3));
            WaitFor(() => bob.Heard("AV alice OFFLINE"));
            UiThread.Run(() => Global.ISIMFunctions.ChangeMyAvailability(0));
            WaitFor(() => bob.Heard("AV alice ONLINE"));
        }
    }
}
