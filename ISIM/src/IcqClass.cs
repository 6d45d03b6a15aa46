/*
 * Runs the ICQ account for the shared contact list. The constructor builds an IcqSharp session and
 * wires its events, and connect opens it. The events arrive on the session's reader thread, so list
 * changes go through Global.ISIMFunctions, which marshal onto the main form's thread, and messages
 * are handed over through Invoke. Contacts are keyed by UIN and carry the protocol tag "ICQ".
 */
using System;
using System.Windows.Forms;
using IcqSharp;
using IcqSharp.Base;

namespace ISIM
{
    public class IcqClass
    {
        /// <summary>
        /// Created with the object and kept for its whole life; MainForm reads IsConnected from it and
        /// ChangeMyAvailability sets its Status.
        /// </summary>
        public Session session;

        public IcqClass(string uin, string password)
        {
            session = new Session(uin, password);
            session.Connected += new Action(session_Connected);
            session.LoginFailed += new Action(session_LoginFailed);
            session.Disconnected += new Action(session_Disconnected);
            session.StatusChanged += new Action<Contact>(session_StatusChanged);
            session.Messaging.MessageReceived += new Action<IcqSharp.Base.Message>(messaging_MessageReceived);
            session.Messaging.TypingReceived += new Action<Contact, TypingNotification>(messaging_TypingReceived);
        }

        public void connect()
        {
            session.Connect();
        }

        /// <summary>
        /// Announces this account as online, closes an earlier login-failed message and adds the
        /// contact list; contacts already listed keep their item and get their state from the
        /// status events that follow.
        /// </summary>
        private void session_Connected()
        {
            session.Status = Status.Online;
            Console.WriteLine("icq " + session.Uin + " sucessfuly connected");
            Global.ISIMFunctions.CloseMessage("ICQ_login_failed");

            foreach (Contact c in session.ContactList.Values)
            {
                Global.ISIMFunctions.AddContact(new IcqContact(c));
            }
        }

        private void session_StatusChanged(Contact c)
        {
            Global.ISIMFunctions.EditContactAvailability(c.Uin, Global.Converter.GetContactAvailability(c.Status));
        }

        private void messaging_MessageReceived(IcqSharp.Base.Message msg)
        {
            Global.OpenForms.mainForm.Invoke(new MethodInvoker(delegate
            {
                ISIMContact contact;
                // A sender not in the list gets a temporary IcqContact named by its UIN.
                if (Global.OpenForms.mainForm.contactListView.Items.ContainsKey(msg.Contact.Uin))
                {
                    contact = (Global.OpenForms.mainForm.contactListView.Items[msg.Contact.Uin] as ContactListViewItem).contact;
                }
                else
                {
                    contact = new IcqContact(msg.Contact);
                }
                Global.ISIMFunctions.AddChatMessage(contact, msg.Text, DateTime.Now, contact.name);
            }));
        }

        private void messaging_TypingReceived(Contact c, TypingNotification notification)
        {
            Global.ISIMFunctions.ContactIsComposing(c.Uin, notification != TypingNotification.Composing);
        }

        /// <summary>
        /// Raised on the reader thread when the link is lost: every contact of this protocol is
        /// marked offline.
        /// </summary>
        private void session_Disconnected()
        {
            Console.WriteLine("icq disconnected");
            try
            {
                Global.OpenForms.mainForm.contactListView.Invoke(new MethodInvoker(delegate
                {
                    foreach (ContactListViewItem ci in Global.OpenForms.mainForm.contactListView.Items)
                    {
                        if (ci.contact.protocol == "ICQ")
                        {
                            Global.ISIMFunctions.EditContactAvailability(ci.contact.id, Global.Availability.Offline);
                        }
                    }
                }));
            }
            catch (System.InvalidOperationException) { }
        }

        private void session_LoginFailed()
        {
            Console.WriteLine("icq - wrong login");
            Global.ISIMFunctions.ShowMessage("ICQ_login_failed", Global.LangManager.Translate("connectionFailed"), "ICQ: " + Global.LangManager.Translate("connectionFailed") + ". " + Global.LangManager.Translate("checkLoginAndInternetConnection"), MessageBoxIcon.Error);
        }

        public void disconnect()
        {
            session.Disconnect();
            Console.WriteLine("disconnected from icq");
        }
    }
}
