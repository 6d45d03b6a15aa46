/*
 * Adapts contacts from three messaging backends, XMPP, ICQ and the Cyvotra library, to the common
 * ISIMContact shape with id, name, availability, protocol, client and call status. Each adapter
 * also exposes a nested ContactObject, handed out as a plain object, that holds the backend
 * handles other code needs to reach the contact. Where those holders read a live connection from
 * the main form, they marshal the read onto the form's thread with Invoke. Invoke blocks until the
 * read finishes, and the getter then returns the value stored in a field.
 */
using System;
using ValriTec;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.disco;
using agsXMPP.protocol.extensions.chatstates;
using agsXMPP.protocol.x.data;
using agsXMPP.protocol.iq.roster;
using System.Windows.Forms;
using IcqSharp;
using IcqSharp.Base;

namespace ISIM
{
    public class XmppContact : ISIMContact
    {
        string _identificator;
        ContactObject _contactObject;
        string _protocolName;

        /// <summary>
        /// The presence defaults to PresenceType.error when the caller has none. It is mapped to
        /// the shared availability scale only here; later changes go through the availability
        /// setter.
        /// </summary>
        public XmppContact(string jid, string name, ContactObject contactObject, string protocolName, string client, PresenceType presence = PresenceType.error)
        {
            this._identificator = jid;
            this.name = name;
            this.availability = Global.Converter.GetContactAvailability(presence);
            this._contactObject = contactObject;
            this._protocolName = protocolName;
            this.client = client;
        }

        public string id
        {
            get { return this._identificator; }
        }

        public string name { get; set; }

        public Global.Availability availability { get; set; }

        public object contactObject
        {
            get { return this._contactObject; }
        }

        public string protocol
        {
            get { return this._protocolName; }
        }

        public string client
        {
            get;
            set;
        }

        public bool isComposingMessage
        {
            get;
            set;
        }

        public bool unreadedMessage
        {
            get;
            set;
        }

        /// <summary>
        /// XMPP contacts always report that calls are unsupported, and the empty setter discards
        /// any assignment.
        /// </summary>
        public CallStatus callStatus { get { return CallStatus.callUnsupported; } set { } }

        public class ContactObject
        {
            private XmppClientConnection _xmppClient;
            private string protocolName;

            public ContactObject(string protocolName)
            {
                this.protocolName = protocolName;
            }

            /// <summary>
            /// The protocol name "facebook" picks mainForm.fb and "gtalk" picks mainForm.gt. For
            /// any other name, or when that object is null, the previously cached client is
            /// returned, which stays null until a lookup succeeds.
            /// </summary>
            public XmppClientConnection xmppClient
            {
                get
                {
                    // Invoke waits for the delegate, so _xmppClient is already updated when the
                    // return statement reads it.
                    Global.OpenForms.mainForm.Invoke((MethodInvoker)delegate
                    {
                        XmppClass xmpp = null;

                        if (this.protocolName == "facebook")
                        {
                            xmpp = Global.OpenForms.mainForm.fb;
                        }
                        else if (this.protocolName == "gtalk")
                        {
                            xmpp = Global.OpenForms.mainForm.gt;
                        }
                        if (xmpp != null)
                        {
                            this._xmppClient = xmpp.xmppClient;
                        }
                    });
                    return this._xmppClient;
                }
            }
        }
    }

    public class IcqContact : ISIMContact
    {
        ContactObject contactObj;

        /// <summary>
        /// Availability comes from the ICQ status at construction only.
        /// </summary>
        public IcqContact(IcqSharp.Base.Contact contact)
        {
            this.contactObj = new ContactObject(contact);
            this.availability = Global.Converter.GetContactAvailability(contact.Status);
        }

        public string id
        {
            get { return this.contactObj.contact.Uin; }
        }

        public string name
        {
            get 
            {
                // Falls back to the UIN when no nickname is set, although the ContactObject
                // constructor already copies the UIN into a missing nickname. Assigning a name has
                // no effect.
                return this.contactObj.contact.Nickname != null ? this.contactObj.contact.Nickname : this.contactObj.contact.Uin; 
            }
            set { }
        }

        public Global.Availability availability { get; set; }

        public object contactObject
        {
            get { return this.contactObj; }
        }

        public string protocol
        {
            get { return "ICQ"; }
        }

        public string client
        {
            get
            {
                return "ICQ";
            }
            set { }
        }

        public bool isComposingMessage
        {
            get;
            set;
        }

        public bool unreadedMessage
        {
            get;
            set;
        }

        public CallStatus callStatus { get { return CallStatus.callUnsupported; } set { } }

        // inner class object for creating special object
        public class ContactObject
        {
            private Session _session;
            private IcqSharp.Base.Contact _contact;

            /// <summary>
            /// Changes the passed ICQ contact itself, so its nickname is no longer null afterwards
            /// and shows the UIN for contacts without one.
            /// </summary>
            public ContactObject(IcqSharp.Base.Contact contact)
            {
                if (contact.Nickname == null) 
                {
                    contact.Nickname = contact.Uin;
                }
                _contact = contact;
            }

            public Session session
            {
                get 
                {
                    // Reads the session on the main form's thread and stores it in _session, so
                    // each access fetches the current session.
                    Global.OpenForms.mainForm.Invoke((MethodInvoker)delegate
                    {
                        _session = Global.OpenForms.mainForm.icq.session;
                    });
                    return _session; 
                }
            }

            public IcqSharp.Base.Contact contact
            {
                get
                {
                    return _contact;
                }
            }
        }
    }

    public class CyvotraContact : ISIMContact
    {
        public SktContact cyvotraContact;
        public SktConversation conversation;
        private ContactObject _contactObject;

        public CyvotraContact(SktContact cyvotraContact, SktConversation conversation)
        {
            this.cyvotraContact = cyvotraContact;
            this.conversation = conversation;
            
            // Any conversation other than a one-to-one dialog marks the entry as a conference.
            // Without a conversation, or for a dialog, availability comes from the contact's own
            // status.
            if (conversation != null && conversation.P_TYPE != SktConversation.TYPE.DIALOG) 
            {
                this.availability = Global.Availability.Conference;
            }
            else 
            {
                this.availability = Global.Converter.GetContactAvailability(cyvotraContact);
            }

            this._contactObject = new ContactObject(cyvotraContact, conversation);
            // Starts with no call; unlike the other contact kinds, callStatus here is a real
            // settable property.
            this.callStatus = CallStatus.none;
        }

        public string id
        {
            get
            {
                // P_SKYPENAME identifies the entry unless there is no contact or the conversation
                // is a conference, and then the conversation identity is used. For example, a
                // conference conversation that also has a contact set still returns P_IDENTITY. At
                // least one of contact and conversation must be present, or this getter throws.
                if (this.cyvotraContact != null && (this.conversation == null || this.conversation.P_TYPE != SktConversation.TYPE.CONFERENCE))
                {
                    return this.cyvotraContact.P_SKYPENAME;
                }
                else
                {
                    return this.conversation.P_IDENTITY;
                }
            }
        }

        public string name
        {
            get
            {
                // Prefers the contact's display name and uses the conversation's only when no
                // contact is set; the setter ignores assignments.
                if (this.cyvotraContact != null)
                {
                    return this.cyvotraContact.P_DISPLAYNAME;
                }
                else
                {
                    return this.conversation.P_DISPLAYNAME;
                }
            }
            set { }
        }

        public Global.Availability availability { get; set; }

        public object contactObject
        {
            get { return this._contactObject; }
        }

        public string protocol
        {
            get { return "cyvotra"; }
        }

        public string client
        {
            get
            {
                // A contact whose about text contains the ::ISIM:: marker is reported as using
                // this application's own client. When a contact is set, P_ABOUT must be non-null
                // for the Contains call.
                if (this.cyvotraContact != null && this.cyvotraContact.P_ABOUT.Contains("::ISIM::"))
                {
                    return "::ISIM::";
                }
                else
                {
                    return "Cyvotra";
                }
            }
            set { }
        }

        public bool isComposingMessage
        {
            get;
            set;
        }

        public bool unreadedMessage
        {
            get;
            set;
        }

        public CallStatus callStatus { get; set; }

        // inner class object for creating special object
        public class ContactObject
        {
            private SktContact cyvotraContact;
            private SktConversation _conversation;
            private SktCyvotra cyvotraInstance;

            public ContactObject(SktContact cyvotraContact, SktConversation conversation)
            {
                this.cyvotraContact = cyvotraContact;
                this._conversation = conversation;
            }

            public SktContact contact
            {
                get
                {
                    return this.cyvotraContact;
                }
            }
            
            public SktConversation conversation
            {
                get
                {
                    // With no stored conversation, each read calls OpenConversation on the contact
                    // and returns that result without storing it.
                    if (this._conversation == null)
                    {
                        return this.cyvotraContact.OpenConversation();
                    }
                    else 
                    {
                        return this._conversation; 
                    }
                }
            }

            public SktCyvotra cyvotra
            {
                get
                {
                    // Fetches the library instance on the main form's thread and keeps it in
                    // cyvotraInstance before returning it.
                    Global.OpenForms.mainForm.Invoke((MethodInvoker)delegate
                    {
                        this.cyvotraInstance = Global.OpenForms.mainForm.cyvotra.GetCyvotraInstance();
                    });
                    return this.cyvotraInstance;
                }
            }
        }
    }
}
