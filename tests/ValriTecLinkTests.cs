/*
 * Drives the SktCyvotra link against the runtime program in the build's plugins folder. Connect
 * builds a link with NewLink, registers factories so that the link creates this class's
 * Participant and Video subclasses, queues each account status with its sender, launches the
 * runtime and logs in from OnConnect; NextStatus then takes the statuses one at a time. The last
 * two tests launch nothing and reach non-public SktEvents and SktVideo methods through reflection.
 * Dispose disconnects whatever link the test made.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using ValriTec;
using Xunit;

namespace Tests
{
    // ValriTec's link to the runtime stand-in (plugins/windows-x86-valritec.exe), driven as ISIM's CyvotraClass does
    public class ValriTecLinkTests : IDisposable
    {
        /// <summary>
        /// The fixed port given to every link that NewLink builds.
        /// </summary>
        const int Port = 18963;
        SktCyvotra cyvotra;
        SktAccount account;
        /// <summary>
        /// Set by the OnConnect handler, whose exceptions would otherwise stay on the thread that
        /// raised the event.
        /// </summary>
        Exception failure;
        /// <summary>
        /// Filled from OnAccountStatus on the link's threads and drained by NextStatus, which waits
        /// for entries that arrive later.
        /// </summary>
        BlockingCollection<Tuple<SktAccount, SktAccount.STATUS>> statuses = new BlockingCollection<Tuple<SktAccount, SktAccount.STATUS>>();

        class Participant : SktParticipant
        {
            public SktVideoRenderer renderer;

            public Participant(uint oid, SktCyvotra cyvotra) : base(oid, cyvotra)
            {
                // Each participant object gets its own renderer, built from the link its base
                // class holds.
                renderer = new SktVideoRenderer(cyvotraRef);
            }
        }

        class Video : SktVideo
        {
            public Video(uint oid, SktCyvotra cyvotra) : base(oid, cyvotra)
            {
            }
        }

        static string Plugins()
        {
            return Path.Combine(TestPaths.Build, "plugins");
        }

        // the link as CyvotraClass makes it, with the keypair ISIM hands in; not connected yet
        static SktCyvotra NewLink()
        {
            return new SktCyvotra(new X509Certificate2(Path.Combine(Plugins(), "ISIM.pfx"), "KEYPAIR_PASSWORD_PLACEHOLDER"), false, false, Port);
        }

        // CyvotraClass: launch the runtime, connect, and log in from OnConnect (name null: no login)
        void Connect(string name, string password)
        {
            cyvotra = NewLink();
            // The link calls these for the objects it creates by oid, which is how GetParticipants
            // and GetVideo hand back the test's subclasses.
            cyvotra.NewParticipant = delegate (uint oid, SktCyvotra skp) { return new Participant(oid, skp); };
            cyvotra.NewVideo = delegate (uint oid, SktCyvotra skp) { return new Video(oid, skp); };
            cyvotra.events.OnAccountStatus += (sender, e) => statuses.Add(Tuple.Create(sender, e.value));
            ManualResetEvent connected = new ManualResetEvent(false);
            bool success = false;
            cyvotra.events.OnConnect += (sender, e) =>
            {
                // Recorded before the login attempt, so a failed handshake is reported even if
                // nothing else runs.
                success = e.success;
                try
                {
                    if (e.success && name != null)
                    {
                        cyvotra.SetInt(SktSetup.LocalMachine.DISABLE_PORT80, 1);
                        account = cyvotra.GetAccount(name);
                        account.LoginWithPassword(password, false, false);
                    }
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                // Set after the try and catch, so the wait below ends whether or not the login
                // call threw.
                connected.Set();
            };
            cyvotra.LaunchRuntime(Path.Combine(Plugins(), "windows-x86-valritec.exe"), true);
            cyvotra.Connect();
            // Waits up to 30 s; the three asserts then report a missing event, a failed handshake
            // or a login exception separately.
            Assert.True(connected.WaitOne(30000), "OnConnect was not raised");
            Assert.True(success, "OnConnect reported a failed handshake");
            Assert.Null(failure);
        }

        SktAccount.STATUS NextStatus()
        {
            Tuple<SktAccount, SktAccount.STATUS> status;
            // Up to 10 s for the next status.
            Assert.True(statuses.TryTake(out status, 10000), "no OnAccountStatus");
            // the stand-in pushes P_STATUS before it answers LoginWithPassword: the update reached the account
            Assert.Same(account, status.Item1);
            return status.Item2;
        }

        public void Dispose()
        {
            if (cyvotra != null)
                cyvotra.Disconnect();
        }

        [Fact]
        public void RightPasswordLogsInWithNameAndFullName()
        {
            Connect("alice", "alice-secret");
            Assert.Equal(SktAccount.STATUS.LOGGED_IN, NextStatus());
            Assert.Equal("alice", account.P_SKYPENAME);
            Assert.Equal("Alice Anderson", account.P_FULLNAME);
        }

        [Fact]
        public void WrongPasswordLogsOut()
        {
            Connect("alice", "wrong");
            Assert.Equal(SktAccount.STATUS.LOGGED_OUT, NextStatus());
        }

        [Fact]
        public void RefusedCallThrowsAndTheLinkStaysUsable()
        {
            // No login, so the link is connected with no account.
            Connect(null, null);
            // no conversation before a login: the stand-in answers 'N'
            Assert.ThrowsAny<Exception>(() => cyvotra.GetConversationByIdentity("bob", true));
            // After the refusal, the same link still answers GetAccount and a login.
            account = cyvotra.GetAccount("bob");
            account.LoginWithPassword("bob-secret", false, false);
            Assert.Equal(SktAccount.STATUS.LOGGED_IN, NextStatus());
            Assert.Equal("Robert Brown", account.P_FULLNAME);
        }

        [Fact]
        public void OneObjectPerOidOfTheSubclassReceivesItsEventDuringACall()
        {
            Connect("alice", "alice-secret");
            Assert.Equal(SktAccount.STATUS.LOGGED_IN, NextStatus());
            // Asked for twice, the link must hand back the same Participant object for the same
            // oid; index 1 holds the other party.
            SktParticipant.List parts = cyvotra.GetConversationByIdentity("bob", true).GetParticipants(SktConversation.PARTICIPANTFILTER.ALL);
            SktParticipant.List again = cyvotra.GetConversationByIdentity("bob", true).GetParticipants(SktConversation.PARTICIPANTFILTER.ALL);
            Assert.Equal(2, parts.Count);
            Assert.IsType<Participant>(parts[1]);
            Assert.Same(parts[1], again[1]);
            Assert.Equal("bob", parts[1].P_IDENTITY);

            SktParticipant changed = null;
            ManualResetEvent videosChanged = new ManualResetEvent(false);
            cyvotra.events.OnParticipantLiveSessionVideosChanged += (sender, e) =>
            {
                changed = sender;
                videosChanged.Set();
            };
            // the stand-in sends the participant's LiveSessionVideosChanged before it answers GetVideo
            SktVideo video = parts[1].GetVideo();
            Assert.IsType<Video>(video);
            Assert.Same(video, parts[1].GetVideo());
            // Waits even though the event was sent first, since its handlers run on another
            // thread.
            Assert.True(videosChanged.WaitOne(10000), "no OnParticipantLiveSessionVideosChanged");
            Assert.Same(parts[1], changed);
        }

        // a Fire method queues its callback while a handler is subscribed; the last one leaves before the callback's
        // thread runs: every callback then finds no handler and does nothing
        [Fact]
        public void CallbacksWhoseHandlersLeftBeforeTheyRunDoNothing()
        {
            cyvotra = NewLink();
            // Collects every non-public instance method ending in InNewThread that SktEvents
            // itself declares; the count of 183 is asserted so that a change in that set shows up
            // here.
            MethodInfo[] callbacks = typeof(SktEvents).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Where(m => m.Name.EndsWith("InNewThread") && m.DeclaringType == typeof(SktEvents)).ToArray();
            Assert.Equal(183, callbacks.Length);
            foreach (MethodInfo callback in callbacks)
            {
                // Each callback's argument type is the nested type named like it, with InNewThread
                // replaced by Args.
                Type args = typeof(SktEvents).GetNestedType(callback.Name.Replace("InNewThread", "Args"));
                // Arguments are created with GetUninitializedObject, so no constructor runs; with
                // no handler subscribed on the fresh link, any exception a callback throws fails
                // the test through Invoke.
                callback.Invoke(cyvotra.events, new object[] { FormatterServices.GetUninitializedObject(args) });
            }
        }

        // the runtime pushes a video's conversation: the getter answers it without a fetch, and the event carries it
        [Fact]
        public void PushedVideoConversationIsCachedAndReported()
        {
            cyvotra = NewLink();
            // Objects built directly on an unconnected link; no runtime is launched in this test.
            Video video = new Video(7, cyvotra);
            SktConversation conversation = new SktConversation(8, cyvotra);
            BlockingCollection<SktConversation> reported = new BlockingCollection<SktConversation>();
            cyvotra.events.OnVideoConvoId += (sender, e) => reported.Add(e.value);
            // Calls the non-public DispatchPropertyUpdate as a pushed update of P_CONVO_ID would,
            // passing the conversation object itself as the value.
            typeof(SktVideo).GetMethod("DispatchPropertyUpdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(video, new object[] { (uint)SktVideo.PropKeys.P_CONVO_ID, conversation, true });
            Assert.Same(conversation, video.P_CONVO_ID);
            SktConversation value;
            // The event is awaited for up to 10 s, as it may arrive on another thread.
            Assert.True(reported.TryTake(out value, 10000), "no OnVideoConvoId");
            Assert.Same(conversation, value);
        }
    }
}
