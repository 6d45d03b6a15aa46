// Stands in for the agsXMPP library: the connection. A small real XMPP client (RFC 6120/6121): TCP to the server,
// STARTTLS only when the server requires it, SASL PLAIN, resource bind, session, roster, presence, messages, IQ
// callbacks, whitespace keep-alive. One reader thread per connection raises every event.
// The host it connects to is ISIM_XMPP_HOST (default: Server), the port ISIM_XMPP_PORT (default 5222).
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using agsXMPP.Xml.Dom;

namespace agsXMPP
{
    public delegate void ObjectHandler(object sender);
    public delegate void XmppElementHandler(object sender, Element e);
    public delegate void XmppConnectionStateHandler(object sender, XmppConnectionState state);
    public delegate void IqCB(object sender, IQ iq, object data);

    public enum XmppConnectionState
    {
        Disconnected,
        Connecting,
        Connected,
        Securing,
        Authenticating,
        Authenticated,
        Binding,
        SessionStarted
    }

    public class Jid
    {
        public string User { get; private set; }
        public string Server { get; private set; }
        public string Resource { get; private set; }

        public Jid(string jid)
        {
            int slash = jid.IndexOf('/');
            if (slash >= 0)
            {
                Resource = jid.Substring(slash + 1);
                jid = jid.Substring(0, slash);
            }
            int at = jid.IndexOf('@');
            if (at >= 0)
                User = jid.Substring(0, at).ToLowerInvariant();
            Server = jid.Substring(at + 1).ToLowerInvariant();
        }

        public string Bare
        {
            get { return User == null ? Server : User + "@" + Server; }
        }

        public override string ToString()
        {
            return Resource == null ? Bare : Bare + "/" + Resource;
        }

        public static implicit operator string(Jid jid)
        {
            return jid == null ? null : jid.ToString();
        }
    }

    public class XmppConnection
    {
        internal const string ClientNs = "jabber:client";
        private readonly object writeLock = new object();
        internal System.IO.Stream stream;

        public XmppConnectionState XmppConnectionState { get; internal set; }

        /// <summary>
        /// Stanzas go out only in a started session; before it (or after it ended) they are dropped, so
        /// nothing can break into the login exchange.
        /// </summary>
        public void Send(Element e)
        {
            if (XmppConnectionState == XmppConnectionState.SessionStarted)
                Write(e.ToString());
        }

        // Sends raw XML; a connection that is not open drops it, as a closed socket would.
        internal void Write(string xml)
        {
            lock (writeLock)
            {
                if (stream == null)
                    return;
                try
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(xml);
                    stream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("xmpp send failed: " + ex.Message);
                }
            }
        }
    }

    public class IqGrabber
    {
        private readonly XmppConnection connection;
        private readonly Dictionary<string, KeyValuePair<IqCB, object>> pending = new Dictionary<string, KeyValuePair<IqCB, object>>();
        private int nextId;

        internal IqGrabber(XmppConnection connection)
        {
            this.connection = connection;
        }

        public void SendIq(IQ iq, IqCB cb, object data)
        {
            lock (pending)
            {
                if (iq.Id == null)
                    iq.Id = "iq" + (++nextId);
                pending[iq.Id] = new KeyValuePair<IqCB, object>(cb, data);
            }
            connection.Send(iq);
        }

        // Hands a result or error to the callback waiting for its id; false when none waits.
        internal bool Handle(IQ iq)
        {
            KeyValuePair<IqCB, object> waiting;
            lock (pending)
            {
                if (iq.Id == null || !pending.TryGetValue(iq.Id, out waiting))
                    return false;
                pending.Remove(iq.Id);
            }
            waiting.Key(connection, iq, waiting.Value);
            return true;
        }
    }

    public class XmppClientConnection : XmppConnection
    {
        public delegate void RosterHandler(object sender, RosterItem item);

        public event XmppConnectionStateHandler OnXmppConnectionStateChanged;
        public event PresenceHandler OnPresence;
        public event XmppElementHandler OnAuthError;
        public event MessageHandler OnMessage;
        public event ObjectHandler OnRosterStart;
        public event ObjectHandler OnRosterEnd;
        public event ObjectHandler OnLogin;
        public event RosterHandler OnRosterItem;

        public string Server { get; set; }
        public string Resource { get; set; }
        public bool AutoPresence { get; set; }
        /// <summary>
        /// Stored here and never read, since this stub takes the host from the environment or from
        /// Server; in agsXMPP, setting this makes the client find the host to connect to through
        /// the domain's SRV record.
        /// </summary>
        public bool AutoResolveConnectServer { get; set; }
        public bool AutoRoster { get; set; }
        public bool KeepAlive { get; set; }
        public int KeepAliveInterval { get; set; }
        /// <summary>
        /// Only Direct exists here and the value is never read; agsXMPP also offers HTTP-based
        /// connection types, chosen through this property.
        /// </summary>
        public agsXMPP.net.SocketConnectionType SocketConnectionType { get; set; }
        public IqGrabber IqGrabber { get; private set; }

        private TcpClient tcp;
        private XmlReader reader;
        private string user;
        private string password;
        private volatile bool closed;

        public XmppClientConnection()
        {
            IqGrabber = new IqGrabber(this);
            KeepAliveInterval = 120;
        }

        /// <summary>
        /// Returns at once; the reader thread connects, logs in and raises the events.
        /// </summary>
        public void Open(string user, string password)
        {
            this.user = user;
            this.password = password;
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Name = "xmpp " + user + "@" + Server;
            thread.Start();
        }

        public void Close()
        {
            closed = true;
            Write("</stream:stream>");
            if (tcp != null)
                tcp.Close();
        }

        private void SetState(XmppConnectionState state)
        {
            XmppConnectionState = state;
            if (OnXmppConnectionStateChanged != null)
                OnXmppConnectionStateChanged(this, state);
        }

        private void Run()
        {
            Timer keepAlive = null;
            try
            {
                SetState(XmppConnectionState.Connecting);
                string host = Environment.GetEnvironmentVariable("ISIM_XMPP_HOST");
                string port = Environment.GetEnvironmentVariable("ISIM_XMPP_PORT");
                tcp = new TcpClient(string.IsNullOrEmpty(host) ? Server : host, string.IsNullOrEmpty(port) ? 5222 : int.Parse(port));
                stream = tcp.GetStream();
                if (closed)
                    return;
                SetState(XmppConnectionState.Connected);

                XElement features = StartStream();
                XElement tls = features.Element(XName.Get("starttls", "urn:ietf:params:xml:ns:xmpp-tls"));
                if (tls != null && tls.Element(XName.Get("required", tls.Name.NamespaceName)) != null)
                {
                    SetState(XmppConnectionState.Securing);
                    Write("<starttls xmlns='urn:ietf:params:xml:ns:xmpp-tls'/>");
                    if (Next().Name.LocalName != "proceed")
                        return;
                    SslStream ssl = new SslStream(stream, false, delegate { return true; });
                    ssl.AuthenticateAsClient(Server);
                    stream = ssl;
                    StartStream();
                }

                SetState(XmppConnectionState.Authenticating);
                Write("<auth xmlns='urn:ietf:params:xml:ns:xmpp-sasl' mechanism='PLAIN'>" + Convert.ToBase64String(Encoding.UTF8.GetBytes("\0" + user + "\0" + password)) + "</auth>");
                XElement answer = Next();
                if (answer.Name.LocalName != "success")
                {
                    if (OnAuthError != null)
                        OnAuthError(this, new Element(answer));
                    Close();
                    return;
                }
                SetState(XmppConnectionState.Authenticated);
                StartStream();

                SetState(XmppConnectionState.Binding);
                Write("<iq type='set' id='bind'><bind xmlns='urn:ietf:params:xml:ns:xmpp-bind'><resource>" + System.Security.SecurityElement.Escape(Resource) + "</resource></bind></iq>");
                if ((string)Next().Attribute("type") != "result")
                    return;
                Write("<iq type='set' id='session'><session xmlns='urn:ietf:params:xml:ns:xmpp-session'/></iq>");
                Next();
                SetState(XmppConnectionState.SessionStarted);

                // The roster is asked for first, so the server answers it before the presences that OnLogin's own
                // presence brings: contacts come in under their roster names before presence adds them by address.
                if (AutoRoster)
                    Write("<iq type='get' id='roster'><query xmlns='jabber:iq:roster'/></iq>");
                if (OnLogin != null)
                    OnLogin(this);
                if (KeepAlive)
                    keepAlive = new Timer(delegate { Write(" "); }, null, KeepAliveInterval * 1000, KeepAliveInterval * 1000);

                XElement stanza;
                while ((stanza = Next()) != null)
                {
                    try
                    {
                        Dispatch(stanza);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("xmpp handler failed: " + ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("xmpp connection ended: " + ex.Message);
            }
            finally
            {
                if (keepAlive != null)
                    keepAlive.Dispose();
                if (tcp != null)
                    tcp.Close();
                SetState(XmppConnectionState.Disconnected);
            }
        }

        // Opens (or restarts) the stream and returns the server's stream features.
        private XElement StartStream()
        {
            Write("<?xml version='1.0'?><stream:stream to='" + Server + "' xmlns='jabber:client' xmlns:stream='http://etherx.jabber.org/streams' version='1.0'>");
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            reader = XmlReader.Create(stream, settings);
            reader.MoveToContent();
            return Next();
        }

        // Reads the next top-level element; null at the end of the stream. The reader is left on the end of the
        // element (or on the stream's start tag) and moved on only when the next one is asked for, so an element
        // is handed over as soon as it is complete.
        private XElement Next()
        {
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element)
                return null;
            using (XmlReader subtree = reader.ReadSubtree())
                return XElement.Load(subtree);
        }

        private void Dispatch(XElement stanza)
        {
            if (stanza.Name.LocalName == "message" && OnMessage != null)
                OnMessage(this, new Message(stanza));
            else if (stanza.Name.LocalName == "presence" && OnPresence != null)
                OnPresence(this, new Presence(stanza));
            else if (stanza.Name.LocalName == "iq")
            {
                IQ iq = new IQ(stanza);
                XElement query = stanza.Element(XName.Get("query", "jabber:iq:roster"));
                if ((iq.Type == IqType.result || iq.Type == IqType.error) && IqGrabber.Handle(iq))
                    return;
                if (iq.Id == "roster" && iq.Type == IqType.result)
                {
                    if (OnRosterStart != null)
                        OnRosterStart(this);
                    RaiseRosterItems(query);
                    if (OnRosterEnd != null)
                        OnRosterEnd(this);
                    if (AutoPresence)
                        Write("<presence/>");
                }
                else if (iq.Type == IqType.set && query != null)
                {
                    Write(new XElement(XName.Get("iq", ClientNs), new XAttribute("type", "result"), new XAttribute("id", iq.Id)).ToString(SaveOptions.DisableFormatting));
                    RaiseRosterItems(query);
                }
                else if (iq.Type == IqType.get || iq.Type == IqType.set)
                {
                    XElement error = new XElement(XName.Get("iq", ClientNs), new XAttribute("type", "error"), new XAttribute("id", iq.Id),
                        new XElement(XName.Get("error", ClientNs), new XAttribute("type", "cancel"), new XElement(XName.Get("service-unavailable", "urn:ietf:params:xml:ns:xmpp-stanzas"))));
                    if (iq.From != null)
                        error.SetAttributeValue("to", iq.From.ToString());
                    Write(error.ToString(SaveOptions.DisableFormatting));
                }
            }
        }

        private void RaiseRosterItems(XElement query)
        {
            if (query == null || OnRosterItem == null)
                return;
            foreach (XElement item in query.Elements(XName.Get("item", "jabber:iq:roster")))
                OnRosterItem(this, new RosterItem(item));
        }
    }
}

namespace agsXMPP.net
{
    public enum SocketConnectionType
    {
        Direct
    }
}

namespace agsXMPP.Net
{
    // XmppClass imports this namespace beside agsXMPP.net; nothing in it is used.
    internal class NamespaceMarker
    {
    }
}
