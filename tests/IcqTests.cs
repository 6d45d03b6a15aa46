// J18 ICQ through IcqClass and Global.ISIMFunctions as MainForm joins them, against stubs/IcqServer started here
// (accounts.txt: 100001/alice1 Alice, 100002/bob2 Bob, 100003/carol3 Carol). ISIM is Alice; Bob is a second
// IcqSharp session.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using IcqSharp;
using IcqSharp.Base;
using ISIM;
using Xunit;
using static IsimView;

namespace Tests
{
    /// <summary>
    /// xUnit creates this once for all IcqTests and disposes it after the last one: it picks a free
    /// loopback port, publishes it as ISIM_ICQ_PORT, starts the Python server on it and builds the
    /// shared MainForm on the UI thread.
    /// </summary>
    public class IcqFixture : IDisposable
    {
        public Process server;
        public string port;

        public IcqFixture()
        {
            // Port 0 lets the system choose an unused port; the listener is stopped at once so the
            // server process can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            Environment.SetEnvironmentVariable("ISIM_ICQ_PORT", port);
            StartServer();

            Global.appRunPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar; // graphics/ are beside the tests, not the test host
            UiThread.Run(delegate
            {
                // MainForm lives in a static global and is reused when another fixture already
                // made it.
                if (Global.OpenForms.mainForm == null)
                    Global.OpenForms.mainForm = new MainForm();
                // Reading Handle forces the window handles to be created, so Invoke calls from the
                // ICQ thread onto the form and its contact list can run.
                IntPtr handle = Global.OpenForms.mainForm.Handle;
                handle = Global.OpenForms.mainForm.contactListView.Handle;
            });
        }

        public void StartServer()
        {
            string script = Path.GetFullPath(Path.Combine(FindRoot(), "stubs", "IcqServer", "icq_server.py"));
            // The same port is used on every start, so after StopServer and StartServer ISIM
            // reconnects to the address it already knows.
            server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" 127.0.0.1:" + port) { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine(); // "ICQ server stand-in on ..." once it listens
        }

        public void StopServer()
        {
            server.Kill();
            server.WaitForExit();
        }

        private static string FindRoot([CallerFilePath] string file = "")
        {
            // CallerFilePath holds this source file's path at build time; two directory steps up
            // give the repository root.
            return Path.GetDirectoryName(Path.GetDirectoryName(file)); // this file is in tests/
        }

        public void Dispose()
        {
            StopServer();
        }
    }

    /// <summary>
    /// xUnit builds a new instance, and so a new bob session and a fresh ICQ login, for each test;
    /// the fixture and MainForm are shared.
    /// </summary>
    [Collection("ISIM globals")]
    public class IcqTests : IClassFixture<IcqFixture>, IDisposable
    {
        private IcqFixture fixture;
        private MainForm form;
        private Session bob = new Session("100002", "bob2");
        private List<string> bobHeard = new List<string>();

        public IcqTests(IcqFixture fixture)
        {
            this.fixture = fixture;
            form = Global.OpenForms.mainForm;
            // These handlers run on IcqSharp's threads, so each appends under the same lock
            // BobHeard takes; lines read like "STATUS 100001 Online".
            bob.StatusChanged += delegate(Contact c) { lock (bobHeard) bobHeard.Add("STATUS " + c.Uin + " " + c.Status); };
            bob.Messaging.MessageReceived += delegate(IcqSharp.Base.Message m) { lock (bobHeard) bobHeard.Add("MSG " + m.Contact.Uin + " " + m.Text); };
            bob.Messaging.TypingReceived += delegate(Contact c, TypingNotification n) { lock (bobHeard) bobHeard.Add("TYPING " + c.Uin + " " + n); };
            // Going online as soon as the session connects lets ISIM see 100002 as Online.
            bob.Connected += delegate { bob.Status = Status.Online; };
            bob.Connect();
            Login.Icq.uin = "100001";
            Login.Icq.password = "alice1";
            OpenIcq();
            // Waits for presence in both directions, then clears the log so each test sees only
            // its own events.
            WaitFor(() => Contact("100002") != null && Contact("100002").availability == Global.Availability.Online && BobHeard("STATUS 100001 Online"));
            lock (bobHeard) bobHeard.Clear();
        }

        public void Dispose()
        {
            bob.Disconnect();
            // icqDisconnect runs on the UI thread, where the form's controls live.
            UiThread.Run(form.icqDisconnect);
            Login.Icq.uin = Login.Icq.password = "";
        }

        // as MainForm starts it: icqOpenConnection on icqThread
        private void OpenIcq()
        {
            // A new thread each time, as a .NET thread cannot be started twice.
            form.icqThread = new Thread(form.icqOpenConnection);
            form.icqThread.Start();
        }

        private bool BobHeard(string line)
        {
            lock (bobHeard) return bobHeard.Contains(line);
        }

        ISIMContact Contact(string id)
        {
            return IsimView.Contact(form, id);
        }

        [Fact]
        public void LoginListsContactsWithPresenceBothWays()
        {
            Assert.Equal("ICQ", Contact("100002").protocol);
            Assert.Equal("Bob", Contact("100002").name);
            // 100003 has no session here, so it stays Offline.
            Assert.Equal(Global.Availability.Offline, Contact("100003").availability);

            bob.Status = Status.Away;
            WaitFor(() => Contact("100002").availability == Global.Availability.Away);
            // IcqSharp's Occupied is expected to appear in ISIM as DND.
            bob.Status = Status.Occupied;
            WaitFor(() => Contact("100002").availability == Global.Availability.DND);
        }

        [Fact]
        public void OwnStatusFromTheAvailabilityBoxReachesTheContact()
        {
            UiThread.Run(() => Global.ISIMFunctions.ChangeMyAvailability(2)); // the availability box, on the UI thread
            WaitFor(() => BobHeard("STATUS 100001 DND"));
            // Index 3 of the availability box must reach bob as Offline; the test then selects
            // index 0 again.
            UiThread.Run(() => Global.ISIMFunctions.ChangeMyAvailability(3));
            WaitFor(() => BobHeard("STATUS 100001 Offline"));
            UiThread.Run(() => Global.ISIMFunctions.ChangeMyAvailability(0));
        }

        [Fact]
        public void MessagesBothWaysAndDiacriticsRemoved()
        {
            // The newline checks that both lines of a multi-line message reach the chat tab.
            bob.Messaging.Send(new IcqSharp.Base.Message(new Contact("100001"), MessageType.UserMessage, "hi Alice\nsecond line"));
            WaitFor(() => ChatText("100002").Contains("hi Alice") && ChatText("100002").Contains("second line"));

            ISIMContact bobContact = Contact("100002");
            // ISIM sends without diacritics: "Příliš žluťoučký kůň" arrives at bob as "Prilis
            // zlutoucky kun".
            UiThread.Run(() => Global.ISIMFunctions.SendChatMessage(bobContact, "Příliš žluťoučký kůň"));
            WaitFor(() => BobHeard("MSG 100001 Prilis zlutoucky kun"));
        }

        [Fact]
        public void TypingNoticesBothWays()
        {
            bob.Messaging.SendTypingNotification(new Contact("100001"), TypingNotification.Composing);
            WaitFor(() => Contact("100002").isComposingMessage);
            bob.Messaging.SendTypingNotification(new Contact("100001"), TypingNotification.Finished);
            // 50 tenths give at most 5 s, so the flag must clear because of the Finished notice
            // rather than a timeout.
            WaitFor(() => !Contact("100002").isComposingMessage, 50); // before ISIM's own 10 s expiry

            ISIMContact bobContact = Contact("100002");
            UiThread.Run(() => Global.ISIMFunctions.SendComposingNotification(bobContact));
            WaitFor(() => BobHeard("TYPING 100001 Composing"));
        }

        [Fact]
        public void WrongPasswordShowsLoginFailedUntilALoginSucceeds()
        {
            UiThread.Run(form.icqDisconnect);
            Login.Icq.password = "wrong";
            OpenIcq();
            // A rejected password adds a dialog under the key ICQ_login_failed to
            // messageDialogList.
            WaitFor(() => Global.OpenForms.messageDialogList.ContainsKey("ICQ_login_failed"));

            UiThread.Run(form.icqDisconnect);
            Login.Icq.password = "alice1";
            OpenIcq();
            // The later successful login must remove that dialog entry.
            WaitFor(() => !Global.OpenForms.messageDialogList.ContainsKey("ICQ_login_failed"));
        }

        [Fact]
        public void ServerStoppedMarksContactsOfflineAndReconnectRestoresThem()
        {
            fixture.StopServer();
            // Both ISIM's contact and its session must notice the killed server.
            WaitFor(() => Contact("100002").availability == Global.Availability.Offline && !form.icq.session.IsConnected);

            fixture.StartServer();
            // The old session died with the server, so a new one logs in; only its Connected
            // handler is attached, and Dispose disconnects this one because the field now refers
            // to it.
            bob = new Session("100002", "bob2");
            bob.Connected += delegate { bob.Status = Status.Online; };
            bob.Connect();
            // what checkConnectionTimer_Tick does for a lost ICQ link
            UiThread.Run(form.icqDisconnect);
            OpenIcq();
            WaitFor(() => Contact("100002").availability == Global.Availability.Online);
        }
    }
}
