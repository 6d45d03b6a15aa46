// J17 and the XMPP side of J4-J6 and J11-J16 through XmppClass and Global.ISIMFunctions as MainForm joins them, against
// prosody started here from stubs/prosody/start.sh (free port, fresh data folder). ISIM logs in as
// alice@chat.facebook.com; bob@chat.facebook.com is a second client driven through the agsXMPP stand-in.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Linq;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.extensions.chatstates;
using agsXMPP.protocol.iq.vcard;
using ISIM;
using Xunit;
using static IsimView;
using Keys = System.Windows.Forms.Keys;

namespace Tests
{
    /// <summary>
    /// Shared by every test in XmppTests through IClassFixture, so it is built once per test class.
    /// The constructor sets the environment, creates the main form, starts the server and seeds the
    /// roster. Dispose then logs ISIM out, kills the server and deletes its data folder.
    /// </summary>
    public class XmppFixture : IDisposable
    {
        public const string Alice = "alice@chat.facebook.com", Bob = "bob@chat.facebook.com", Carol = "carol@chat.facebook.com", Dave = "dave@chat.facebook.com";
        /// <summary>
        /// The folder name is unique per run because the Guid is formatted "N" (32 hex digits, no
        /// dashes). The start script gets it through ISIM_PROSODY_DATA, StopServer reads
        /// prosody.pid from it, and Dispose deletes it recursively.
        /// </summary>
        readonly string data = Path.Combine(Path.GetTempPath(), "isim-prosody-" + Guid.NewGuid().ToString("N"));

        // Prosody with alice and bob in each other's roster, bob's vCard (name, photo) and two more items in alice's
        // roster: carol named "Carol", dave without a name.
        public XmppFixture()
        {
            // Binding to port 0 makes the OS pick a free loopback port. The port is read from
            // LocalEndpoint only after Start, because before that it is still 0.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Environment.SetEnvironmentVariable("ISIM_XMPP_PORT", ((IPEndPoint)free.LocalEndpoint).Port.ToString());
            // The listener is stopped before the server starts, so the chosen port is free for the
            // server to bind.
            free.Stop();
            Environment.SetEnvironmentVariable("ISIM_XMPP_HOST", "127.0.0.1");
            Environment.SetEnvironmentVariable("ISIM_PROSODY_DATA", data);
            // TrimEnd strips any trailing separators before one is appended, so the path always
            // ends in exactly one.
            Global.appRunPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Reading Handle makes WinForms create the window handles of the main form and its
            // contact list without showing the form; the values are discarded.
            UiThread.Run(delegate
            {
                // An existing main form from an earlier fixture is reused, so the tests share one
                // MainForm.
                if (Global.OpenForms.mainForm == null)
                    Global.OpenForms.mainForm = new MainForm();
                IntPtr handle = Global.OpenForms.mainForm.Handle;
                handle = Global.OpenForms.mainForm.contactListView.Handle;
            });

            StartServer();
            try
            {
                // Both clients write into this one list; Client's handlers lock it because they
                // fire on the clients' own threads.
                List<string> heard = new List<string>();
                XmppClientConnection alice = XmppTests.Client("alice", heard), bob = XmppTests.Client("bob", heard);
                // Raw roster pushes add carol with a name and dave without one, which later gives
                // one tile showing a name and one showing a bare JID.
                alice.Write("<iq type='set' id='carol'><query xmlns='jabber:iq:roster'><item jid='" + Carol + "' name='Carol'/></query></iq>");
                alice.Write("<iq type='set' id='dave'><query xmlns='jabber:iq:roster'><item jid='" + Dave + "'/></query></iq>");
                // Each side's subscribe is approved by the other client's OnPresence handler,
                // which is what drives both roster items to "both".
                Subscribe(alice, Bob);
                Subscribe(bob, Alice);
                StoreVcard(bob, "Bob Builder");
                // The clients are closed only once roster pushes show bob and alice at "both" and
                // dave at "none", so the seeded state is in place before ISIM logs in.
                WaitFor(() => XmppTests.Heard(heard, "roster " + Bob + " both") && XmppTests.Heard(heard, "roster " + Alice + " both") && XmppTests.Heard(heard, "roster " + Dave + " none"));
                alice.Close();
                bob.Close();
            }
            catch
            {
                StopServer(); // xunit does not dispose a fixture whose constructor failed
                throw;
            }
        }

        // the client's vCard: a photo, and the full name unless it is null
        public static void StoreVcard(XmppClientConnection client, string fullName)
        {
            // The flag is set by the IqGrabber callback when the server answers this iq. WaitFor
            // keeps the caller from going on before the card is stored.
            bool stored = false;
            VcardIq set = new VcardIq();
            set.Type = IqType.set;
            XNamespace v = "vcard-temp";
            // The vCard child that VcardIq already holds is looked up in the vcard-temp namespace.
            // New children use the same namespace, so LINQ to XML serialises them inside it rather
            // than with an empty xmlns.
            XElement card = set.X.Element(v + "vCard");
            if (fullName != null)
                card.Add(new XElement(v + "FN", fullName));
            // The same fixed photo is stored on every call; J16 checks the colour of the avatar
            // drawn from it.
            card.Add(new XElement(v + "PHOTO", new XElement(v + "BINVAL", "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M/wHwAEBgIApD5fRAAAAABJRU5ErkJggg==")));
            client.IqGrabber.SendIq(set, delegate { stored = true; }, null);
            WaitFor(() => stored);
        }

        /// <summary>
        /// Sends the request and does not wait; the approval arrives later through the other
        /// client's handler.
        /// </summary>
        static void Subscribe(XmppClientConnection from, string to)
        {
            Presence p = new Presence();
            p.Type = PresenceType.subscribe;
            p.X.SetAttributeValue("to", to);
            from.Send(p);
        }

        public void StartServer()
        {
            // The script path is quoted so a root folder containing spaces reaches bash as a
            // single argument.
            Process p = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(TestPaths.Root, "stubs", "prosody", "start.sh") + "\"") { UseShellExecute = false });
            // The script has to exit within 60 s with code 0. The server therefore keeps running
            // after the script returns, and its process id is left in prosody.pid for StopServer.
            Assert.True(p.WaitForExit(60000) && p.ExitCode == 0, "stubs/prosody/start.sh failed");
        }

        public void StopServer()
        {
            // The pid file's trailing newline is trimmed before parsing. A missing file or a dead
            // process makes this throw.
            Process p = Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(data, "prosody.pid")).Trim()));
            p.Kill();
            p.WaitForExit(10000);
        }

        public void Dispose()
        {
            Login.Facebook.userJid = ""; // keeps checkConnectionTimer from logging in again during later tests
            // Runs on the UI thread like every other call into the form.
            UiThread.Run(Global.OpenForms.mainForm.fbDisconnect);
            StopServer();
            // Deletes the data folder only after the server process has been killed.
            Directory.Delete(data, true);
        }
    }

    /// <summary>
    /// Tests in the "ISIM globals" collection are not run in parallel, because they share Global
    /// state and the single MainForm.
    /// </summary>
    [Collection("ISIM globals")]
    public class XmppTests : IClassFixture<XmppFixture>, IDisposable
    {
        const string Alice = XmppFixture.Alice, Bob = XmppFixture.Bob, Carol = XmppFixture.Carol, Dave = XmppFixture.Dave;
        readonly XmppFixture fixture;
        /// <summary>
        /// xunit builds the class fixture before the test class, so mainForm is already set when
        /// this initializer runs.
        /// </summary>
        readonly MainForm form = Global.OpenForms.mainForm;
        readonly List<string> bobHeard = new List<string>();
        /// <summary>
        /// Set only by tests that start bob; Dispose closes it when it is not null.
        /// </summary>
        XmppClientConnection bob;

        // Every test starts with the roster's contacts unknown to the list, without stored names, bob without avatar or log.
        public XmppTests(XmppFixture fixture)
        {
            this.fixture = fixture;
            UiThread.Run(delegate
            {
                foreach (string id in new[] { Bob, Carol, Dave })
                {
                    // RemoveByKey and Dictionary.Remove do nothing when the key is absent, so a
                    // clean state needs no checks.
                    form.contactListView.Items.RemoveByKey(id);
                    Global.settingsDictionary["contactNames"].Remove(id);
                }
            });
            // The avatar path is the cache folder plus the sanitised bare JID plus "_avatar.png".
            // File.Delete does not throw for a missing file.
            File.Delete(Global.appDataFolder + "cache" + Path.DirectorySeparatorChar + TextEdit.RemoveInvalidCharactersFromFileName(Bob) + "_avatar.png");
            File.Delete(Log());
        }

        public void Dispose()
        {
            if (bob != null)
                bob.Close();
            // Each test ends with ISIM logged out, so the next LoginIsim starts a fresh session.
            UiThread.Run(form.fbDisconnect);
        }

        // A client through the stand-in that approves subscription requests and notes what it hears.
        internal static XmppClientConnection Client(string user, List<string> heard)
        {
            XmppClientConnection c = new XmppClientConnection();
            c.Server = "chat.facebook.com";
            c.Resource = "test";
            // AutoRoster fetches the roster on login and OnRosterEnd sets ready. WaitFor then
            // returns a client that is logged in and holds its roster; AutoPresence also sends its
            // initial presence.
            c.AutoRoster = true;
            c.AutoPresence = true;
            bool ready = false;
            c.OnRosterEnd += delegate { ready = true; };
            c.OnRosterItem += (s, i) => { lock (heard) heard.Add("roster " + i.Jid.Bare + " " + i.Subscription); };
            c.OnPresence += (s, p) =>
            {
                if (p.Type == PresenceType.subscribe)
                    new PresenceManager(c).ApproveSubscriptionRequest(p.From);
                lock (heard) heard.Add("presence " + p.From.Bare + " " + p.Type + " " + p.Show);
            };
            // A message with a body is noted as "message <body>"; one without a body as "state
            // <chatstate>", for example "state composing".
            c.OnMessage += (s, m) => { lock (heard) heard.Add(m.Body != null ? "message " + m.Body : "state " + m.Chatstate); };
            c.Open(user, user + "pass");
            WaitFor(() => ready);
            return c;
        }

        internal static bool Heard(List<string> heard, string line)
        {
            lock (heard) return heard.Contains(line);
        }

        // as checkConnectionTimer_Tick starts it: facebookOpenConnection on facebookThread
        void LoginIsim(string password = "alicepass")
        {
            // These are the credentials facebookOpenConnection reads. The thread is started and
            // not joined, so callers wait for the effects themselves.
            Login.Facebook.userJid = Alice;
            Login.Facebook.password = password;
            form.facebookThread = new Thread(form.facebookOpenConnection);
            form.facebookThread.Start();
        }

        void BothOnline()
        {
            bob = Client("bob", bobHeard);
            LoginIsim();
            // Waits for presence to have crossed both ways: ISIM sees bob online, and bob has
            // heard alice available with show "chat".
            WaitFor(() => Contact(Bob) != null && Contact(Bob).availability == Global.Availability.Online && Heard(bobHeard, "presence " + Alice + " available chat"));
        }

        string Tile(string id)
        {
            string text = null;
            // Items[id] looks the tile up by key and is read on the UI thread; it throws if the
            // tile is missing.
            UiThread.Run(() => text = form.contactListView.Items[id].Text);
            return text;
        }

        static string Log()
        {
            // The log path is the conversations folder plus the sanitised bare JID plus ".txt";
            // the constructor deletes it before every test.
            return Global.appDataFolder + "conversations" + Path.DirectorySeparatorChar + TextEdit.RemoveInvalidCharactersFromFileName(Bob) + ".txt";
        }

        ISIMContact Contact(string id)
        {
            return IsimView.Contact(form, id);
        }

        [Fact]
        public void RosterPresenceAndVcardFillTheContactList()
        {
            LoginIsim();
            WaitFor(() => Contact(Bob) != null && Contact(Carol) != null && Contact(Dave) != null);
            Assert.Equal("Carol", Tile(Carol));
            Assert.Equal(Dave, Tile(Dave));
            // Bob's client has not connected yet, so his roster item is still offline.
            Assert.Equal(Global.Availability.Offline, Contact(Bob).availability);

            bob = Client("bob", bobHeard);
            WaitFor(() => Contact(Bob).availability == Global.Availability.Online);
            // Bob's first presence leads to his vCard: the avatar is cached and his full name
            // replaces the tile text.
            WaitFor(() => Global.Converter.AvatarExists(Bob) && Tile(Bob) == "Bob Builder");
            bob.Send(new Presence(ShowType.dnd, "DND"));
            WaitFor(() => Contact(Bob).availability == Global.Availability.DND);
            bob.Send(new Presence(ShowType.away, "Away"));
            WaitFor(() => Contact(Bob).availability == Global.Availability.Away);

            // a vCard with a photo and no name: the avatar is cached again and the name kept
            XmppFixture.StoreVcard(bob, null);
            // Deleting the cached avatar after the nameless card is stored means AvatarExists
            // turns true again only when the next presence fetches the new card.
            File.Delete(Global.appDataFolder + "cache" + Path.DirectorySeparatorChar + TextEdit.RemoveInvalidCharactersFromFileName(Bob) + "_avatar.png");
            try
            {
                bob.Send(new Presence(ShowType.NONE, "Back"));
                WaitFor(() => Global.Converter.AvatarExists(Bob));
                bob.Send(new Presence(ShowType.dnd, "DND")); // ISIM takes it after the vCard
                WaitFor(() => Contact(Bob).availability == Global.Availability.DND);
            }
            finally
            {
                // The name is restored in finally so later tests see "Bob Builder" even if a wait
                // above fails.
                XmppFixture.StoreVcard(bob, "Bob Builder");
            }
            // The nameless card did not clear the name taken from the earlier card.
            Assert.Equal("Bob Builder", Contact(Bob).name);
            bob.Close();
            WaitFor(() => Contact(Bob).availability == Global.Availability.Offline);
        }

        [Fact]
        public void SubscriptionRequestIsAskedAndAnswered()
        {
            BothOnline();
            Presence again = new Presence();
            again.X.SetAttributeValue("to", Alice);
            // Unsubscribing first cancels the existing subscription, so the subscribe that follows
            // reaches ISIM as a new request and brings up its question box.
            again.Type = PresenceType.unsubscribe;
            bob.Send(again);
            again.Type = PresenceType.subscribe;
            bob.Send(again);
            System.Windows.Forms.Form box = null;
            WaitFor(() => (box = FindBox()) != null);
            // Setting DialogResult on the modal box closes it with Yes. It is done through Invoke
            // so it runs on the box's own thread.
            box.Invoke((Action)(() => box.DialogResult = System.Windows.Forms.DialogResult.Yes));
            // Approval reaches bob as a "subscribed" presence with no show, which Client notes as
            // "NONE".
            WaitFor(() => Heard(bobHeard, "presence " + Alice + " subscribed NONE"));
        }

        static System.Windows.Forms.Form FindBox()
        {
            // The box is identified only by its translated title.
            foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                if (f.Text == Global.LangManager.Translate("authRequest"))
                    return f;
            return null;
        }

        [Fact]
        public void WrongPasswordShowsLoginFailedUntilALoginSucceeds()
        {
            LoginIsim("wrong");
            WaitFor(() => Global.OpenForms.messageDialogList.ContainsKey("facebook_login_failed"));
            // The failed session is dropped before retrying; the login that then succeeds has to
            // remove the failure dialog's entry.
            UiThread.Run(form.fbDisconnect);
            LoginIsim();
            WaitFor(() => !Global.OpenForms.messageDialogList.ContainsKey("facebook_login_failed"));
        }

        [Fact]
        public void ServerStopMarksContactsOfflineAndReconnectRestoresThem()
        {
            BothOnline();
            fixture.StopServer();
            try
            {
                // ISIM has to notice the lost connection by itself and mark bob offline. The
                // finally restarts the server even if that never happens, so later tests still
                // have one.
                WaitFor(() => Contact(Bob).availability == Global.Availability.Offline);
            }
            finally
            {
                // The restarted server uses the same data folder, so the seeded roster is still
                // there.
                fixture.StartServer();
            }
            bob = Client("bob", bobHeard);
            UiThread.Run(form.fbDisconnect); // what checkConnectionTimer_Tick does for a lost session
            LoginIsim();
            WaitFor(() => Contact(Bob).availability == Global.Availability.Online);
        }

        [Fact]
        public void ReceivedMessageIsShownAndLogged()
        {
            BothOnline();
            bob.Send(new Message(new Jid(Alice), MessageType.chat, "hello alice"));
            // Checks both the chat text and the conversation log, polling until the file exists.
            WaitFor(() => ChatText(Bob).Contains("hello alice") && File.Exists(Log()) && File.ReadAllText(Log()).Contains("hello alice"));
        }

        [Fact]
        public void TypingNoticesBothWays()
        {
            BothOnline();
            // An empty body with a raw chatstates child; ISIM has to take the state from the tag,
            // not from any text.
            Message composing = new Message(new Jid(Alice), MessageType.chat, "");
            composing.AddTag("composing xmlns='http://jabber.org/protocol/chatstates'");
            bob.Send(composing);
            WaitFor(() => Contact(Bob).isComposingMessage);
            Message gone = new Message(new Jid(Alice), MessageType.chat, "");
            gone.AddTag("gone xmlns='http://jabber.org/protocol/chatstates'");
            bob.Send(gone);
            WaitFor(() => !Contact(Bob).isComposingMessage, 50); // before ISIM's own 10 s expiry

            ISIMContact contact = Contact(Bob);
            // In the other direction, ISIM's notice has no body, so bob's client records it as
            // "state composing".
            UiThread.Run(() => Global.ISIMFunctions.SendComposingNotification(contact));
            WaitFor(() => Heard(bobHeard, "state " + Chatstate.composing));
        }

        [Fact]
        public void LongMessageIsSentIn900CharacterParts()
        {
            BothOnline();
            ISIMContact contact = Contact(Bob);
            // 2000 characters: 900 a, 900 b and 200 c. They are expected to arrive as three
            // messages split exactly at the 900-character borders.
            string text = new string('a', 900) + new string('b', 900) + new string('c', 200);
            UiThread.Run(() => Global.ISIMFunctions.SendChatMessage(contact, text));
            WaitFor(() => Heard(bobHeard, "message " + new string('c', 200)));
            // FindAll keeps arrival order, so this checks both the parts and the order they were
            // sent in.
            lock (bobHeard)
                Assert.Equal(new[] { "message " + new string('a', 900), "message " + new string('b', 900), "message " + new string('c', 200) }, bobHeard.FindAll(l => l.StartsWith("message ")));
        }

        [Fact]
        public void SendingWithoutSessionShowsMessageSendFailed()
        {
            BothOnline();
            ISIMContact contact = Contact(Bob);
            UiThread.Run(form.fbDisconnect); // the contact's client is null from now on
            UiThread.Run(() => Global.ISIMFunctions.SendChatMessage(contact, "lost words"));
            WaitFor(() => ChatText(Bob).Contains(Global.LangManager.Translate("messageSendFailed")));
            // Checked only after the failure text appears, so ISIM has already given up sending by
            // then.
            Assert.False(Heard(bobHeard, "message lost words"));
        }

        [Fact]
        public void OwnAvailabilityReachesTheContact()
        {
            BothOnline();
            // Going by the expected presences, 2 is dnd and 1 is away; 0 restores the default
            // without being waited for.
            UiThread.Run(() => Global.ISIMFunctions.ChangeMyAvailability(2));
            WaitFor(() => Heard(bobHeard, "presence " + Alice + " available dnd"));
            UiThread.Run(() => Global.ISIMFunctions.ChangeMyAvailability(1));
            WaitFor(() => Heard(bobHeard, "presence " + Alice + " available away"));
            UiThread.Run(() => Global.ISIMFunctions.ChangeMyAvailability(0));
        }

        [Fact]
        public void J5_AutoReplyWhileAwayAndBanReplyReachTheContact()
        {
            BothOnline();
            ISIMContact contact = Contact(Bob);
            // Both settings are removed again in finally so other tests do not get auto replies.
            Global.ChangeISIMsettings("autoRespondCheckBox", "True");
            Global.ChangeISIMsettings("awayReason", "out for lunch");
            try
            {
                UiThread.Run(() => Global.ISIMFunctions.ChangeMyAvailability(1));
                bob.Send(new Message(new Jid(Alice), MessageType.chat, "are you there?"));
                // The expected reply is the translated "isAFK", ". ", the translated "message",
                // then ": " and the away reason.
                string afk = Global.LangManager.Translate("isAFK") + ". " + Global.LangManager.Translate("message") + ": out for lunch";
                // Only the fixed prefix of the reply and its end are matched, so any text between
                // them is accepted.
                WaitFor(() => { lock (bobHeard) return bobHeard.Exists(l => l.StartsWith("message Elis: ") && l.EndsWith(afk)); });

                // A blocked contact's message is answered with the ban reply and its reason, and
                // is not shown in the chat.
                UiThread.Run(() => Global.ISIMFunctions.BlockContact(contact, "spam"));
                bob.Send(new Message(new Jid(Alice), MessageType.chat, "hello?"));
                WaitFor(() => Heard(bobHeard, "message Elis: " + Global.LangManager.Translate("iAmSorryBut") + " " + Global.LangManager.Translate("youAreInBannedList") + ". " + Global.LangManager.Translate("reason") + ": spam"));
                Assert.DoesNotContain("hello?", ChatText(Bob));

                // A second BlockContact without a reason lifts the block, as the message being
                // shown again proves.
                UiThread.Run(() => Global.ISIMFunctions.BlockContact(contact));
                bob.Send(new Message(new Jid(Alice), MessageType.chat, "back?"));
                WaitFor(() => ChatText(Bob).Contains("back?"));

                // blocked with no reason given: the ban reply without one
                UiThread.Run(() => Global.ISIMFunctions.BlockContact(contact));
                bob.Send(new Message(new Jid(Alice), MessageType.chat, "still?"));
                WaitFor(() => Heard(bobHeard, "message Elis: " + Global.LangManager.Translate("iAmSorryBut") + " " + Global.LangManager.Translate("youAreInBannedList") + "."));
            }
            finally
            {
                // Global settings and the ban list are cleaned up even when an assertion fails.
                Global.settingsDictionary["ISIMsettings"].Remove("autoRespondCheckBox");
                Global.settingsDictionary["ISIMsettings"].Remove("awayReason");
                Global.settingsDictionary["bannedList"].Remove(Bob);
                UiThread.Run(() => Global.ISIMFunctions.ChangeMyAvailability(0));
            }
        }

        // The contact menu on bob's tile while he is offline, a rename as its dialog makes it; bob's presence then
        // brings the reminder, and neither the roster nor his vCard name replaces the user's.
        [Fact]
        public void J6_ReminderOnPresenceWhileRenameAndFavouriteHold()
        {
            LoginIsim();
            WaitFor(() => Contact(Bob) != null && Contact(Bob).availability == Global.Availability.Offline);
            ISIMContact contact = Contact(Bob);
            try
            {
                UiThread.Run(delegate
                {
                    // The tile is selected so the two context-menu items act on bob; PerformClick
                    // runs their handlers directly.
                    form.contactListView.Items[Bob].Selected = true;
                    form.contactListView.ContextMenuStrip.Items["remindWhenAvailable"].PerformClick();
                    form.contactListView.ContextMenuStrip.Items["favouriteContact"].PerformClick();
                    Global.ISIMFunctions.RenameContact(contact, "Bobby");
                });
                bob = Client("bob", bobHeard);
                WaitFor(() => ChatText(Bob).Contains(Global.LangManager.Translate("contactIsAvailable")));
                // The vCard name reaches the contact object, while the tile and tab keep the
                // user's "Bobby".
                WaitFor(() => contact.name == "Bob Builder");
                Assert.Equal("Bobby", Tile(Bob));
                UiThread.Run(delegate
                {
                    Assert.StartsWith("Bobby", Global.OpenForms.chatForm.chatTabs.TabPages[Bob].Text);
                    Assert.Equal("favouriteListViewGroup", form.contactListView.Items[Bob].Group.Name);
                });
                // The reminder fires only once: the entry is gone from the list after bob comes
                // online.
                Assert.DoesNotContain(Bob, Global.userSpecialList["remindWhenAvailable"]);
            }
            finally
            {
                Global.userSpecialList["favouriteList"].Remove(Bob);
                Global.userSpecialList["remindWhenAvailable"].Remove(Bob);
            }
        }

        // Tabs: bob's message behind carol's tab marks it unread, on his tile in the shown main window too; Ctrl+Tab goes
        // to it and the tile is drawn read again; Esc closes it, reopened it shows the last lines of the log (ten line
        // ends back: m05-m13 after the header and m01-m04); Ctrl+W closes the rest.
        [Fact]
        public void J15_UnreadTabByCtrlTabAndAReopenedTabShowsTheLastLines()
        {
            // The test starts with no chat window open.
            CloseChat();
            bool? tileDrawnUnread = null;
            // Records bob's unread flag each time the list draws his tile, so the test checks what
            // is drawn and not just the flag.
            System.Windows.Forms.DrawListViewItemEventHandler drawn = (s, e) => { if (e.Item.Name == Bob) tileDrawnUnread = ((ContactListViewItem)e.Item).contact.unreadedMessage; };
            UiThread.Run(delegate
            {
                // CreateDelegate binds the form's own MainForm_Shown by name; removing it matches
                // the subscribed handler's target and method.
                form.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "MainForm_Shown"); // no logins of a start
                form.contactListView.DrawItem += drawn;
                form.Show();
            });
            BothOnline();
            ISIMContact contact = Contact(Bob), carol = Contact(Carol);
            // Sends m01 to m12; the "00" format keeps every number two digits wide.
            for (int i = 1; i <= 12; i++)
                bob.Send(new Message(new Jid(Alice), MessageType.chat, "m" + i.ToString("00")));
            WaitFor(() => ChatText(Bob).Contains("m12"));
            UiThread.Run(() => Global.ISIMFunctions.OpenChatForm(carol, true));
            WaitFor(() => SelectedTab() == Carol);
            // m13 arrives while carol's tab is selected, which is the case that marks bob's tab
            // and tile unread.
            bob.Send(new Message(new Jid(Alice), MessageType.chat, "m13"));
            WaitFor(() => contact.unreadedMessage && tileDrawnUnread == true);

            // Ctrl+Tab has to land on the unread tab and clear its flag; the redraw then shows the
            // tile read.
            Key(Keys.Control | Keys.Tab);
            Assert.Equal(Bob, SelectedTab());
            Assert.False(contact.unreadedMessage);
            WaitFor(() => tileDrawnUnread == false);
            UiThread.Run(delegate
            {
                // The draw handler is removed and the form hidden before the rest of the test.
                form.contactListView.DrawItem -= drawn;
                form.Hide();
            });
            // Esc closes bob's tab, which leaves carol's selected.
            Key(Keys.Escape);
            Assert.Equal(Carol, SelectedTab());
            UiThread.Run(() => Global.ISIMFunctions.OpenChatForm(contact, true));
            WaitFor(() => SelectedTab() == Bob);
            // Splitting on '\n' with RemoveEmptyEntries and joining with spaces makes the
            // comparison independent of blank lines.
            Assert.Equal("m05 m06 m07 m08 m09 m10 m11 m12 m13", string.Join(" ", ChatText(Bob).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)));

            // Two presses close carol's tab and then bob's; after the last tab goes, the chat form
            // reference is null.
            Key(Keys.Control | Keys.W);
            Key(Keys.Control | Keys.W);
            UiThread.Run(() => Assert.Null(Global.OpenForms.chatForm));
        }

        static string SelectedTab()
        {
            string id = null;
            UiThread.Run(delegate
            {
                // Either the chat form or its selected tab may be missing, and then null is
                // returned.
                if (Global.OpenForms.chatForm != null && Global.OpenForms.chatForm.chatTabs.SelectedTab != null)
                    id = Global.OpenForms.chatForm.chatTabs.SelectedTab.Name;
            });
            return id;
        }

        // A key pressed in the selected tab's message box, as ChatForm.ProcessCmdKey gets it.
        static void Key(Keys keys)
        {
            UiThread.Run(delegate
            {
                ((ChatTabPage)Global.OpenForms.chatForm.chatTabs.SelectedTab).msgTb.Focus();
                // Reflection calls the non-public ProcessCmdKey with an empty Message and the key
                // data; its return value is ignored.
                typeof(ChatForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Global.OpenForms.chatForm, new object[] { new System.Windows.Forms.Message(), keys });
            });
        }

        [Fact]
        public void J16_OfflineContactsAvatarIsDrawnGrey()
        {
            BothOnline();
            WaitFor(() => Global.Converter.AvatarExists(Bob));
            Color online = AvatarPixel(Bob);
            // The pixel is taken while bob is online; strong green with little red or blue is
            // expected.
            Assert.True(online.G > 200 && online.R < 50 && online.B < 50, "bob's green avatar: " + online);
            bob.Close();
            WaitFor(() => Contact(Bob).availability == Global.Availability.Offline);
            Color offline = AvatarPixel(Bob);
            // Offline, the same pixel has to be grey: equal channels, brighter than 100.
            Assert.True(offline.R == offline.G && offline.G == offline.B && offline.G > 100, "grey: " + offline);
        }

        // The middle of the avatar on the tile as MainForm draws it.
        Color AvatarPixel(string id)
        {
            Color pixel = Color.Empty;
            UiThread.Run(delegate
            {
                // The bitmap matches the 200 by 28 bounds passed to the draw handler; (14, 14) is
                // the middle of a 28-pixel square at the left.
                using (Bitmap tile = new Bitmap(200, 28))
                using (Graphics g = Graphics.FromImage(tile))
                {
                    System.Windows.Forms.ListViewItem item = form.contactListView.Items[id];
                    // Deselecting first keeps the selection highlight out of the drawing.
                    item.Selected = false;
                    // Calls MainForm's non-public draw handler directly with event args bound to
                    // the bitmap's Graphics, so the tile is drawn off-screen.
                    typeof(MainForm).GetMethod("contactListView_DrawItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form,
                        new object[] { form.contactListView, new System.Windows.Forms.DrawListViewItemEventArgs(g, item, new Rectangle(0, 0, 200, 28), item.Index, 0) });
                    pixel = tile.GetPixel(14, 14);
                }
            });
            return pixel;
        }
    }
}
