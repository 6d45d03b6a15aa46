// Stands in for the agsXMPP library: the stanzas ISIM builds and reads (message, presence, iq, roster item, vCard,
// chat state), each a thin view over its XML element.
using System;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using agsXMPP.protocol.extensions.chatstates;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.Xml.Dom;

namespace agsXMPP.Xml.Dom
{
    public class Element
    {
        internal readonly XElement X;

        internal Element(XElement x)
        {
            X = x;
        }

        /// <summary>
        /// Adds an empty child written as it would stand inside the tag, e.g. "composing xmlns='...'".
        /// </summary>
        public void AddTag(string tag)
        {
            X.Add(XElement.Parse("<" + tag + "/>"));
        }

        internal string Text(string name)
        {
            XElement child = X.Element(X.Name.Namespace + name);
            return child == null ? null : child.Value;
        }

        internal void SetText(string name, string value)
        {
            X.SetElementValue(X.Name.Namespace + name, value);
        }

        internal Jid GetJid(string attribute)
        {
            string value = (string)X.Attribute(attribute);
            return value == null ? null : new Jid(value);
        }

        public override string ToString()
        {
            return X.ToString(SaveOptions.DisableFormatting);
        }
    }
}

namespace agsXMPP.protocol.client
{
    public delegate void PresenceHandler(object sender, Presence pres);
    public delegate void MessageHandler(object sender, Message msg);

    public enum IqType { get, set, result, error }
    /// <summary>
    /// Unlike agsXMPP, whose MessageType also has values such as normal, groupchat and headline,
    /// this stub has only chat, so any message it builds is sent as a chat.
    /// </summary>
    public enum MessageType { chat }
    public enum PresenceType { available, subscribe, subscribed, unsubscribe, unsubscribed, unavailable, invisible, error, probe }
    /// <summary>
    /// Unlike agsXMPP, whose ShowType also has xa for extended away, this stub has no such value,
    /// so an outgoing presence cannot carry xa.
    /// </summary>
    public enum ShowType { NONE = -1, chat, away, dnd }

    public class Presence : Element
    {
        public Presence()
            : base(new XElement(XName.Get("presence", XmppConnection.ClientNs)))
        {
        }

        public Presence(ShowType show, string status)
            : this()
        {
            Show = show;
            Status = status;
        }

        internal Presence(XElement x)
            : base(x)
        {
        }

        /// <summary>
        /// A missing or unknown show (such as "xa") reads as NONE.
        /// </summary>
        public ShowType Show
        {
            get
            {
                ShowType show;
                return Enum.TryParse(Text("show"), out show) ? show : ShowType.NONE;
            }
            set { SetText("show", value == ShowType.NONE ? null : value.ToString()); }
        }

        public string Status
        {
            get { return Text("status"); }
            set { SetText("status", value); }
        }

        public PresenceType Type
        {
            get
            {
                string type = (string)X.Attribute("type");
                return type == null ? PresenceType.available : (PresenceType)Enum.Parse(typeof(PresenceType), type);
            }
            set { X.SetAttributeValue("type", value == PresenceType.available ? null : value.ToString()); }
        }

        public Jid From
        {
            get { return GetJid("from"); }
        }
    }

    public class Message : Element
    {
        public Message(Jid to, MessageType type, string body)
            : base(new XElement(XName.Get("message", XmppConnection.ClientNs), new XAttribute("to", to.ToString()), new XAttribute("type", type.ToString())))
        {
            if (!string.IsNullOrEmpty(body))
                SetText("body", body);
        }

        internal Message(XElement x)
            : base(x)
        {
        }

        public string Body
        {
            get { return Text("body"); }
        }

        public Jid From
        {
            get { return GetJid("from"); }
        }

        /// <summary>
        /// The chat-state child (XEP-0085), None when there is none.
        /// </summary>
        public Chatstate Chatstate
        {
            get
            {
                Chatstate state;
                foreach (XElement child in X.Elements())
                    if (child.Name.NamespaceName == "http://jabber.org/protocol/chatstates" && Enum.TryParse(child.Name.LocalName, out state))
                        return state;
                return Chatstate.None;
            }
        }
    }

    public class IQ : Element
    {
        internal IQ(XElement x)
            : base(x)
        {
        }

        public IqType Type
        {
            get { return (IqType)Enum.Parse(typeof(IqType), (string)X.Attribute("type")); }
            set { X.SetAttributeValue("type", value.ToString()); }
        }

        public Jid From
        {
            get { return GetJid("from"); }
        }

        public Jid To
        {
            get { return GetJid("to"); }
            set { X.SetAttributeValue("to", value == null ? null : value.ToString()); }
        }

        public string Id
        {
            get { return (string)X.Attribute("id"); }
            set { X.SetAttributeValue("id", value); }
        }

        /// <summary>
        /// The vCard child, null when the IQ carries none.
        /// </summary>
        public Vcard Vcard
        {
            get
            {
                XElement vcard = X.Element(XName.Get("vCard", "vcard-temp"));
                return vcard == null ? null : new Vcard(vcard);
            }
        }
    }

    public class PresenceManager
    {
        private readonly XmppClientConnection connection;

        public PresenceManager(XmppClientConnection connection)
        {
            this.connection = connection;
        }

        public void ApproveSubscriptionRequest(Jid to)
        {
            Answer(to, PresenceType.subscribed);
        }

        public void RefuseSubscriptionRequest(Jid to)
        {
            Answer(to, PresenceType.unsubscribed);
        }

        private void Answer(Jid to, PresenceType type)
        {
            Presence answer = new Presence();
            answer.Type = type;
            answer.X.SetAttributeValue("to", to.Bare);
            connection.Send(answer);
        }
    }
}

namespace agsXMPP.protocol.iq.roster
{
    public enum SubscriptionType { none, to, from, both, remove }

    public class RosterItem : Element
    {
        internal RosterItem(XElement x)
            : base(x)
        {
        }

        public Jid Jid
        {
            get { return GetJid("jid"); }
        }

        public string Name
        {
            get { return (string)X.Attribute("name"); }
            set { X.SetAttributeValue("name", value); }
        }

        public SubscriptionType Subscription
        {
            get
            {
                string subscription = (string)X.Attribute("subscription");
                return subscription == null ? SubscriptionType.none : (SubscriptionType)Enum.Parse(typeof(SubscriptionType), subscription);
            }
        }
    }
}

namespace agsXMPP.protocol.iq.vcard
{
    public class VcardIq : agsXMPP.protocol.client.IQ
    {
        public VcardIq()
            : base(new XElement(XName.Get("iq", XmppConnection.ClientNs), new XElement(XName.Get("vCard", "vcard-temp"))))
        {
        }
    }

    public class Vcard : Element
    {
        internal Vcard(XElement x)
            : base(x)
        {
        }

        public Jid JabberId
        {
            set { SetText("JABBERID", value == null ? null : value.ToString()); }
        }

        public string Fullname
        {
            get { return Text("FN"); }
        }

        /// <summary>
        /// The PHOTO child when it carries inline data (BINVAL), else null.
        /// </summary>
        public Photo Photo
        {
            get
            {
                XElement photo = X.Element(X.Name.Namespace + "PHOTO");
                return photo == null || photo.Element(X.Name.Namespace + "BINVAL") == null ? null : new Photo(photo);
            }
        }
    }

    public class Photo : Element
    {
        internal Photo(XElement x)
            : base(x)
        {
        }

        public Image Image
        {
            get { return Image.FromStream(new MemoryStream(Convert.FromBase64String(Text("BINVAL")))); }
        }
    }
}

namespace agsXMPP.protocol.extensions.chatstates
{
    public enum Chatstate { None, active, inactive, composing, paused, gone }
}

// Namespaces ISIM imports without using anything from them.
namespace agsXMPP.protocol.Base
{
    internal class NamespaceMarker
    {
    }
}

namespace agsXMPP.protocol.x.muc
{
    internal class NamespaceMarker
    {
    }
}

namespace agsXMPP.protocol.iq.disco
{
    internal class NamespaceMarker
    {
    }
}

namespace agsXMPP.protocol.x.data
{
    internal class NamespaceMarker
    {
    }
}
