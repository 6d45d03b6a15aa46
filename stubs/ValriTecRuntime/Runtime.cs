/*
 * Stands in for the Cyvotra runtime host program (plugins/windows-x86-valritec.exe) that ValriTec's
 * SktCyvotra talks to. Listens on 127.0.0.1:8963 (first argument: another port) with TLS (plugins/ISIM.pfx)
 * and speaks the wire format written at the top of ValriTec/src/SktTransport.cs. One shared world for
 * every connected client, read from accounts.txt beside the program (its format is written at its top):
 * logins, buddies and authorisation requests, presence, profile texts, avatars, dialogs and conferences,
 * messages (and their edits), typing, contact searches, calls (ringing, live sessions, mute), conferences spawned from
 * other conversations, and file transfers (the runtime reads the sent files itself and writes the bytes where the
 * receiver accepts them). Exits when its last client has left.
 * Unknown calls are refused with 'N'.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace ValriTecRuntime
{
    // one object of the world; property values are string, uint, bool, byte[], int (an enum) or Obj
    class Obj
    {
        static uint lastOid;
        public uint Oid;
        public uint ClassId;
        public Dictionary<uint, object> Props = new Dictionary<uint, object>();

        public Obj(uint classId)
        {
            ClassId = classId;
            Oid = ++lastOid;
        }
    }

    class Account
    {
        public string Name, Password, DisplayName, FullName, About = "", Mood = "";
        public Obj Contact;
        public int Availability = Program.OFFLINE;
        public HashSet<string> Buddies = new HashSet<string>(), Blocked = new HashSet<string>();
        // who asks me for authorisation, with the request's text
        public Dictionary<string, string> Requests = new Dictionary<string, string>();
    }

    class Conference
    {
        public string Identity, DisplayName;
        public List<string> Members = new List<string>();
    }

    // a conversation's call: who is in it and who is rung; it has started once two were in it
    class Live
    {
        public HashSet<string> In = new HashSet<string>(), Ringing = new HashSet<string>();
        public bool Started;
    }

    // one file from one client to another, with the sender's and the receiver's object (each keeps it under key 0)
    class Transfer
    {
        public string Source;
        public Session From, To;
        public Obj Out, In;
        public bool Cancelled;
    }

    static class Program
    {
        // ids of the wrapper (ValriTec/src)
        public const uint SEARCH = 1, CONTACT = 2, ACCOUNT = 5, TRANSFER = 6, MESSAGE = 9, GROUP = 10, VIDEO = 11, CONVERSATION = 18, PARTICIPANT = 19;
        public const uint P_SKYPENAME = 4, P_FULLNAME = 5, P_CITY = 12, P_EMAILS = 16, P_ABOUT = 18, P_RECEIVED_AUTHREQUEST = 20;
        public const uint P_DISPLAYNAME = 21, P_GIVEN_AUTHLEVEL = 23, P_MOOD_TEXT = 26, P_AVAILABILITY = 34, P_AVATAR_IMAGE = 37;
        public const uint P_MOOD_TIMESTAMP = 183, P_ACCOUNT_STATUS = 70, P_GROUP_TYPE = 155, P_GROUP_NAME = 151, P_SEARCH_STATUS = 200;
        public const uint P_CONVERSATION_IDENTITY = 972, P_CONVERSATION_TYPE = 902, P_CONVERSATION_NAME = 924, P_CREATION_TIMESTAMP = 904;
        public const uint P_PARTICIPANT_CONVO_ID = 930, P_PARTICIPANT_IDENTITY = 931, P_TEXT_STATUS = 934;
        public const uint P_MESSAGE_CONVO_ID = 960, P_AUTHOR = 122, P_AUTHOR_DISPLAYNAME = 123, P_TIMESTAMP = 121;
        public const uint P_MESSAGE_TYPE = 961, P_EDITED_BY = 222, P_EDIT_TIMESTAMP = 223, P_BODY_XML = 127;
        public const uint P_LOCAL_LIVESTATUS = 927, P_LIVE_IS_MUTED = 996, P_VOICE_STATUS = 935, P_PARTNER_HANDLE = 81, P_PARTNER_DISPNAME = 82;
        public const uint P_TRANSFER_STATUS = 83, P_FILEPATH = 87, P_FILENAME = 88, P_FILESIZE = 89, P_BYTESTRANSFERRED = 90, P_TRANSFER_CONVO_ID = 98;
        // local live status 0 = no call; transfer status: CANCELLED 1, WAITING_FOR_ACCEPT 2, TRANSFERRING 3, COMPLETED 4
        public const int RINGING_FOR_ME = 1, IM_LIVE = 2, LISTENING = 3, POSTED_FILES = 2, STARTED_LIVESESSION = 3, ENDED_LIVESESSION = 4;
        public const int CANCELLED = 1, WAITING_FOR_ACCEPT = 2, TRANSFERRING = 3, COMPLETED = 4, TRANSFER_OPEN_FAILED = 2;
        public const int LOGGED_OUT = 1, LOGGED_IN = 2, DIALOG = 1, CONFERENCE = 2, FILTER_MYSELF = 2, POSTED_TEXT = 1;
        public const int OFFLINE = 1, ONLINE = 4, INVISIBLE = 14, AUTHORIZED_BY_ME = 1, BLOCKED_BY_ME = 2;
        public const int ALL_BUDDIES = 2, WAITING_MY_AUTHORIZATION = 8, BLOCKED_GROUP = 10, SEARCH_PENDING = 2, SEARCH_FINISHED = 4;
        const string KeypairPassword = "KEYPAIR_PASSWORD_PLACEHOLDER";

        public static object world = new object();
        public static Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        public static Dictionary<uint, Obj> objects = new Dictionary<uint, Obj>();
        public static Dictionary<string, Conference> conferences = new Dictionary<string, Conference>();
        public static Dictionary<string, Live> lives = new Dictionary<string, Live>();
        // the contacts of identities that are no account (a conference's, say), made when first asked for
        public static Dictionary<string, Obj> otherContacts = new Dictionary<string, Obj>();
        public static List<Session> sessions = new List<Session>();
        static int clients;
        static bool everConnected;
        static DateTime idleSince = DateTime.Now;

        public static Obj NewObj(uint classId)
        {
            Obj obj = new Obj(classId);
            objects[obj.Oid] = obj;
            return obj;
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8963;
            ThreadPool.SetMinThreads(32, 32); // under Mono every client's TLS read holds a pool thread
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            List<string[]> lines = new List<string[]>();
            foreach (string line in File.ReadAllLines(Path.Combine(dir, "accounts.txt")))
            {
                string[] f = (line + ";;;;;;").Split(';');
                if (line.StartsWith("#") || line.Trim().Length == 0)
                    continue;
                if (line.StartsWith("*"))
                {
                    Conference c = new Conference { Identity = f[0].Substring(1), DisplayName = f[1] };
                    c.Members.AddRange(f[2].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                    conferences[c.Identity] = c;
                    continue;
                }
                Account a = new Account { Name = f[0], Password = f[1], DisplayName = f[2], FullName = f[3], About = f[6] };
                a.Contact = NewObj(CONTACT);
                a.Contact.Props[P_SKYPENAME] = a.Name;
                a.Contact.Props[P_DISPLAYNAME] = a.DisplayName;
                a.Contact.Props[P_FULLNAME] = a.FullName;
                a.Contact.Props[P_CITY] = f[4];
                a.Contact.Props[P_EMAILS] = f[5];
                a.Contact.Props[P_ABOUT] = a.About;
                a.Contact.Props[P_MOOD_TEXT] = "";
                if (f[7].Length > 0)
                    a.Contact.Props[P_AVATAR_IMAGE] = File.ReadAllBytes(Path.Combine(dir, f[7]));
                accounts[a.Name] = a;
                lines.Add(f);
            }
            // buddies are mutual; a request waits for the account whose line names it
            foreach (string[] f in lines)
            {
                foreach (string buddy in f[8].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    accounts[f[0]].Buddies.Add(buddy);
                    accounts[buddy].Buddies.Add(f[0]);
                }
                foreach (string from in f[9].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    accounts[f[0]].Requests[from] = "Please add me to your contacts.";
                    accounts[from].Buddies.Add(f[0]);
                }
            }
            X509Certificate2 cert = new X509Certificate2(Path.Combine(dir, "ISIM.pfx"), KeypairPassword);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException)
            {
                Console.WriteLine("ValriTecRuntime: port {0} is taken, a runtime already runs", port);
                return;
            }
            Console.WriteLine("ValriTecRuntime: listening on 127.0.0.1:{0}", port);
            Thread idle = new Thread(ExitWhenIdle);
            idle.IsBackground = true;
            idle.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                lock (world)
                {
                    clients++;
                    everConnected = true;
                }
                Thread t = new Thread(() => Serve(client, cert));
                t.IsBackground = true;
                t.Start();
            }
        }

        static void Serve(TcpClient client, X509Certificate2 cert)
        {
            Session session = null;
            try
            {
                SslStream ssl = new SslStream(client.GetStream(), false);
                ssl.AuthenticateAsServer(cert, false, SslProtocols.Tls12, false);
                session = new Session(ssl);
                session.Run();
            }
            catch (Exception e)
            {
                Console.WriteLine("ValriTecRuntime: client gone: " + e.Message);
            }
            client.Close();
            lock (world)
            {
                clients--;
                idleSince = DateTime.Now;
                if (session != null)
                    session.Leave();
            }
        }

        static void ExitWhenIdle()
        {
            while (true)
            {
                Thread.Sleep(500);
                lock (world)
                {
                    if (clients == 0 && (DateTime.Now - idleSince).TotalSeconds > (everConnected ? 3 : 30))
                        Process.GetCurrentProcess().Kill(); // Mono's Environment.Exit can wait half a minute on the threads blocked in socket calls
                }
            }
        }
    }

    // frames written to a client
    class Frame
    {
        MemoryStream m = new MemoryStream();

        public Frame(char kind, params uint[] head)
        {
            m.WriteByte((byte)kind);
            foreach (uint u in head)
                Uint(u);
        }

        public Frame Byte(char b)
        {
            m.WriteByte((byte)b);
            return this;
        }

        public void Uint(uint u)
        {
            m.Write(BitConverter.GetBytes(u), 0, 4);
        }

        void String(string s)
        {
            byte[] b = Encoding.UTF8.GetBytes(s);
            Uint((uint)b.Length);
            m.Write(b, 0, b.Length);
        }

        public Frame Value(int tag, object v)
        {
            if (v is bool)
            {
                m.WriteByte((byte)((bool)v ? 'T' : 'F'));
                m.WriteByte((byte)tag);
                return this;
            }
            char type = v is string ? 'S' : v is uint ? 'u' : v is int ? 'e' : v is byte[] ? 'B' : v is Obj ? 'O' : v is List<string> ? 'W' : 'L';
            m.WriteByte((byte)type);
            m.WriteByte((byte)tag);
            if (v is string)
                String((string)v);
            else if (v is uint || v is int)
                Uint(Convert.ToUInt32(v));
            else if (v is byte[])
            {
                Uint((uint)((byte[])v).Length);
                m.Write((byte[])v, 0, ((byte[])v).Length);
            }
            else if (v is Obj)
                Uint(((Obj)v).Oid);
            else if (v is List<string>)
            {
                Uint((uint)((List<string>)v).Count);
                foreach (string item in (List<string>)v)
                    String(item);
            }
            else
            {
                List<Obj> list = (List<Obj>)v;
                Uint((uint)list.Count);
                foreach (Obj o in list)
                    Uint(o.Oid);
            }
            return this;
        }

        public byte[] Bytes()
        {
            return m.ToArray();
        }
    }

    // one connected client (its devices and videos: Media.cs)
    partial class Session
    {
        Stream stream;
        HashSet<string> subscribed = new HashSet<string>();
        Dictionary<string, Obj> myAccounts = new Dictionary<string, Obj>();
        Dictionary<string, Obj> conversations = new Dictionary<string, Obj>();
        Dictionary<int, Obj> groups = new Dictionary<int, Obj>();
        public Account me;

        public Session(Stream stream)
        {
            this.stream = stream;
        }

        byte Byte()
        {
            int b = stream.ReadByte();
            if (b < 0)
                throw new IOException("end of stream");
            return (byte)b;
        }

        byte[] Bytes(int n)
        {
            byte[] b = new byte[n];
            for (int done = 0; done < n; )
            {
                int r = stream.Read(b, done, n - done);
                if (r <= 0)
                    throw new IOException("end of stream");
                done += r;
            }
            return b;
        }

        uint Uint()
        {
            return BitConverter.ToUInt32(Bytes(4), 0);
        }

        string String()
        {
            return Encoding.UTF8.GetString(Bytes((int)Uint()));
        }

        object ReadValue(char type)
        {
            switch (type)
            {
                case 'T': return true;
                case 'F': return false;
                case 'U': return BitConverter.ToUInt64(Bytes(8), 0);
                case 'S': case 'X': case 'f': return String();
                case 'B': return Bytes((int)Uint());
                case 'W':
                    List<string> strings = new List<string>();
                    for (uint n = Uint(); n > 0; n--)
                        strings.Add(String());
                    return strings;
                default: return Uint();
            }
        }

        // a frame to this client; a client gone meanwhile is noticed by its own reading thread
        public void Send(Frame f)
        {
            lock (this)
            {
                try
                {
                    byte[] b = f.Bytes();
                    stream.Write(b, 0, b.Length);
                    stream.Flush();
                }
                catch (Exception)
                {
                }
            }
        }

        // sets a property and pushes it to this client if it subscribed to it
        void Set(Obj obj, uint propId, object value)
        {
            obj.Props[propId] = value;
            Update(obj, propId);
        }

        // pushes a property as this client sees it, if it subscribed to it
        public void Update(Obj obj, uint propId)
        {
            if (!subscribed.Contains(obj.ClassId + ":" + propId))
                return;
            object value = Value(obj, propId);
            Frame f = new Frame('P', obj.ClassId, obj.Oid, propId);
            Send(value == null ? f.Byte('N') : f.Value(1, value));
        }

        public void Event(uint classId, Obj obj, uint eventId, params object[] args)
        {
            Frame f = new Frame('E', classId, obj == null ? 0 : obj.Oid, eventId);
            for (int i = 0; i < args.Length; i++)
                if (args[i] != null)
                    f.Value(i + 1, args[i]);
            Send(f.Byte('z'));
        }

        // a property as this client sees it: presence, requests and authorisation of a contact depend on who asks
        object Value(Obj obj, uint propId)
        {
            Account other = null;
            if (obj.ClassId == Program.CONTACT)
                Program.accounts.TryGetValue((string)obj.Props[Program.P_SKYPENAME], out other);
            if (other != null && propId == Program.P_AVAILABILITY)
                return Seen(other);
            if (other != null && propId == Program.P_RECEIVED_AUTHREQUEST)
                return me != null && me.Requests.ContainsKey(other.Name) ? me.Requests[other.Name] : null;
            if (other != null && propId == Program.P_GIVEN_AUTHLEVEL)
                return me == null ? 0 : me.Blocked.Contains(other.Name) ? Program.BLOCKED_BY_ME : me.Buddies.Contains(other.Name) ? Program.AUTHORIZED_BY_ME : 0;
            object value;
            obj.Props.TryGetValue(propId, out value);
            return value;
        }

        // another account's presence as I see it: offline unless we are buddies both ways and it does not block me
        int Seen(Account other)
        {
            if (me == null || !me.Buddies.Contains(other.Name) || !other.Buddies.Contains(me.Name) || other.Blocked.Contains(me.Name) || other.Availability == Program.INVISIBLE)
                return Program.OFFLINE;
            return other.Availability;
        }

        static List<Session> SessionsOf(string name)
        {
            return Program.sessions.FindAll(s => s.me != null && s.me.Name == name);
        }

        // the account's presence to every client that lists it
        static void PushPresence(Account a)
        {
            foreach (Session s in Program.sessions)
                if (s.me != null && s.me != a && s.me.Buddies.Contains(a.Name))
                    s.Update(a.Contact, Program.P_AVAILABILITY);
        }

        // the client has left: its account goes offline when no other client is logged in as it
        public void Leave()
        {
            if (me != null)
                foreach (Obj conv in conversations.Values.ToList())
                    LeaveLive(conv);
            Program.sessions.Remove(this);
            if (me != null && SessionsOf(me.Name).Count == 0)
            {
                me.Availability = Program.OFFLINE;
                PushPresence(me);
            }
        }

        public void Run()
        {
            while (true)
            {
                char kind = (char)Byte();
                if (kind == 'S')
                {
                    string s = String();
                    foreach (string key in s.Substring(s.IndexOf('=') + 1).Split(','))
                        subscribed.Add(key);
                }
                else if (kind == 'G')
                {
                    uint reqId = Uint(), classId = Uint(), propId = Uint(), oid = Uint();
                    Frame f = new Frame('G', reqId);
                    object value = null;
                    lock (Program.world)
                    {
                        Obj obj;
                        if (Program.objects.TryGetValue(oid, out obj))
                            value = Value(obj, propId);
                    }
                    Send(value == null ? f.Byte('N') : f.Value(1, value));
                }
                else if (kind == 'M')
                {
                    uint reqId = Uint(), classId = Uint(), methodId = Uint(), oid = Uint();
                    Dictionary<int, object> a = new Dictionary<int, object>();
                    for (char type = (char)Byte(); type != 'z'; type = (char)Byte())
                    {
                        int tag = Byte();
                        a[tag] = ReadValue(type);
                    }
                    Frame reply = new Frame('R', reqId);
                    bool ok;
                    try
                    {
                        lock (Program.world)
                            ok = Call(classId, methodId, oid, a, reply);
                    }
                    catch (Exception)
                    {
                        ok = false;
                    }
                    Send(ok ? reply.Byte('z') : new Frame('R', reqId).Byte('N').Byte('z'));
                }
                else
                {
                    throw new IOException("unknown frame " + (int)kind);
                }
            }
        }

        // answers one method call into reply; false refuses it
        bool Call(uint classId, uint methodId, uint oid, Dictionary<int, object> a, Frame reply)
        {
            Obj obj;
            Program.objects.TryGetValue(oid, out obj);
            Account account = null;
            if (obj != null && obj.ClassId == Program.CONTACT)
                account = Program.accounts[(string)obj.Props[Program.P_SKYPENAME]];
            switch (classId * 1000 + methodId)
            {
                case 28: // GetVersionString
                    reply.Value(1, "4.5.0.0/ValriTecRuntime stand-in");
                    return true;
                case 123: // SetStr
                case 124: // SetInt
                case 125: // SetBin
                    return true;
                case 115: // GetAccount(name)
                    string name = (string)a[1];
                    if (!myAccounts.TryGetValue(name, out obj))
                    {
                        obj = Program.NewObj(Program.ACCOUNT);
                        obj.Props[Program.P_SKYPENAME] = name;
                        obj.Props[Program.P_ACCOUNT_STATUS] = Program.LOGGED_OUT;
                        myAccounts[name] = obj;
                    }
                    reply.Value(1, obj);
                    return true;
                case 6: // GetContact(identity): the result under tag 2; any identity has its contact
                    name = (string)a[1];
                    if (Program.accounts.TryGetValue(name, out account))
                        obj = account.Contact;
                    else if (!Program.otherContacts.TryGetValue(name, out obj))
                    {
                        obj = Program.otherContacts[name] = Program.NewObj(Program.CONTACT);
                        obj.Props[Program.P_SKYPENAME] = obj.Props[Program.P_DISPLAYNAME] = name;
                        obj.Props[Program.P_ABOUT] = "";
                    }
                    reply.Value(2, obj);
                    return true;
                case 15: // GetConversationByIdentity(identity, matchPSTN)
                    if (me == null || !(Program.accounts.ContainsKey((string)a[1]) || Program.conferences.ContainsKey((string)a[1])))
                        return false;
                    reply.Value(1, Conversation((string)a[1]));
                    return true;
                case 1: // GetHardwiredContactGroup(type)
                    reply.Value(1, Group((int)(uint)a[1]));
                    return true;
                case 18: // GetConversationList(type): my conferences
                    List<Obj> list = new List<Obj>();
                    foreach (Conference c in Program.conferences.Values)
                        if (me != null && c.Members.Contains(me.Name))
                            list.Add(Conversation(c.Identity));
                    reply.Value(1, list);
                    return true;
                case 10: // CreateContactSearch
                case 11: // CreateBasicContactSearch(text): name, full name or e-mail contain it
                    obj = Program.NewObj(Program.SEARCH);
                    List<Predicate<Account>> terms = new List<Predicate<Account>>();
                    if (methodId == 11 && ((string)a[1]).Trim().Length > 0)
                    {
                        string text = ((string)a[1]).Trim().ToLowerInvariant();
                        terms.Add(x => (x.Name + " " + x.FullName + " " + x.Contact.Props[Program.P_EMAILS]).ToLowerInvariant().Contains(text));
                    }
                    obj.Props[0] = terms;
                    obj.Props[Program.P_SEARCH_STATUS] = 1;
                    reply.Value(1, obj);
                    return true;
                case Program.SEARCH * 1000 + 3: // AddEmailTerm(email, addToSubs)
                    string email = ((string)a[1]).Trim();
                    ((List<Predicate<Account>>)obj.Props[0]).Add(x => string.Equals((string)x.Contact.Props[Program.P_EMAILS], email, StringComparison.OrdinalIgnoreCase));
                    reply.Value(1, true);
                    return true;
                case Program.SEARCH * 1000 + 5: // AddStrTerm(prop, condition, value, addToSubs): every word of value is a word of the property
                    uint prop = (uint)a[1];
                    string[] words = ((string)a[3]).ToLowerInvariant().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    ((List<Predicate<Account>>)obj.Props[0]).Add(x => Array.TrueForAll(words, w => Array.IndexOf(((x.Contact.Props.ContainsKey(prop) ? x.Contact.Props[prop] : "") + "").ToLowerInvariant().Split(' '), w) >= 0));
                    reply.Value(1, true);
                    return true;
                case Program.SEARCH * 1000 + 8: // IsValid
                    reply.Value(1, ((List<Predicate<Account>>)obj.Props[0]).Count > 0);
                    return true;
                case Program.SEARCH * 1000 + 9: // Submit: the status, each match as NewResult, then finished
                    Set(obj, Program.P_SEARCH_STATUS, Program.SEARCH_PENDING);
                    foreach (Account x in Program.accounts.Values)
                        if (((List<Predicate<Account>>)obj.Props[0]).TrueForAll(t => t(x)))
                            Event(Program.SEARCH, obj, 1, x.Contact);
                    Set(obj, Program.P_SEARCH_STATUS, Program.SEARCH_FINISHED);
                    return true;
                case Program.SEARCH * 1000 + 12: // Release
                    return true;
                case Program.CONTACT * 1000 + 1: // IsMemberOfHardwiredGroup(type)
                    reply.Value(1, Members((int)(uint)a[1]).Contains(account.Name));
                    return true;
                case Program.CONTACT * 1000 + 2: // SetBuddyStatus(isMyBuddy, syncAuth): also answers a request
                    me.Requests.Remove(account.Name);
                    if ((bool)a[1])
                        me.Buddies.Add(account.Name);
                    else
                        me.Buddies.Remove(account.Name);
                    Console.WriteLine("ValriTecRuntime: {0} {1} {2}", me.Name, (bool)a[1] ? "lists" : "removes", account.Name);
                    foreach (Session s in SessionsOf(me.Name))
                        s.Update(account.Contact, Program.P_GIVEN_AUTHLEVEL);
                    PushPresence(me);
                    PushPresence(account);
                    return true;
                case Program.CONTACT * 1000 + 3: // SetBlocked(blocked, abuse)
                    if ((bool)a[1])
                        me.Blocked.Add(account.Name);
                    else
                        me.Blocked.Remove(account.Name);
                    Console.WriteLine("ValriTecRuntime: {0} {1} {2}", me.Name, (bool)a[1] ? "blocks" : "unblocks", account.Name);
                    foreach (Session s in SessionsOf(me.Name))
                        s.Update(account.Contact, Program.P_GIVEN_AUTHLEVEL);
                    PushPresence(me);
                    return true;
                case Program.CONTACT * 1000 + 4: // SendAuthRequest(message, extras): the other account's group of waiting contacts changes
                    account.Requests[me.Name] = (string)a[1];
                    foreach (Session s in SessionsOf(account.Name))
                    {
                        s.Update(me.Contact, Program.P_RECEIVED_AUTHREQUEST);
                        s.Event(Program.GROUP, s.Group(Program.WAITING_MY_AUTHORIZATION), 2, me.Contact);
                    }
                    return true;
                case Program.CONTACT * 1000 + 5: // OpenConversation
                    reply.Value(1, Conversation(account.Name));
                    return true;
                case Program.GROUP * 1000 + 8: // GetContacts
                    list = new List<Obj>();
                    foreach (string member in Members((int)obj.Props[Program.P_GROUP_TYPE]))
                        list.Add(Program.accounts[member].Contact);
                    reply.Value(1, list);
                    return true;
                case Program.ACCOUNT * 1000 + 1: // LoginWithPassword(password, savePwd, saveDataLocally)
                    name = (string)obj.Props[Program.P_SKYPENAME];
                    if (Program.accounts.TryGetValue(name, out account) && account.Password == (string)a[1])
                    {
                        me = account;
                        if (!Program.sessions.Contains(this))
                            Program.sessions.Add(this);
                        obj.Props[Program.P_FULLNAME] = account.FullName;
                        obj.Props[Program.P_ABOUT] = account.About;
                        obj.Props[Program.P_MOOD_TEXT] = account.Mood;
                        Set(obj, Program.P_ACCOUNT_STATUS, Program.LOGGED_IN);
                        if (account.Availability == Program.OFFLINE)
                            account.Availability = Program.ONLINE;
                        PushPresence(account);
                    }
                    else
                    {
                        Set(obj, Program.P_ACCOUNT_STATUS, Program.LOGGED_OUT);
                    }
                    return true;
                case Program.ACCOUNT * 1000 + 2: // SetAvailability(availability): every client listing me sees it (taken before a login too)
                    Set(obj, Program.P_AVAILABILITY, (int)(uint)a[1]);
                    if (me != null)
                    {
                        me.Availability = (int)(uint)a[1];
                        PushPresence(me);
                    }
                    return true;
                case Program.ACCOUNT * 1000 + 3: // SetStrProperty(propKey, value): ABOUT or MOOD_TEXT, seen on my contact by everyone
                    prop = (uint)a[1];
                    if (prop == Program.P_ABOUT)
                        me.About = (string)a[2];
                    else
                        me.Mood = (string)a[2];
                    me.Contact.Props[prop] = (string)a[2];
                    me.Contact.Props[Program.P_MOOD_TIMESTAMP] = Now();
                    foreach (Session s in Program.sessions)
                    {
                        if (s.me == me)
                        {
                            s.Set(s.myAccounts[me.Name], prop, (string)a[2]);
                        }
                        else
                        {
                            s.Update(me.Contact, prop);
                            s.Update(me.Contact, Program.P_MOOD_TIMESTAMP);
                        }
                    }
                    return true;
                case Program.CONVERSATION * 1000 + 1: // GetParticipants(filter)
                    List<Obj> parts = (List<Obj>)obj.Props[0];
                    reply.Value(1, (int)(uint)a[1] == Program.FILTER_MYSELF ? parts.GetRange(0, 1) : parts);
                    return true;
                case Program.CONVERSATION * 1000 + 3: // PostText(text, isXML): a copy for each client of the others, raised as Cyvotra's Message event
                    string body = (bool)a[2] ? (string)a[1] : System.Security.SecurityElement.Escape((string)a[1]);
                    List<KeyValuePair<Session, Obj>> copies = new List<KeyValuePair<Session, Obj>>();
                    Obj message = NewMessage(obj, body, copies);
                    foreach (KeyValuePair<Session, Obj> other in Others(obj))
                        if (!Program.accounts[other.Key.me.Name].Blocked.Contains(me.Name))
                            other.Key.Event(0, null, 5, other.Key.NewMessage(other.Value, body, copies), true, null, other.Value);
                    reply.Value(1, message);
                    return true;
                case Program.CONVERSATION * 1000 + 4: // SetMyTextStatusTo(status): my participant in the others' conversations
                    foreach (KeyValuePair<Session, Obj> other in Others(obj))
                        foreach (Obj part in (List<Obj>)other.Value.Props[0])
                            if ((string)part.Props[Program.P_PARTICIPANT_IDENTITY] == me.Name)
                                other.Key.Set(part, Program.P_TEXT_STATUS, (int)(uint)a[1]);
                    return true;
                case Program.CONVERSATION * 1000 + 2: // PostFiles(paths, body): a files message for each client of the others with a transfer of each file; mine wait for them
                    foreach (string path in (List<string>)a[1])
                        if (!File.Exists(path))
                        {
                            reply.Value(1, Program.TRANSFER_OPEN_FAILED).Value(2, path);
                            return true;
                        }
                    copies = new List<KeyValuePair<Session, Obj>>();
                    message = NewMessage(obj, (string)a[2], copies);
                    message.Props[Program.P_MESSAGE_TYPE] = Program.POSTED_FILES;
                    List<Obj> outgoing = new List<Obj>();
                    message.Props[1] = outgoing; // a files message keeps its transfers under key 1
                    foreach (KeyValuePair<Session, Obj> other in Others(obj))
                    {
                        Obj copy = other.Key.NewMessage(other.Value, (string)a[2], copies);
                        copy.Props[Program.P_MESSAGE_TYPE] = Program.POSTED_FILES;
                        copy.Props[1] = new List<Obj>();
                        foreach (string path in (List<string>)a[1])
                        {
                            Transfer t = new Transfer { Source = path, From = this, To = other.Key };
                            outgoing.Add(t.Out = NewTransfer(t, obj, other.Key.me));
                            ((List<Obj>)copy.Props[1]).Add(t.In = NewTransfer(t, other.Value, me));
                        }
                        other.Key.Event(0, null, 5, copy, true, null, other.Value);
                    }
                    foreach (Obj t in outgoing)
                        Update(t, Program.P_TRANSFER_STATUS);
                    reply.Value(1, 0).Value(2, "").Value(3, message);
                    return true;
                case Program.CONVERSATION * 1000 + 5: // JoinLiveSession(token)
                    Join(obj);
                    return true;
                case Program.CONVERSATION * 1000 + 6: // RingOthers(identities, video, origin): I join the call, the clients of the named others not in it ring
                    Join(obj);
                    Live live = LiveOf(obj);
                    foreach (KeyValuePair<Session, Obj> other in Others(obj))
                        if (((List<string>)a[1]).Contains(other.Key.me.Name) && !live.In.Contains(other.Key.me.Name))
                        {
                            live.Ringing.Add(other.Key.me.Name);
                            other.Key.Set(other.Value, Program.P_LOCAL_LIVESTATUS, Program.RINGING_FOR_ME);
                        }
                    return true;
                case Program.CONVERSATION * 1000 + 7: // LeaveLiveSession(postVoiceAutoresponse)
                    LeaveLive(obj);
                    return true;
                case Program.CONVERSATION * 1000 + 8: // Assimilate(other): a conference of both conversations takes their calls
                    reply.Value(1, Spawn(new List<Obj> { obj, Program.objects[(uint)a[1]] }, new List<string>()));
                    return true;
                case Program.CONVERSATION * 1000 + 9: // SpawnConference(identities): a conference of my conversation's participants and them
                    reply.Value(1, Spawn(new List<Obj> { obj }, (List<string>)a[1]));
                    return true;
                case Program.CONVERSATION * 1000 + 10: // AddConsumers(identities): new members of my conference, in every copy of it
                    Conference conference = Program.conferences[(string)obj.Props[Program.P_CONVERSATION_IDENTITY]];
                    Obj theirs;
                    foreach (string who in ((List<string>)a[1]).Except(conference.Members).ToList())
                    {
                        conference.Members.Add(who);
                        foreach (Session s in Program.sessions)
                            if (s.conversations.TryGetValue(conference.Identity, out theirs))
                                ((List<Obj>)theirs.Props[0]).Add(Participant(theirs, who));
                    }
                    return true;
                case Program.CONVERSATION * 1000 + 11: // Delete
                case Program.CONVERSATION * 1000 + 13: // RemoveFromInbox
                    return true;
                case Program.CONVERSATION * 1000 + 12: // RetireFrom: I leave the conference and the others' copies of it
                    if (Program.conferences.TryGetValue((string)obj.Props[Program.P_CONVERSATION_IDENTITY], out conference))
                    {
                        conference.Members.Remove(me.Name);
                        foreach (Session s in Program.sessions)
                            if (s != this && s.conversations.TryGetValue(conference.Identity, out theirs))
                                ((List<Obj>)theirs.Props[0]).RemoveAll(p => (string)p.Props[Program.P_PARTICIPANT_IDENTITY] == me.Name);
                    }
                    return true;
                case Program.CONVERSATION * 1000 + 14: // MuteMyMicrophone
                case Program.CONVERSATION * 1000 + 15: // UnmuteMyMicrophone
                    Set(obj, Program.P_LIVE_IS_MUTED, methodId == 14);
                    return true;
                case Program.MESSAGE * 1000 + 1: // GetTransfers: this side's transfers of a files message
                    reply.Value(1, obj.Props.ContainsKey(1) ? obj.Props[1] : new List<Obj>());
                    return true;
                case Program.TRANSFER * 1000 + 1: // Accept(path): the receiver's transfer copies the bytes there on a thread of its own
                    Transfer transfer = (Transfer)obj.Props[0];
                    bool accepted = transfer.In == obj && (int)obj.Props[Program.P_TRANSFER_STATUS] == Program.WAITING_FOR_ACCEPT;
                    if (accepted)
                    {
                        obj.Props[Program.P_FILEPATH] = (string)a[1];
                        Both(transfer, Program.P_TRANSFER_STATUS, Program.TRANSFERRING);
                        Thread copier = new Thread(() => Copy(transfer, (string)a[1]));
                        copier.IsBackground = true;
                        copier.Start();
                    }
                    reply.Value(1, accepted);
                    return true;
                case Program.TRANSFER * 1000 + 2: // Cancel: the transfer stops on both sides
                    transfer = (Transfer)obj.Props[0];
                    if (!transfer.Cancelled && (int)obj.Props[Program.P_TRANSFER_STATUS] != Program.COMPLETED)
                    {
                        transfer.Cancelled = true;
                        Both(transfer, Program.P_TRANSFER_STATUS, Program.CANCELLED);
                    }
                    return true;
                case Program.MESSAGE * 1000 + 2: // Edit(newText, isXML): every copy changes, the body last
                    body = (bool)a[2] ? (string)a[1] : System.Security.SecurityElement.Escape((string)a[1]);
                    foreach (KeyValuePair<Session, Obj> copy in (List<KeyValuePair<Session, Obj>>)obj.Props[0])
                    {
                        copy.Key.Set(copy.Value, Program.P_EDITED_BY, me.Name);
                        copy.Key.Set(copy.Value, Program.P_EDIT_TIMESTAMP, Now());
                        copy.Key.Set(copy.Value, Program.P_BODY_XML, body);
                    }
                    return true;
            }
            return MediaCall(classId, methodId, oid, a, reply);
        }

        static uint Now()
        {
            return (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        // names in one of my hardwired groups
        List<string> Members(int type)
        {
            if (type == Program.ALL_BUDDIES)
                return new List<string>(me.Buddies);
            if (type == Program.WAITING_MY_AUTHORIZATION)
                return new List<string>(me.Requests.Keys);
            if (type == Program.BLOCKED_GROUP)
                return new List<string>(me.Blocked);
            return new List<string>();
        }

        Obj Group(int type)
        {
            Obj group;
            if (!groups.TryGetValue(type, out group))
            {
                group = Program.NewObj(Program.GROUP);
                group.Props[Program.P_GROUP_TYPE] = type;
                group.Props[Program.P_GROUP_NAME] = "";
                groups[type] = group;
            }
            return group;
        }

        // my copy of a message in my conversation; all copies are kept with each (key 0) for edits
        Obj NewMessage(Obj conv, string body, List<KeyValuePair<Session, Obj>> copies)
        {
            Obj message = Program.NewObj(Program.MESSAGE);
            Account author = copies.Count == 0 ? me : Program.accounts[(string)copies[0].Value.Props[Program.P_AUTHOR]];
            message.Props[Program.P_MESSAGE_CONVO_ID] = conv;
            message.Props[Program.P_AUTHOR] = author.Name;
            message.Props[Program.P_AUTHOR_DISPLAYNAME] = author.DisplayName;
            message.Props[Program.P_TIMESTAMP] = Now();
            message.Props[Program.P_MESSAGE_TYPE] = Program.POSTED_TEXT;
            message.Props[Program.P_BODY_XML] = body;
            message.Props[0] = copies;
            copies.Add(new KeyValuePair<Session, Obj>(this, message));
            return message;
        }

        // the clients of the conversation's other participants, each with its own conversation object
        List<KeyValuePair<Session, Obj>> Others(Obj conv)
        {
            List<KeyValuePair<Session, Obj>> others = new List<KeyValuePair<Session, Obj>>();
            bool dialog = (int)conv.Props[Program.P_CONVERSATION_TYPE] == Program.DIALOG;
            foreach (Obj part in (List<Obj>)conv.Props[0])
            {
                string who = (string)part.Props[Program.P_PARTICIPANT_IDENTITY];
                if (who != me.Name)
                    foreach (Session s in SessionsOf(who))
                        others.Add(new KeyValuePair<Session, Obj>(s, s.Conversation(dialog ? me.Name : (string)conv.Props[Program.P_CONVERSATION_IDENTITY])));
            }
            return others;
        }

        // my dialog with another account or my conference; its participants (me first) are kept under key 0
        Obj Conversation(string identity)
        {
            Obj conv;
            if (!conversations.TryGetValue(identity, out conv))
            {
                Conference conference;
                Program.conferences.TryGetValue(identity, out conference);
                conv = Program.NewObj(Program.CONVERSATION);
                conv.Props[Program.P_CONVERSATION_IDENTITY] = identity;
                conv.Props[Program.P_CONVERSATION_TYPE] = conference == null ? Program.DIALOG : Program.CONFERENCE;
                conv.Props[Program.P_CONVERSATION_NAME] = conference == null ? Program.accounts[identity].DisplayName : conference.DisplayName;
                conv.Props[Program.P_CREATION_TIMESTAMP] = Now();
                List<string> members = conference == null ? new List<string> { identity } : conference.Members;
                List<Obj> parts = new List<Obj>();
                foreach (string who in new string[] { me.Name }.Concat(members.Where(m => m != me.Name)))
                    parts.Add(Participant(conv, who));
                conv.Props[0] = parts;
                conversations[identity] = conv;
            }
            return conv;
        }

        static Obj Participant(Obj conv, string who)
        {
            Obj part = Program.NewObj(Program.PARTICIPANT);
            part.Props[Program.P_PARTICIPANT_CONVO_ID] = conv;
            part.Props[Program.P_PARTICIPANT_IDENTITY] = who;
            return part;
        }

        // the key of a conversation's call: the conference, or both accounts of a dialog
        string LiveKey(Obj conv)
        {
            string id = (string)conv.Props[Program.P_CONVERSATION_IDENTITY];
            return (int)conv.Props[Program.P_CONVERSATION_TYPE] == Program.CONFERENCE ? id : string.Join("|", new string[] { me.Name, id }.OrderBy(n => n));
        }

        Live LiveOf(Obj conv)
        {
            Live live;
            if (!Program.lives.TryGetValue(LiveKey(conv), out live))
                Program.lives[LiveKey(conv)] = live = new Live();
            return live;
        }

        // my copy of the conversation first, then each other client's
        List<KeyValuePair<Session, Obj>> Copies(Obj conv)
        {
            List<KeyValuePair<Session, Obj>> copies = Others(conv);
            copies.Insert(0, new KeyValuePair<Session, Obj>(this, conv));
            return copies;
        }

        // a call note (STARTED_LIVESESSION or ENDED_LIVESESSION) in my copy, raised as Cyvotra's Message event; its author
        // is the other side (the first other participant)
        void Note(Obj conv, int type)
        {
            Obj note = NewMessage(conv, "", new List<KeyValuePair<Session, Obj>>());
            string author = ((List<Obj>)conv.Props[0]).Select(p => (string)p.Props[Program.P_PARTICIPANT_IDENTITY]).Where(n => n != me.Name).DefaultIfEmpty(me.Name).First();
            note.Props[Program.P_AUTHOR] = author;
            note.Props[Program.P_AUTHOR_DISPLAYNAME] = Program.accounts[author].DisplayName;
            note.Props[Program.P_MESSAGE_TYPE] = type;
            Event(0, null, 5, note, true, null, conv);
        }

        // a participant's voice status in every copy of the conversation (LISTENING while in its call, else 0)
        void Voice(Obj conv, string who, int status)
        {
            foreach (KeyValuePair<Session, Obj> c in Copies(conv))
                foreach (Obj part in (List<Obj>)c.Value.Props[0])
                    if ((string)part.Props[Program.P_PARTICIPANT_IDENTITY] == who)
                        c.Key.Set(part, Program.P_VOICE_STATUS, status);
        }

        // I join the conversation's call; once two are in it, each of them is live (IM_LIVE, a started note, its media)
        void Join(Obj conv)
        {
            Live live = LiveOf(conv);
            live.Ringing.Remove(me.Name);
            live.In.Add(me.Name);
            Voice(conv, me.Name, Program.LISTENING);
            if (live.In.Count < 2)
                return;
            foreach (KeyValuePair<Session, Obj> c in Copies(conv))
                if (live.In.Contains(c.Key.me.Name) && (!live.Started || c.Key == this))
                {
                    c.Key.Set(c.Value, Program.P_LOCAL_LIVESTATUS, Program.IM_LIVE);
                    c.Key.Note(c.Value, Program.STARTED_LIVESESSION);
                    c.Key.MediaLive(c.Value, true);
                }
            live.Started = true;
        }

        // I leave the conversation's call or stop its ringing for me. The call ends when fewer than two are left in it
        // (before it started: when its caller left or nobody rings any more). Whoever leaves or is left stops being live.
        void LeaveLive(Obj conv)
        {
            Live live;
            if (!Program.lives.TryGetValue(LiveKey(conv), out live))
                return;
            bool wasIn = live.In.Remove(me.Name);
            live.Ringing.Remove(me.Name);
            Voice(conv, me.Name, 0);
            bool ends = live.Started ? live.In.Count < 2 : live.In.Count == 0 || live.Ringing.Count == 0;
            if (ends)
                Program.lives.Remove(LiveKey(conv));
            foreach (KeyValuePair<Session, Obj> c in Copies(conv))
            {
                bool wasInIt = c.Key == this ? wasIn : ends && live.In.Contains(c.Key.me.Name);
                if (c.Key == this || wasInIt || (ends && live.Ringing.Contains(c.Key.me.Name)))
                    c.Key.Ended(c.Value, wasInIt, live.Started);
            }
            if (ends)
                foreach (string who in live.In)
                    Voice(conv, who, 0);
        }

        // my copy of the conversation stops being live (status 0); if I was in its call, an ended note and its media stop
        void Ended(Obj conv, bool wasIn, bool started)
        {
            Set(conv, Program.P_LOCAL_LIVESTATUS, 0);
            if (wasIn)
                Note(conv, Program.ENDED_LIVESESSION);
            if (wasIn && started)
                MediaLive(conv, false);
        }

        // a new conference of the conversations' participants and the named ones; every member's client hears of it (mine on
        // the first conversation, the others' on their dialog with me), their calls move into it, end where they were and
        // go on there
        Obj Spawn(List<Obj> from, List<string> names)
        {
            Conference c = new Conference { Identity = me.Name + "-conference" + (Program.conferences.Count + 1) };
            c.Members.AddRange(from.SelectMany(f => ((List<Obj>)f.Props[0]).Select(p => (string)p.Props[Program.P_PARTICIPANT_IDENTITY])).Concat(names).Distinct());
            c.DisplayName = string.Join(", ", c.Members.Select(m => Program.accounts[m].DisplayName));
            Program.conferences[c.Identity] = c;
            foreach (string who in c.Members)
                foreach (Session s in SessionsOf(who))
                    s.Event(Program.CONVERSATION, s == this ? from[0] : s.Conversation(me.Name), 3, s.Conversation(c.Identity));
            Obj conference = Conversation(c.Identity);
            Live live = new Live(), moved;
            foreach (Obj f in from)
                if (Program.lives.TryGetValue(LiveKey(f), out moved))
                {
                    Program.lives.Remove(LiveKey(f));
                    live.In.UnionWith(moved.In);
                    live.Ringing.UnionWith(moved.Ringing);
                    foreach (KeyValuePair<Session, Obj> copy in Copies(f))
                        if (moved.In.Contains(copy.Key.me.Name) || moved.Ringing.Contains(copy.Key.me.Name))
                            copy.Key.Ended(copy.Value, moved.In.Contains(copy.Key.me.Name), moved.Started);
                }
            if (live.In.Count > 0)
            {
                // the call goes on there a moment later, once the clients have listed the conference (a call made on it
                // meanwhile does not take it on earlier); its members stop listening in the conversations it left only
                // then, as ISIM rings in the conference whom of the answered conversation it does not see listening
                Thread later = new Thread(delegate ()
                {
                    Thread.Sleep(3000);
                    lock (Program.world)
                    {
                        foreach (Obj f in from)
                            foreach (string who in live.In)
                                Voice(f, who, 0);
                        LiveOf(conference).In.UnionWith(live.In);
                        LiveOf(conference).Ringing.UnionWith(live.Ringing);
                        Join(conference);
                    }
                });
                later.IsBackground = true;
                later.Start();
            }
            return conference;
        }

        // a transfer object of one side: partner, file name and size, status and conversation (the status is pushed later)
        static Obj NewTransfer(Transfer t, Obj conv, Account partner)
        {
            Obj o = Program.NewObj(Program.TRANSFER);
            o.Props[0] = t;
            o.Props[Program.P_PARTNER_HANDLE] = partner.Name;
            o.Props[Program.P_PARTNER_DISPNAME] = partner.DisplayName;
            o.Props[Program.P_FILENAME] = Path.GetFileName(t.Source);
            o.Props[Program.P_FILESIZE] = new FileInfo(t.Source).Length.ToString();
            o.Props[Program.P_BYTESTRANSFERRED] = "0";
            o.Props[Program.P_TRANSFER_STATUS] = Program.WAITING_FOR_ACCEPT;
            o.Props[Program.P_TRANSFER_CONVO_ID] = conv;
            return o;
        }

        // a transfer property on both sides
        static void Both(Transfer t, uint propId, object value)
        {
            t.From.Set(t.Out, propId, value);
            t.To.Set(t.In, propId, value);
        }

        // copies the file in steps of 64 KiB, 100 ms apart, so that both sides see the progress; a cancel stops it
        static void Copy(Transfer t, string target)
        {
            try
            {
                byte[] data = File.ReadAllBytes(t.Source);
                using (FileStream file = File.Create(target))
                {
                    for (int done = 0; done < data.Length; )
                    {
                        int n = Math.Min(65536, data.Length - done);
                        file.Write(data, done, n);
                        done += n;
                        lock (Program.world)
                        {
                            if (t.Cancelled)
                                return;
                            Both(t, Program.P_BYTESTRANSFERRED, done.ToString());
                        }
                        Thread.Sleep(100);
                    }
                }
                lock (Program.world)
                    if (!t.Cancelled)
                        Both(t, Program.P_TRANSFER_STATUS, Program.COMPLETED);
            }
            catch (Exception e)
            {
                Console.WriteLine("ValriTecRuntime: transfer failed: " + e.Message);
                lock (Program.world)
                {
                    t.Cancelled = true;
                    Both(t, Program.P_TRANSFER_STATUS, Program.CANCELLED);
                }
            }
        }
    }
}
