// Stands in for the IcqSharp library: one ICQ login over TCP to stubs/IcqServer, on the line protocol documented at
// the top of stubs/IcqServer/icq_server.py. The server is ISIM_ICQ_HOST (default 127.0.0.1), port ISIM_ICQ_PORT
// (default 5190). One reader thread per session raises every event.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using IcqSharp.Base;

namespace IcqSharp
{
    public class Session
    {
        private string password;
        private TcpClient client;
        private StreamWriter writer;
        private Status status = Status.Offline;

        public Session(string uin, string password)
        {
            Uin = uin;
            this.password = password;
            Messaging = new Messaging(this);
            ContactList = new Dictionary<string, Contact>();
        }

        public string Uin { get; private set; }
        public bool IsConnected { get; private set; }
        public Messaging Messaging { get; private set; }
        public Dictionary<string, Contact> ContactList { get; private set; }

        /// <summary>Connected: logged in, ContactList filled; LoginFailed: wrong UIN or password; Disconnected: the link of a
        /// logged-in session was lost (not raised by Disconnect).</summary>
        public event Action Connected, LoginFailed, Disconnected;
        public event Action<Contact> StatusChanged;

        public Status Status
        {
            get { return status; }
            set
            {
                status = value;
                if (IsConnected)
                    Send("STATUS " + value);
            }
        }

        /// <summary>Opens the link and sends the login; the answer arrives on the reader thread. A server that
        /// cannot be reached leaves the session unconnected.</summary>
        public void Connect()
        {
            try
            {
                client = new TcpClient(Environment.GetEnvironmentVariable("ISIM_ICQ_HOST") ?? "127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("ISIM_ICQ_PORT") ?? "5190"));
                writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                Send("LOGIN " + Uin + " " + password);
                new Thread(Read) { IsBackground = true, Name = "icq reader " + Uin }.Start();
            }
            catch (Exception e)
            {
                Console.WriteLine("icq connect failed: " + e.Message);
            }
        }

        public void Disconnect()
        {
            IsConnected = false;
            if (client != null)
                client.Close();
        }

        internal void Send(string line)
        {
            try
            {
                lock (this)
                    writer.WriteLine(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("icq send failed: " + e.Message);
            }
        }

        private Contact GetContact(string uin)
        {
            Contact contact;
            return ContactList.TryGetValue(uin, out contact) ? contact : new Contact(uin);
        }

        private void Read()
        {
            try
            {
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] f = line.Split(new char[] { ' ' }, 3);
                    if (f[0] == "CONTACT")
                        ContactList[f[1]] = new Contact(f[1]) { Nickname = f[2] };
                    else if (f[0] == "OK")
                    {
                        IsConnected = true;
                        if (Connected != null) Connected();
                    }
                    else if (f[0] == "FAIL" && LoginFailed != null)
                        LoginFailed();
                    else if (f[0] == "STATUS")
                    {
                        Contact contact = GetContact(f[1]);
                        contact.Status = (Status)Enum.Parse(typeof(Status), f[2]);
                        if (StatusChanged != null) StatusChanged(contact);
                    }
                    else if (f[0] == "MSG")
                        Messaging.OnMessage(new Message(GetContact(f[1]), MessageType.UserMessage, Regex.Replace(f[2], @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value == "r" ? "\r" : m.Groups[1].Value)));
                    else if (f[0] == "TYPING")
                        Messaging.OnTyping(GetContact(f[1]), (TypingNotification)Enum.Parse(typeof(TypingNotification), f[2]));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("icq link closed: " + e.Message);
            }
            bool lost = IsConnected;
            IsConnected = false;
            if (lost && Disconnected != null) Disconnected();
        }
    }

    public class Messaging
    {
        private Session session;

        internal Messaging(Session session)
        {
            this.session = session;
        }

        public event Action<Message> MessageReceived;
        public event Action<Contact, TypingNotification> TypingReceived;

        public void Send(Message message)
        {
            session.Send("MSG " + message.Contact.Uin + " " + message.Text.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n"));
        }

        public void SendTypingNotification(Contact contact, TypingNotification notification)
        {
            session.Send("TYPING " + contact.Uin + " " + notification);
        }

        internal void OnMessage(Message message)
        {
            if (MessageReceived != null) MessageReceived(message);
        }

        internal void OnTyping(Contact contact, TypingNotification notification)
        {
            if (TypingReceived != null) TypingReceived(contact, notification);
        }
    }
}
