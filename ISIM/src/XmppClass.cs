/*
 * Runs one Jabber-style account for the shared contact list. The constructor configures an agsXMPP
 * connection and wires its events, and connect opens it. The handlers may run off the UI thread,
 * so every list change is marshalled onto the main form's thread through Invoke or BeginInvoke.
 * Roster items and presence stanzas both create or update contacts keyed by bare JID, and presence
 * also drives availability and avatar fetches. Messages go to the chat window, and state changes
 * and auth errors show or clear a per-protocol login-failed message.
 */
using System;
using System.Linq;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using agsXMPP.net;
using System.Windows.Forms;
using ISIM;
using agsXMPP.protocol.iq.roster;
using agsXMPP.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms.VisualStyles;
using agsXMPP.protocol.Base;
using agsXMPP.protocol.x.muc;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.protocol.extensions.chatstates;

namespace ISIM
{
    public class XmppClass
    {
        /// <summary>
        /// Compared with "gtalk" to switch roster filtering and logging, stamped on every contact
        /// this account creates, and used as the prefix of the login-failed message key.
        /// </summary>
        public string protocolName;
        private agsXMPP.Jid userJid;
        private string userPassword;
        private string serverDomain;

        /// <summary>
        /// Created once per instance; the constructor configures it and attaches every handler
        /// except OnLogin, which connect adds.
        /// </summary>
        public XmppClientConnection xmppClient = new XmppClientConnection();


        /// <summary>
        /// The server comes from the JID's domain, and AutoResolveConnectServer lets the library
        /// find the host to connect to. AutoRoster has the library request the roster after login,
        /// which raises the OnRosterStart, OnRosterItem and OnRosterEnd events handled below.
        /// </summary>
        public XmppClass(string protocolName, string userJid, string userPassword, string serverDomain=null)
        {
            
            this.protocolName = protocolName;
            this.userJid = new Jid(userJid);
            this.userPassword = userPassword;
            this.serverDomain = serverDomain;
            xmppClient.Server = this.userJid.Server;
            xmppClient.Resource = "::ISIM::";
            xmppClient.AutoPresence = true;
            xmppClient.AutoResolveConnectServer = true;
            xmppClient.AutoRoster = true;
            xmppClient.KeepAlive = true;
            xmppClient.KeepAliveInterval = 60;
            xmppClient.SocketConnectionType = SocketConnectionType.Direct;

            // Register the event handlers
            xmppClient.OnXmppConnectionStateChanged += new XmppConnectionStateHandler(xmpp_OnXmppConnectionStateChanged);
            xmppClient.OnPresence += new agsXMPP.protocol.client.PresenceHandler(xmpp_OnPresence);
            xmppClient.OnAuthError += new XmppElementHandler(xmpp_OnAuthError);
            xmppClient.OnMessage += new agsXMPP.protocol.client.MessageHandler(xmpp_OnMessage);
            xmppClient.OnRosterStart += new ObjectHandler(xmppClient_OnRosterStart);
            xmppClient.OnRosterItem += new XmppClientConnection.RosterHandler(xmpp_OnRosterItem);
            xmppClient.OnRosterEnd += new ObjectHandler(xmppClient_OnRosterEnd);

        }

        /// <summary>
        /// Only the user part of the JID is passed, because the server was already set from the JID
        /// in the constructor.
        /// </summary>
        public void connect()
        {
            xmppClient.Open(userJid.User, userPassword);
            xmppClient.OnLogin += new ObjectHandler(xmppClient_OnLogin);
           
        }

        /// <summary>
        /// Announces this account as available, with show set to chat, once login succeeds.
        /// </summary>
        private void xmppClient_OnLogin(object sender)
        {
            agsXMPP.protocol.client.Presence pres = new Presence(ShowType.chat, "Online");
            pres.Type = PresenceType.available;
            xmppClient.Send(pres);
            Console.WriteLine("in xmpp class" + userJid.Server);
           
        }

        /// <summary>
        /// BeginUpdate here and EndUpdate in OnRosterEnd bracket the bulk roster load so the list
        /// view stops repainting for each item. An InvalidOperationException from Invoke, thrown
        /// when the list has no window handle, is ignored.
        /// </summary>
        private void xmppClient_OnRosterStart(object sender)
        {
            try
            {
                Global.OpenForms.mainForm.contactListView.Invoke(new MethodInvoker(delegate
                {
                    Global.OpenForms.mainForm.contactListView.BeginUpdate();
                }));
            }
            catch (System.InvalidOperationException) { }
        }

        private void xmppClient_OnRosterEnd(object sender)
        {
            try
            {
                Global.OpenForms.mainForm.contactListView.Invoke(new MethodInvoker(delegate
                {
                    Global.OpenForms.mainForm.contactListView.EndUpdate();
                }));
            }
            catch (System.InvalidOperationException) { }
        }

        private void xmpp_OnRosterItem(object sender, RosterItem item)
        {
            // Skips the account's own JID, and for gtalk also skips roster items whose
            // subscription is none. An item the server removed leaves the list.
            if (item.Subscription == agsXMPP.protocol.iq.roster.SubscriptionType.remove)
            {
                Global.OpenForms.mainForm.contactListView.BeginInvoke(new MethodInvoker(delegate
                {
                    Global.OpenForms.mainForm.contactListView.Items.RemoveByKey(item.Jid.Bare);
                }));
                return;
            }
            if ((protocolName == "gtalk" && item.Subscription == agsXMPP.protocol.iq.roster.SubscriptionType.none) || (item.Jid.User == userJid.User && item.Jid.Server == userJid.Server))
            {
                return;
            }

            
            addContact(item);
        }

        /// <summary>
        /// Runs synchronously on the UI thread through Invoke. A blank or whitespace-only roster
        /// name is replaced by the bare JID, so a name of "  " shows the address instead.
        /// </summary>
        private void addContact(RosterItem item)
        {
            if (protocolName == "gtalk") { Console.WriteLine("adding before invoke" + item.Name); }
            if ((item.Name == null) || (item.Name.Replace(" ", "").Length == 0))
            {
                item.Name = item.Jid.Bare;

            }



            Global.OpenForms.mainForm.contactListView.Invoke(new MethodInvoker(delegate
            {
                if (Global.OpenForms.mainForm.contactListView.Items.ContainsKey(item.Jid.Bare))
                {
                    try
                    {
                        // An item whose text still equals its bare JID is shown under its address.
                        // It is renamed to the roster name unless the user stored a custom name
                        // under contactNames. The contact's name field is updated either way.
                        if (Global.OpenForms.mainForm.contactListView.Items[item.Jid.Bare].Text == item.Jid.Bare)
                        {
                            if (!Global.settingsDictionary["contactNames"].ContainsKey(item.Jid.Bare))
                            {
                                Global.ISIMFunctions.RenameContact((Global.OpenForms.mainForm.contactListView.Items[item.Jid.Bare] as ContactListViewItem).contact, item.Name);
                            }
                            Console.WriteLine("renaming contact");

                        }
                        (Global.OpenForms.mainForm.contactListView.Items[item.Jid.Bare] as ContactListViewItem).contact.name = item.Name;

                    }
                    catch (NullReferenceException) { Console.WriteLine("cannot rename" + item.Name); }
                }
                else
                {
                    if (protocolName == "gtalk") { Console.WriteLine("adding" + item.Name); }
                    // New roster contacts start with PresenceType.error and an empty client;
                    // presence stanzas later update both.
                    Global.ISIMFunctions.AddContact(new XmppContact(item.Jid.Bare, item.Name, new XmppContact.ContactObject(protocolName), protocolName, "", agsXMPP.protocol.client.PresenceType.error));
                }
            }));
        }

        private void xmpp_OnPresence(object sender, agsXMPP.protocol.client.Presence pres)
        {
            // Ignores stanzas without a sender and those from the account's own JID, such as its
            // other resources.
            if (pres.From == null || (pres.From.User == userJid.User && pres.From.Server == userJid.Server))
            {
                return;
            }
            // A subscribe request blocks this thread on a Yes/No dialog, then approves or refuses
            // it. Processing continues afterwards, so the requester is also added to the list.
            if (pres.Type == agsXMPP.protocol.client.PresenceType.subscribe)
            {
                agsXMPP.protocol.client.PresenceManager presenceManager = new agsXMPP.protocol.client.PresenceManager(xmppClient);
                if (MessageBox.Show(Global.LangManager.Translate("authRequest") + ": " + pres.From + "\n" + Global.LangManager.Translate("accept") + "?", Global.LangManager.Translate("authRequest"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    presenceManager.ApproveSubscriptionRequest(pres.From);
                }
                else
                {
                    presenceManager.RefuseSubscriptionRequest(pres.From);
                }
                // the request says nothing of availability: the requester is listed offline, not as DND
                pres.Type = agsXMPP.protocol.client.PresenceType.unavailable;
            }

            Console.WriteLine("presence:" + pres.From);

            //add contact if not exsists
            Global.OpenForms.mainForm.contactListView.Invoke(new MethodInvoker(delegate
            {
                // Run with Invoke, so the add is queued before the availability edit below and
                // reads pres.Type before this thread recodes it.
                try
                {
                    // Unknown senders are added with their bare JID as name; known ones get their
                    // client set to the sending resource.
                    if (!Global.OpenForms.mainForm.contactListView.Items.ContainsKey(pres.From.Bare))
                    {
                        Global.ISIMFunctions.AddContact(new XmppContact(pres.From.Bare, pres.From.Bare, new XmppContact.ContactObject(protocolName), protocolName, pres.From.Resource, pres.Type));
                    }
                    else
                    {
                        (Global.OpenForms.mainForm.contactListView.Items[pres.From.Bare] as ContactListViewItem).contact.client = pres.From.Resource;
                       
                    }

                }
                catch (System.InvalidOperationException) { }

            }));

            // Show is recoded into Type because only pres.Type is passed to GetContactAvailability
            // below: away becomes probe and dnd becomes subscribe.
            if (pres.Show.ToString() == "away")
            {
                pres.Type = agsXMPP.protocol.client.PresenceType.probe;
            }
            if (pres.Show.ToString() == "dnd")
            {
                pres.Type = agsXMPP.protocol.client.PresenceType.subscribe;
            }

           

            // Fetches an avatar only when none is stored for the bare JID.
            if(!Global.Converter.AvatarExists(pres.From.Bare))
            {
                Global.ISIMFunctions.GetXmppContactAvatar(xmppClient, pres.From);
            }

            Global.ISIMFunctions.EditContactAvailability(pres.From.Bare, Global.Converter.GetContactAvailability(pres.Type));

            
           
        }



        private void xmpp_OnMessage(object sender, agsXMPP.protocol.client.Message msg)
        {
            // Only bodies with at least one non-space character are shown; all other messages are
            // treated as chat-state notifications.
            if (msg.Body != null && msg.Body.Replace(" ", "").Length > 0)
            {
                Global.OpenForms.mainForm.Invoke(new MethodInvoker(delegate
                {
                    ISIMContact contact;
                    // A sender not in the list gets a temporary XmppContact named by its bare JID.
                    // It is passed to the chat but never added to the contact list.
                    if (Global.OpenForms.mainForm.contactListView.Items.ContainsKey(msg.From.Bare))
                    {
                        contact = (Global.OpenForms.mainForm.contactListView.Items[msg.From.Bare] as ContactListViewItem).contact;
                    }
                    else
                    {
                        contact = new XmppContact(msg.From.Bare, msg.From.Bare, new XmppContact.ContactObject(protocolName), protocolName, msg.From.Resource, agsXMPP.protocol.client.PresenceType.error);

                    }
                    // DateTime.Now serves as the receive time, and the sender shown is the
                    // contact's current name.
                    Global.ISIMFunctions.AddChatMessage(contact, msg.Body, DateTime.Now , contact.name );

                }));
            }
            else
            {
                //composing notification handling
                if (msg.Chatstate == Chatstate.gone || msg.Chatstate == Chatstate.inactive)
                {
                    // Gone and inactive clear the composing flag and composing sets it; other chat
                    // states are not acted on here.
                    Global.ISIMFunctions.ContactIsComposing(msg.From.Bare, true);
                }
                else if (msg.Chatstate == Chatstate.composing)
                    Global.ISIMFunctions.ContactIsComposing(msg.From.Bare, false);


            }

        }



        private void xmpp_OnXmppConnectionStateChanged(object sender, XmppConnectionState state)
        {
            
            switch(state)
            {
                case XmppConnectionState.Disconnected:
                    Console.WriteLine("xmpp disconnected");
                    // The offline sweep runs only when the event arrives off the UI thread. It
                    // then marshals onto that thread and marks offline every contact whose
                    // protocol equals this account's protocolName.
                    if (Global.OpenForms.mainForm.contactListView.InvokeRequired)
                    {
                        try
                        {
                            Global.OpenForms.mainForm.contactListView.Invoke(new MethodInvoker(delegate
                            {
                                foreach (ContactListViewItem ci in Global.OpenForms.mainForm.contactListView.Items)
                                {
                                    if (ci.contact.protocol == protocolName)
                                    {
                                        Global.ISIMFunctions.EditContactAvailability(ci.contact.id, Global.Availability.Offline);
                                    }
                                }
                            }));
                        }
                        catch (System.InvalidOperationException) { }
                        catch (System.Reflection.TargetInvocationException) { } // how Mono's Invoke passes on the same error (window closed at exit)


                    }
                    break;
                case XmppConnectionState.Connected:
                    Console.WriteLine("xmpp connected waiting for auth");
                    break;

                case XmppConnectionState.SessionStarted:
                    Console.WriteLine("xmpp " + protocolName + " sucessfuly connected");
                    // Closes the message that OnAuthError shows under the same protocolName +
                    // "_login_failed" key, so a later successful session removes an earlier
                    // failure notice.
                    Global.ISIMFunctions.CloseMessage(protocolName + "_login_failed");
                    break;
                default:
                    Console.WriteLine("xmpp state:" + state.ToString());
                    break;
            }
        }

        private void xmpp_OnAuthError(object sender, Element e)
        {
            Console.WriteLine("xmpp - wrong login");
            // The key lets SessionStarted close this message later; the title and text are built
            // from translated strings.
            Global.ISIMFunctions.ShowMessage(protocolName + "_login_failed", Global.LangManager.Translate("connectionFailed"), protocolName + ": " + Global.LangManager.Translate("connectionFailed") + ". " + Global.LangManager.Translate("checkLoginAndInternetConnection"), MessageBoxIcon.Error);
        }


        /// <summary>
        /// The unavailable presence is sent before Close because the stream must still be open to
        /// deliver it, which lets contacts see this account go offline.
        /// </summary>
        public void disconnect()
        {
            agsXMPP.protocol.client.Presence pres = new Presence(ShowType.chat, "Offline");
            pres.Type = PresenceType.unavailable;
            xmppClient.Send(pres);

            xmppClient.Close();
            Console.WriteLine("disconnected from" + userJid.Server);
        }
    }
}
