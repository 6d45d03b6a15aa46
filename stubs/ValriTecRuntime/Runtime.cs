/*
 * Stands in for the Cyvotra runtime host program (plugins/windows-x86-valritec.exe) that ValriTec's
 * SktCyvotra talks to. Listens on 127.0.0.1:8963 (first argument: another port) with TLS (plugins/ISIM.pfx)
 * and speaks the wire format written at the top of 002_ValriTec/src/SktTransport.cs. One shared world for
 * every connected client, read from accounts.txt beside the program. Exits when its last client has left.
 * Unknown calls are refused with 'N'.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
        public string Name, Password, DisplayName, FullName;
        public Obj Contact;
    }

    static class Program
    {
        // ids of the wrapper (002_ValriTec/src)
        public const uint CONTACT = 2, ACCOUNT = 5, VIDEO = 11, CONVERSATION = 18, PARTICIPANT = 19;
        public const uint P_SKYPENAME = 4, P_FULLNAME = 5, P_ABOUT = 18, P_DISPLAYNAME = 21, P_ACCOUNT_STATUS = 70;
        public const uint P_CONVERSATION_IDENTITY = 972, P_CONVERSATION_TYPE = 902;
        public const uint P_PARTICIPANT_CONVO_ID = 930, P_PARTICIPANT_IDENTITY = 931;
        public const int LOGGED_OUT = 1, LOGGED_IN = 2, DIALOG = 1, FILTER_MYSELF = 2;
        const string KeypairPassword = "KEYPAIR_PASSWORD_PLACEHOLDER";

        public static object world = new object();
        public static Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        public static Dictionary<uint, Obj> objects = new Dictionary<uint, Obj>();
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
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string line in File.ReadAllLines(Path.Combine(dir, "accounts.txt")))
            {
                string[] f = line.Split(';');
                if (line.StartsWith("#") || f.Length < 4)
                    continue;
                Account a = new Account { Name = f[0], Password = f[1], DisplayName = f[2], FullName = f[3] };
                a.Contact = NewObj(CONTACT);
                a.Contact.Props[P_SKYPENAME] = a.Name;
                a.Contact.Props[P_DISPLAYNAME] = a.DisplayName;
                a.Contact.Props[P_FULLNAME] = a.FullName;
                accounts[a.Name] = a;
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
            try
            {
                SslStream ssl = new SslStream(client.GetStream(), false);
                ssl.AuthenticateAsServer(cert, false, SslProtocols.Tls12, false);
                new Session(ssl).Run();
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
                        Environment.Exit(0);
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
            char type = v is string ? 'S' : v is uint ? 'u' : v is int ? 'e' : v is byte[] ? 'B' : v is Obj ? 'O' : 'L';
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

    // one connected client
    class Session
    {
        Stream stream;
        HashSet<string> subscribed = new HashSet<string>();
        Dictionary<string, Obj> myAccounts = new Dictionary<string, Obj>();
        Dictionary<string, Obj> conversations = new Dictionary<string, Obj>();
        Dictionary<uint, Obj> videos = new Dictionary<uint, Obj>();
        Account me;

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

        void Send(Frame f)
        {
            lock (this)
            {
                byte[] b = f.Bytes();
                stream.Write(b, 0, b.Length);
                stream.Flush();
            }
        }

        // sets a property and pushes it to this client if it subscribed to it
        void Set(Obj obj, uint propId, object value)
        {
            obj.Props[propId] = value;
            if (subscribed.Contains(obj.ClassId + ":" + propId))
                Send(new Frame('P', obj.ClassId, obj.Oid, propId).Value(1, value));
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
                            obj.Props.TryGetValue(propId, out value);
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
            Account account;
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
                case 6: // GetContact(identity): the result under tag 2
                    if (!Program.accounts.TryGetValue((string)a[1], out account))
                        return false;
                    reply.Value(2, account.Contact);
                    return true;
                case 15: // GetConversationByIdentity(identity, matchPSTN)
                    if (me == null || !Program.accounts.TryGetValue((string)a[1], out account))
                        return false;
                    reply.Value(1, Conversation(account));
                    return true;
                case Program.ACCOUNT * 1000 + 1: // LoginWithPassword(password, savePwd, saveDataLocally)
                    name = (string)obj.Props[Program.P_SKYPENAME];
                    if (Program.accounts.TryGetValue(name, out account) && account.Password == (string)a[1])
                    {
                        me = account;
                        obj.Props[Program.P_FULLNAME] = account.FullName;
                        if (!obj.Props.ContainsKey(Program.P_ABOUT))
                            obj.Props[Program.P_ABOUT] = "";
                        Set(obj, Program.P_ACCOUNT_STATUS, Program.LOGGED_IN);
                    }
                    else
                    {
                        Set(obj, Program.P_ACCOUNT_STATUS, Program.LOGGED_OUT);
                    }
                    return true;
                case Program.ACCOUNT * 1000 + 2: // SetAvailability(availability)
                    Set(obj, 34, (int)(uint)a[1]);
                    return true;
                case Program.ACCOUNT * 1000 + 3: // SetStrProperty(propKey, value)
                    Set(obj, (uint)a[1], (string)a[2]);
                    return true;
                case Program.CONVERSATION * 1000 + 1: // GetParticipants(filter)
                    List<Obj> parts = (List<Obj>)obj.Props[0];
                    reply.Value(1, (int)(uint)a[1] == Program.FILTER_MYSELF ? parts.GetRange(0, 1) : parts);
                    return true;
                case Program.PARTICIPANT * 1000 + 1: // GetVideo(): a new video changes the participant's videos
                    Obj video;
                    if (!videos.TryGetValue(oid, out video))
                    {
                        video = Program.NewObj(Program.VIDEO);
                        videos[oid] = video;
                        Send(new Frame('E', Program.PARTICIPANT, oid, 2).Byte('z'));
                    }
                    reply.Value(1, video);
                    return true;
            }
            return false;
        }

        // my dialog with another account; its participants (me first) are kept under key 0
        Obj Conversation(Account other)
        {
            Obj conv;
            if (!conversations.TryGetValue(other.Name, out conv))
            {
                conv = Program.NewObj(Program.CONVERSATION);
                conv.Props[Program.P_CONVERSATION_IDENTITY] = other.Name;
                conv.Props[Program.P_CONVERSATION_TYPE] = Program.DIALOG;
                List<Obj> parts = new List<Obj>();
                foreach (Account who in new Account[] { me, other })
                {
                    Obj part = Program.NewObj(Program.PARTICIPANT);
                    part.Props[Program.P_PARTICIPANT_CONVO_ID] = conv;
                    part.Props[Program.P_PARTICIPANT_IDENTITY] = who.Name;
                    parts.Add(part);
                }
                conv.Props[0] = parts;
                conversations[other.Name] = conv;
            }
            return conv;
        }
    }
}
