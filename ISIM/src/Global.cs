/*
 * Holds the program's shared state and the helpers that windows and protocol handlers call.
 * Settings, lists and the open-window registry live in static fields that the static constructor
 * seeds with fixed keys, so code indexes them without checking. Protocol code on worker threads
 * reaches the interface through ISIMFunctions, which marshals onto the main or chat window with
 * Invoke or BeginInvoke: an incoming message goes to AddChatMessage, then OpenChatForm, then the
 * chat tab, and may trigger an automatic reply. Persistence writes plain text files under
 * appDataFolder, while Converter, UserActivity, RegistryManager and LangManager answer lookups
 * about icons, idle time, autostart and strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using static ISIM.ShowDialogs;
using IcqSharp.Base;
using System.Net;
using System.Reflection;
using agsXMPP;

namespace ISIM
{
    /// <summary>
    /// All members are static. The static constructor runs before the first access to one of
    /// Global's own fields, so settingsDictionary and userSpecialList are ready before any nested
    /// helper indexes them.
    /// </summary>
    public static class Global
    {
        // main dictionary contains sub dictionary for every file - means every file has own sub dictionary
        public static Dictionary<string, Dictionary<string, string>> settingsDictionary;
	// similar as settingsDictionary, but there are lists
	public static Dictionary<string, List<string>> userSpecialList; 

        public static bool disconnected = true; // if is network disconnected - needed for reconnecting

        // appplication related settings
        public static string myNick;
        /// <summary>
        /// Sender name for messages produced by the program itself. AddChatMessage skips the
        /// automatic reply when from equals it, and logged program lines carry it inside [color:2].
        /// </summary>
        public static string ISIM = "ISIM";
        /// <summary>
        /// Also names the data folder, the autostart registry value and the About text.
        /// </summary>
        public static string appName = "ISIM messenger";
        public static string developerEmail = "developer@mail.example";
        /// <summary>
        /// Ends with a separator, so callers append folder or file names such as sounds or graphics
        /// directly.
        /// </summary>
        public static string appRunPath = Application.StartupPath + Path.DirectorySeparatorChar;
        /// <summary>
        /// Per-user data folder, also ending with a separator. The static constructor creates it,
        /// and login.dat, lang.ini, the .ini settings files, the conversations folder and the
        /// avatar cache live under it.
        /// </summary>
        public static string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + Global.appName + Path.DirectorySeparatorChar;
        public static Font chatFont = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

		// user status
        public static bool awayAuto = false;
        /// <summary>
        /// Set by ChangeMyAvailability. AutoRespond answers only while away or dnd is true; dnd
        /// also mutes PlaySound and makes OpenChatForm open a new chat window minimized.
        /// </summary>
        public static bool away = false;
        public static bool dnd = false;

        /// <summary>
        /// Creates the data folder and seeds the three settings dictionaries and two lists under
        /// the keys the rest of the code reads with the indexer. A missing key would throw
        /// KeyNotFoundException on first use.
        /// </summary>
        static Global()
        {
            settingsDictionary = new Dictionary<string, Dictionary<string, string>>();
            userSpecialList = new Dictionary<string, List<string>>();

            if (!Directory.Exists(appDataFolder))
                Directory.CreateDirectory(appDataFolder);

            settingsDictionary.Add("ISIMsettings", new Dictionary<string, string>());
            settingsDictionary.Add("bannedList", new Dictionary<string, string>());
            settingsDictionary.Add("contactNames", new Dictionary<string, string>());
            userSpecialList.Add("remindWhenAvailable", new List<string>());
            userSpecialList.Add("favouriteList", new List<string>());
        }

        /// <summary>
        /// Adds the key if it is absent and overwrites it otherwise, so callers need no ContainsKey
        /// check first.
        /// </summary>
        public static void ChangeISIMsettings(string key, string value)
        {
            if (settingsDictionary["ISIMsettings"].ContainsKey(key))
                settingsDictionary["ISIMsettings"][key] = value;
            else
                settingsDictionary["ISIMsettings"].Add(key, value);
        }

        /// <summary>
        /// One reference per single window and one dictionary per kind of per-id dialog.
        /// FileTransferringDialog adds itself under its transfer id and removes itself when closed,
        /// and ShowMessage and CloseMessage look message dialogs up here by id.
        /// </summary>
        public static class OpenForms
        {
            public static MainForm mainForm;
            public static ChatForm chatForm;
            public static PreferencesForm preferencesForm;
            public static VideoRenderForm videoRenderForm;
            public static Dictionary<string, FileTransferringDialog> fileTransferringDialogList = new Dictionary<string, FileTransferringDialog>();
            public static Dictionary<string, IncommingCallDialog> incommingCallDialogList = new Dictionary<string, IncommingCallDialog>();
            public static Dictionary<string, MessageDialog> messageDialogList = new Dictionary<string, MessageDialog>();
        }

        /// <summary>
        /// The explicit values start at 1. This is the contact-side status: ChangeMyAvailability
        /// takes its own code from 0 to 3 instead, and ChatTab shows Blocked for any id in
        /// bannedList, whatever the contact's own value.
        /// </summary>
        public enum Availability
        {
            Online = 1,
            Away = 2,
            DND = 3,
            Invisible = 4,
            Blocked = 5,
            Offline = 6,
            Conference = 7
        }

        // needed for run only one instance of applcation
        public static class SingleInstance
        {
            /// <summary>
            /// Posting to this handle delivers the message to every top-level window. Together with
            /// WM_SHOWME, it lets a second start of the program ask the running one to show its
            /// window.
            /// </summary>
            public const int HWND_BROADCAST = 0xffff;
            /// <summary>
            /// RegisterWindowMessage returns the same number to every process that registers the
            /// same string, so both instances agree on the message id.
            /// </summary>
            public static int WM_SHOWME = RegisterWindowMessage("ISIM_SHOW_FORM");

            [System.Runtime.InteropServices.DllImport("user32")]
            public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
            [System.Runtime.InteropServices.DllImport("user32")]
            public static extern int RegisterWindowMessage(string message);
            /// <summary>
            /// Posts without waiting. Only windows whose message handler checks for WM_SHOWME react
            /// to it.
            /// </summary>
            public static void ShowForm()
            {
                PostMessage((IntPtr)HWND_BROADCAST, WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
            }
        }

        // functions for working with contacts and conversations
        public static class ISIMFunctions
        {
            /// <summary>
            /// Its result is compared with the chat window handle to decide whether to flash that
            /// window.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern IntPtr GetForegroundWindow();

            /// <summary>
            /// Serialises the choice between creating the chat window and adding a tab, so two
            /// threads can't both see chatForm as null and build two windows.
            /// </summary>
            private static object locker = new object();
            /// <summary>
            /// Makes sure the contact has a tab in the single chat window. With no window yet, the
            /// work is done synchronously on the UI thread, so chatForm is set when the call
            /// returns. With a window already open, the tab is added later through BeginInvoke and
            /// the call returns before the tab exists; later BeginInvoke calls on the same form run
            /// after this one, which AddChatMessage relies on.
            /// </summary>
            public static void OpenChatForm(ISIMContact contact, bool selectTab = false)
            {
                // with no window yet, another thread has the UI thread open it, and holds no lock while it waits
                if (OpenForms.chatForm == null && OpenForms.mainForm.InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run the whole call, window creation
                    // included, so callers can use chatForm right after it returns.
                    OpenForms.mainForm.Invoke((MethodInvoker)delegate { OpenChatForm(contact, selectTab); });
                    return;
                }
                // Monitor locks are reentrant, so the recursive call further down, made on the
                // same thread, enters again instead of deadlocking.
                lock (locker)
                {
                    if (OpenForms.chatForm == null) // zalozeni konverzace
                    {
                        // Already on the UI thread at this point, so Invoke runs the delegate
                        // directly.
                        OpenForms.mainForm.Invoke((MethodInvoker)delegate
                        {
                            // A ChatForm can be open while chatForm is still null. It is adopted,
                            // and the recursive call then takes the add-tab branch.
                            if (Application.OpenForms.OfType<ChatForm>().Any())
                            {
                                OpenForms.chatForm = Application.OpenForms.OfType<ChatForm>().First();
                                ISIMFunctions.OpenChatForm(contact, selectTab);
                            }
                            else
                            {
                                // A missing setting means false; a stored value other than True or
                                // False makes bool.Parse throw.
                                bool dontActivateChatWindow = false;
                                if (Global.settingsDictionary["ISIMsettings"].ContainsKey("dontActivateChatWindow"))
                                    dontActivateChatWindow = bool.Parse(Global.settingsDictionary["ISIMsettings"]["dontActivateChatWindow"]);

                                OpenForms.chatForm = new ChatForm(contact);

                                // For example, with dnd on and selectTab false the window opens
                                // minimized, is not activated and only flashes. With selectTab
                                // true it is shown normally and activated, whatever the two
                                // settings say.
                                if (Global.dnd || dontActivateChatWindow)
                                    if (!selectTab)
                                        OpenForms.chatForm.WindowState = FormWindowState.Minimized;

                                OpenForms.chatForm.Show();

                                if ((!Global.dnd && !dontActivateChatWindow) || selectTab)
                                    OpenForms.chatForm.Activate();

                                // Flashes only when the window did not end up in the foreground.
                                if (GetForegroundWindow() != OpenForms.chatForm.Handle)
                                    FlashWindow.Flash(OpenForms.chatForm);
                            }
                        });
                    }
                    else // pridani zalozky
                    {
                        // Asynchronous: the tab is added on the chat window's thread after this
                        // method returns.
                        OpenForms.chatForm.BeginInvoke((MethodInvoker)delegate
                        {
                            OpenForms.chatForm.chatTabs.AddTab(contact, selectTab);

                            if (selectTab)
                            {
                                // A requested tab brings a minimized window back to normal before
                                // activating it.
                                OpenForms.chatForm.WindowState = FormWindowState.Normal;
                                OpenForms.chatForm.Activate();
                            }

                            if (GetForegroundWindow() != OpenForms.chatForm.Handle)
                                FlashWindow.Flash(OpenForms.chatForm);
                        });
                    }
                }
            }

            /// <summary>
            /// Shows one chat line. For a contact in bannedList nothing is shown: a refusal is sent
            /// back, and the incoming message and the refusal go straight to the log. Otherwise the
            /// chat window is opened and the line is appended on its thread; the tab is marked
            /// unread when the user can't see it, and a message from someone else may trigger
            /// AutoRespond.
            /// </summary>
            public static void AddChatMessage(ISIMContact contact, string message, DateTime time, string from)
            {
                if(settingsDictionary["bannedList"].ContainsKey(contact.id))
                {
                    // neplechu konci!
                    string elisMessage = "Elis: " + LangManager.Translate("iAmSorryBut") + " " + LangManager.Translate("youAreInBannedList") + ".";
                    // The stored reason is appended only when it has characters other than spaces.
                    // BlockContact stores an empty string when no reason is given.
                    if(settingsDictionary["bannedList"][contact.id].Replace(" ", "").Length > 0)
                        elisMessage += " " + LangManager.Translate("reason") + ": " + settingsDictionary["bannedList"][contact.id];
                    // Sent with addToChatForm false, so it doesn't come back into AddChatMessage.
                    ISIMFunctions.SendChatMessage(contact, elisMessage, false);
                    
                    // Log entry in the markup that ConversationRTB reads: the contact's header in
                    // colour 3, the message, the program's header in colour 2, then the refusal.
                    string messageSave = "\n[color:3]" + Converter.GetRenamedContactName(contact) + " (" + time.ToString("H:mm:ss  dd/MM/yyyy") + ")[/color:3]\n" + TextEdit.CloseTags(message) + "\n[color:2]" + Global.ISIM + " (" + time.ToString("H:mm:ss  dd/MM/yyyy") + ")[/color:2]\n" + elisMessage;
                    ISIMFunctions.SaveConversation(contact.id, messageSave);

                    return;
                }

                // Must come first: it leaves chatForm set, and any AddTab it queues runs before
                // the BeginInvoke below.
                ISIMFunctions.OpenChatForm(contact);

                OpenForms.chatForm.BeginInvoke((MethodInvoker)delegate
                {
                    ((ChatTabPage)OpenForms.chatForm.chatTabs.TabPages[contact.id]).AddChatMessage(contact, message, time, from);
                    // Unread marking applies only when the line lands in a tab that isn't
                    // selected, or while the window is minimized.
                    if (OpenForms.chatForm.chatTabs.TabPages[contact.id] != OpenForms.chatForm.chatTabs.SelectedTab || OpenForms.chatForm.WindowState == FormWindowState.Minimized)
                    {
                        // For a conference the list item's contact is flagged too. This covers a
                        // list item that holds a different ISIMContact than the one passed for the
                        // same id.
                        if (contact.contactObject is CyvotraContact.ContactObject && ((CyvotraContact.ContactObject)contact.contactObject).conversation.P_TYPE == ValriTec.SktConversation.TYPE.CONFERENCE)
                        {
                            OpenForms.mainForm.contactListView.Invoke((MethodInvoker)delegate
                            {
                                if (OpenForms.mainForm.contactListView.Items.ContainsKey(contact.id))
                                    ((ContactListViewItem)OpenForms.mainForm.contactListView.Items[contact.id]).contact.unreadedMessage = true;

                            });
                        }

                        // unreadedMessage makes ChatTab paint the header orange. The typing flag
                        // is cleared because the contact has just sent a message.
                        contact.unreadedMessage = true;
                        contact.isComposingMessage = false;
                        OpenForms.chatForm.Text = Converter.GetRenamedContactName(contact);
                        // Both Refresh calls repaint the tab headers and the contact tiles so the
                        // new flags show. ContactListView repaints itself when the main window is
                        // invalidated.
                        OpenForms.chatForm.Invoke((MethodInvoker)delegate
                        {
                            OpenForms.chatForm.Refresh();
                        });
                        OpenForms.mainForm.Invoke((MethodInvoker)delegate
                        {
                            OpenForms.mainForm.Refresh();
                        });
                    }
                });

                // Own and program messages are skipped. AutoRespond adds its reply with from set
                // to ISIM, so the automatic reply never answers itself.
                if (from != Global.myNick && from != Global.ISIM) // robot doesnt respond
                    ElisCore.AutoRespond(contact);
            }

            /// <summary>
            /// Dispatches on the type of the contact's protocol object, testing each type
            /// separately. Unless addToChatForm is false, the sent text is then echoed into the
            /// chat as the user's own message.
            /// </summary>
            public static void SendChatMessage(ISIMContact contact, string message, bool addToChatForm = true)
            {
                // Cyvotra
                if (contact.contactObject is CyvotraContact.ContactObject)
                {
                    // A failed post is reported inside the chat as a program message rather than
                    // thrown to the caller.
                    try
                    {
                        ((CyvotraContact.ContactObject)contact.contactObject).conversation.PostText(message, false);
                    }
                    catch (Exception e)
                    {
                        ISIMFunctions.AddChatMessage(contact, LangManager.Translate("messageSendFailed"), DateTime.Now, Global.ISIM);  
                        Console.WriteLine("msg send failed" + e.Message);
                    }
                }
                // XMPP
                if (contact.contactObject is XmppContact.ContactObject)
                {
                    // The connection state is read, and the stanzas are sent, on the main window's
                    // thread.
                    OpenForms.mainForm.Invoke((MethodInvoker)delegate
                    {
                        // Without a started session the message is not queued; the user only sees
                        // the failure line.
                        if (((XmppContact.ContactObject)contact.contactObject).xmppClient == null || ((XmppContact.ContactObject)contact.contactObject).xmppClient.XmppConnectionState != XmppConnectionState.SessionStarted)
                            ISIMFunctions.AddChatMessage(contact, LangManager.Translate("messageSendFailed"), DateTime.Now, Global.ISIM);
                        else
                        foreach (string splitMessage in TextEdit.SplitString(message, 900))
                            ((XmppContact.ContactObject)contact.contactObject).xmppClient.Send(new agsXMPP.protocol.client.Message(new Jid(contact.id), agsXMPP.protocol.client.MessageType.chat, splitMessage));
                    });
                }

                // Icq
                if (contact.contactObject is IcqContact.ContactObject)
                {
                    // message itself is replaced, so for ICQ contacts the echo at the end shows
                    // the text without diacritics, as it was sent.
                    message = TextEdit.RemoveDiacritics(message);
                    ((IcqContact.ContactObject)contact.contactObject).session.Messaging.Send(new IcqSharp.Base.Message(new Contact(contact.id), MessageType.UserMessage, message));
                }

                // Callers that add the text themselves, such as the automatic reply, pass false.
                if (addToChatForm)
                    AddChatMessage(contact, message, DateTime.Now, Global.myNick);
            }

            /// <summary>
            /// Queued on the UI thread; an id already in the list is ignored. The group is
            /// Favourites when the id is in favouriteList, otherwise Offline or Online by the
            /// contact's availability, and the list is re-sorted after every add.
            /// </summary>
            public static void AddContact(ISIMContact contact)
            {
                OpenForms.mainForm.BeginInvoke((MethodInvoker)delegate
                {
                    if (!OpenForms.mainForm.contactListView.Items.ContainsKey(contact.id))
                    {
                        ContactListViewItem item = new ContactListViewItem(contact);
                        item.Text = Converter.GetRenamedContactName(contact);

                        OpenForms.mainForm.contactListView.Items.Add(item);
                        if (userSpecialList["favouriteList"].Contains(contact.id))
                            OpenForms.mainForm.contactListView.Items[contact.id].Group = OpenForms.mainForm.contactListView.Groups["favouriteListViewGroup"];
                        else if (contact.availability == Global.Availability.Offline)
                            OpenForms.mainForm.contactListView.Items[contact.id].Group = OpenForms.mainForm.contactListView.Groups["offlineListViewGroup"];
                        else
                            OpenForms.mainForm.contactListView.Items[contact.id].Group = OpenForms.mainForm.contactListView.Groups["onlineListViewGroup"];

                        OpenForms.mainForm.contactListView.Sort();
                    }
                });
            }

            /// <summary>
            /// Updates a listed contact's status on the UI thread; unknown ids are ignored.
            /// Favourites keep their group, others move between Online and Offline, and an open
            /// chat window repaints its headers so the status icon changes.
            /// </summary>
            public static void EditContactAvailability(string id, Availability availability)
            {
                OpenForms.mainForm.BeginInvoke((MethodInvoker)delegate
                {
                    if (OpenForms.mainForm.contactListView.Items.ContainsKey(id))
                    {
                        ISIMContact contact = ((ContactListViewItem)OpenForms.mainForm.contactListView.Items[id]).contact;

                        // inform if contact is back online
                        if (userSpecialList["remindWhenAvailable"].Contains(id) && contact.availability == Global.Availability.Offline && availability != Global.Availability.Offline)
                        {
                            // The reminder fires once, only on a change from Offline to anything
                            // else, and the id is removed before the notice is shown. The check
                            // must run before availability is overwritten below.
                            userSpecialList["remindWhenAvailable"].Remove(id);
                            AddChatMessage(contact, LangManager.Translate("contactIsAvailable"), DateTime.Now, Global.ISIM);
                        }

                        contact.availability = availability;
                        if (!userSpecialList["favouriteList"].Contains(contact.id))
                        {
                            if (availability == Global.Availability.Offline)
                                OpenForms.mainForm.contactListView.Items[id].Group = OpenForms.mainForm.contactListView.Groups["offlineListViewGroup"];
                            else
                                OpenForms.mainForm.contactListView.Items[id].Group = OpenForms.mainForm.contactListView.Groups["onlineListViewGroup"];
                        }
                        OpenForms.mainForm.contactListView.Sort();

                        if (OpenForms.chatForm != null)
                        {
                            OpenForms.chatForm.chatTabs.BeginInvoke((MethodInvoker)delegate
                            {
                                if (OpenForms.chatForm.chatTabs.TabPages.ContainsKey(contact.id))
                                    OpenForms.chatForm.chatTabs.Refresh();
                            });
                        }
                    }
                });
            }

            /// <summary>
            /// Runs synchronously on the UI thread. A Cyvotra dialog is removed from the account's
            /// contacts, a Cyvotra conference is left instead, and then the tile is removed by id;
            /// RemoveByKey does nothing when no tile has that id.
            /// </summary>
            public static void RemoveContact(ISIMContact contact)
            {
                OpenForms.mainForm.Invoke((MethodInvoker)delegate
                {
                    if (contact.contactObject is CyvotraContact.ContactObject)
                    {
                        CyvotraContact.ContactObject co = (CyvotraContact.ContactObject)contact.contactObject;

                        if (co.conversation.P_TYPE == ValriTec.SktConversation.TYPE.DIALOG)
                            OpenForms.mainForm.cyvotra.RemoveContact(co.contact);
                        else
                            OpenForms.mainForm.cyvotra.LeaveConference(co.conversation);
                    }

                    OpenForms.mainForm.contactListView.Items.RemoveByKey(contact.id);
                });
            }

            /// <summary>
            /// Toggles the block: an id not in bannedList is blocked, with message stored as its
            /// reason, and a listed id is unblocked. Cyvotra contacts are also passed to
            /// cyvotra.BlockContact with the new state, and the tile is redrawn to show the new
            /// icon.
            /// </summary>
            public static void BlockContact(ISIMContact contact, string message = "")
            {
                OpenForms.mainForm.Invoke((MethodInvoker)delegate
                {
                    bool block = !Global.settingsDictionary["bannedList"].ContainsKey(contact.id);

                    if (contact.contactObject is CyvotraContact.ContactObject)
                        OpenForms.mainForm.cyvotra.BlockContact(((CyvotraContact.ContactObject)contact.contactObject).contact, (block == true));

                    if (block)
                        Global.settingsDictionary["bannedList"].Add(contact.id, message);
                    else
                        Global.settingsDictionary["bannedList"].Remove(contact.id);

                    int index = OpenForms.mainForm.contactListView.Items.IndexOfKey(contact.id);
                    OpenForms.mainForm.contactListView.RedrawItems(index, index, false);
                });
            }

            /// <summary>
            /// Toggles membership in the Favourites group on the UI thread and keeps favouriteList
            /// in step with the group. Leaving Favourites puts the tile back in Offline or Online
            /// by availability, as AddContact does.
            /// </summary>
            public static void FavouriteContact(ISIMContact contact)
            {
                OpenForms.mainForm.contactListView.BeginInvoke((MethodInvoker)delegate
                {
                    ContactListViewItem item = (ContactListViewItem)OpenForms.mainForm.contactListView.Items[contact.id];
                    ListView lv = OpenForms.mainForm.contactListView;

                    if (item.Group != lv.Groups["favouriteListViewGroup"])
                    {
                        item.Group = lv.Groups["favouriteListViewGroup"];
                        if (!userSpecialList["favouriteList"].Contains(contact.id))
                            userSpecialList["favouriteList"].Add(contact.id);

                    }
                    else
                    {
                        if (contact.availability == Global.Availability.Offline)
                            item.Group = lv.Groups["offlineListViewGroup"];
                        else
                            item.Group = lv.Groups["onlineListViewGroup"];

                        if (userSpecialList["favouriteList"].Contains(contact.id))
                            userSpecialList["favouriteList"].Remove(contact.id);
                    }

                    lv.Sort();
                });
            }

            /// <summary>
            /// Returns a new bitmap: the original is left as it was, and the caller owns the
            /// result. Each output channel gets 0.3 R + 0.59 G + 0.11 B and alpha is kept, so pure
            /// red (255, 0, 0) becomes a gray of about 77 in every channel.
            /// </summary>
            public static Bitmap MakeImageGrayscale(Bitmap original)
            {
                // make an empty bitmap the same size as original
                Bitmap newBitmap = new Bitmap(original.Width, original.Height);
                // get a graphics object from the new image
                Graphics g = Graphics.FromImage(newBitmap);
                // create the grayscale ColorMatrix
                System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
                   new float[][]{
                      new float[] {.3f, .3f, .3f, 0, 0},
                      new float[] {.59f, .59f, .59f, 0, 0},
                      new float[] {.11f, .11f, .11f, 0, 0},
                      new float[] {0, 0, 0, 1, 0},
                      new float[] {0, 0, 0, 0, 1}
                   });
                //create some image attributes
                System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
                //set the color matrix attribute
                attributes.SetColorMatrix(colorMatrix);
                //draw the original image on the new image using the grayscale color matrix
                g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height), 0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

                g.Dispose();

                return newBitmap; // return the modified image
            }

            /// <summary>
            /// Asks the server for the contact's vCard. The reply comes back later to VcardResult
            /// through IqGrabber, which matches it by the request id set from the JID.
            /// </summary>
            public static void GetXmppContactAvatar(XmppClientConnection connection, Jid identity)
            {
               agsXMPP.protocol.iq.vcard.VcardIq vCardIq = new agsXMPP.protocol.iq.vcard.VcardIq();
               vCardIq.Type = agsXMPP.protocol.client.IqType.get;
               vCardIq.Id = identity;
               vCardIq.To = identity;
               vCardIq.Vcard.JabberId = identity;
               connection.IqGrabber.SendIq(vCardIq, new IqCB(VcardResult), null);
           }

            /// <summary>
            /// Handles only successful replies that carry a photo. The photo is cached as the
            /// avatar. Then, on the UI thread, a fullname is stored as the user's rename only if no
            /// rename exists yet, so a later vCard never overrides it, and contact.name takes the
            /// fullname.
            /// </summary>
            static void VcardResult(object sender, agsXMPP.protocol.client.IQ iq, object data)
            {
                if (iq.Type == agsXMPP.protocol.client.IqType.result)
                {
                    agsXMPP.protocol.iq.vcard.Vcard vcard = iq.Vcard;
                    // Bare JID without resource; used both to find the tile and to name the avatar
                    // file.
                    string from = iq.From.Bare;

                    if (vcard != null)
                    {
                        agsXMPP.protocol.iq.vcard.Photo photo = vcard.Photo;
                        if (photo != null)
                        {
                            ISIMFunctions.SaveAvatar(photo.Image, from);
                            OpenForms.mainForm.Invoke((MethodInvoker)delegate
                            {
                                if (OpenForms.mainForm.contactListView.Items.ContainsKey(from))
                                {
                                    ISIMContact contact = ((ContactListViewItem)OpenForms.mainForm.contactListView.Items[from]).contact;

                                    if (!settingsDictionary["contactNames"].ContainsKey(from) && vcard.Fullname != null && vcard.Fullname.Replace(" ", "").Length > 0)
                                        RenameContact(contact, vcard.Fullname);

                                    if (vcard.Fullname != null)
                                        contact.name = vcard.Fullname;
                                }

                                OpenForms.mainForm.Refresh();
                            });
                        }
                    }
                }
            }

            /// <summary>
            /// The cache folder is created even when avatar is null. Each avatar is stored as a
            /// 50x50 PNG named after the sanitised id; GetThumbnailImage stretches the picture to
            /// that size without keeping its aspect ratio.
            /// </summary>
            public static void SaveAvatar(Image avatar, string chatId)
            {
                if (!Directory.Exists(Global.appDataFolder + "cache"))
                    Directory.CreateDirectory(Global.appDataFolder + "cache");

                if (avatar == null)
                    return;

                string safeChatId = TextEdit.RemoveInvalidCharactersFromFileName(chatId);
                string avatarFilePath = Global.appDataFolder + "cache" + Path.DirectorySeparatorChar + safeChatId + "_avatar.png";

                try
                {
                    using (Image thumbnail = avatar.GetThumbnailImage(50, 50, null, IntPtr.Zero))
                        thumbnail.Save(avatarFilePath, System.Drawing.Imaging.ImageFormat.Png);
                }
                catch(System.Runtime.InteropServices.ExternalException)
                {
                    // GDI+ throws ExternalException when the file can't be written, for example
                    // while a Bitmap that GetContactAvatar loaded from it is still alive. The old
                    // avatar then stays.
                    Console.WriteLine("cannot save avatar, file in use");
                }
            }

            public static void SaveConversation(string chatId, string message)
            {
                List<string> conversation = new List<string> { message };
                SaveConversation(chatId, conversation);
            }

            /// <summary>
            /// Appends each entry plus a line break to conversations/&lt;sanitised id&gt;.txt in
            /// UTF-8; an empty list returns before the folder is even created. The entries keep
            /// their [color:N] markup, which ConversationRTB turns into colours when
            /// LoadConversation feeds them back.
            /// </summary>
            public static void SaveConversation(string chatId, List<string> conversation)
            {
                if (conversation.Count == 0)
                    return;

                if (!Directory.Exists(Global.appDataFolder + "conversations"))
                    Directory.CreateDirectory(Global.appDataFolder + "conversations");

                chatId = TextEdit.RemoveInvalidCharactersFromFileName(chatId);

                using (StreamWriter file = new StreamWriter(Global.appDataFolder + "conversations" + Path.DirectorySeparatorChar + chatId + ".txt", true, Encoding.UTF8))
                {                  
                    foreach (string message in conversation)
                        file.Write(message + Environment.NewLine);
                }
            }

            /// <summary>
            /// Returns the tail of the log, found by reading backwards from the end one byte at a
            /// time until rowsCount line breaks are seen. Because SaveConversation ends the file
            /// with a line break, that last break counts as one: with a log of "a\nb\nc\n" and
            /// rowsCount 2, the scan stops at the break before c and returns "\nc\n". Rows are
            /// physical lines, and one logged message spans several. A missing file gives an empty
            /// string.
            /// </summary>
            public static string LoadConversation(string chatId, int rowsCount = 10)
            {
                chatId = TextEdit.RemoveInvalidCharactersFromFileName(chatId);
                string conversation = "";

                try
                {
                    using (StreamReader sr = new StreamReader(Global.appDataFolder + "conversations" + Path.DirectorySeparatorChar + chatId + ".txt", Encoding.UTF8))
                    {
                        sr.BaseStream.Seek(0, SeekOrigin.End);

                        int linesFound = 0;
                        long offsetFromEnd = -1;

                        while (linesFound < rowsCount)
                        {
							// Seeking before the first byte throws, which ends the scan when the
							// file has fewer line breaks than asked for.
							try { sr.BaseStream.Seek(offsetFromEnd, SeekOrigin.End); }
                            catch { break; }

                            // A line-break byte never occurs inside a multi-byte UTF-8 sequence,
                            // so reading single bytes as characters still counts lines exactly.
                            int ch = sr.Read();
							// The reader fills a whole buffer on each Read; discarding it makes
							// the next Seek on the base stream take effect.
							sr.DiscardBufferedData();

                            if (ch == Convert.ToInt32('\n'))
                                linesFound++;
                            offsetFromEnd--;
                        }

                        sr.BaseStream.Seek(offsetFromEnd + 1, SeekOrigin.End); // from the last newline counted, or from the file's start
                        conversation = sr.ReadToEnd();
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("load conv ex" + e.Message);
                    // ignore exception here..

                }

                return conversation;
            }

            /// <summary>
            /// Sets or clears a listed contact's typing flag on the UI thread, and repaints its
            /// tile and tabs only when the flag actually changes. Each change starts a worker that
            /// calls back with stop after 10 seconds. A start at 0 s and another at 5 s give one
            /// timer and a clear at 10 s; the clear itself schedules one more stop, which finds the
            /// flag already false and does nothing.
            /// </summary>
            public static void ContactIsComposing(string id, bool stop = false)
            {
                OpenForms.mainForm.contactListView.Invoke((MethodInvoker)delegate
                {
                    if (OpenForms.mainForm.contactListView.Items.ContainsKey(id))
                    {
                        ISIMContact contact = ((ContactListViewItem)OpenForms.mainForm.contactListView.Items[id]).contact;

                        if (contact.isComposingMessage != !stop)
                        {
                            contact.isComposingMessage = !stop;

                            int index = OpenForms.mainForm.contactListView.Items.IndexOfKey(contact.id);
                            OpenForms.mainForm.contactListView.RedrawItems(index, index, false);

                            if (OpenForms.chatForm != null)
                            {
                                OpenForms.chatForm.Invoke((MethodInvoker)delegate
                                {
                                    if (OpenForms.chatForm.chatTabs.TabPages.ContainsKey(id))
                                        OpenForms.chatForm.chatTabs.Refresh();
                                });
                            }

                            // DoWork sleeps on a pool thread, not the UI thread, and its call
                            // comes back through Invoke.
                            BackgroundWorker bw = new BackgroundWorker();
                            bw.DoWork += delegate
                            {
                                Thread.Sleep(TimeSpan.FromSeconds(10));
                                ISIMFunctions.ContactIsComposing(id, true);
                            };
                            bw.RunWorkerAsync();
                        }
                    }
                });
            }

            /// <summary>
            /// Tells the contact that the user is typing, in each protocol's own way: Cyvotra on a
            /// new thread started from the UI thread, XMPP with an empty-bodied chat message
            /// carrying a chat-state element, and ICQ with its typing notification.
            /// </summary>
            public static void SendComposingNotification(ISIMContact contact)
            {
                if (contact.contactObject is CyvotraContact.ContactObject)
                    OpenForms.mainForm.Invoke((MethodInvoker)delegate
                    {
                        new System.Threading.Thread(delegate()
                        {
                            OpenForms.mainForm.cyvotra.ImTypingMessage(((CyvotraContact.ContactObject)contact.contactObject).conversation);
                        }).Start();
                    });

                if (contact.contactObject is XmppContact.ContactObject)
                {
                    agsXMPP.protocol.client.Message msgComposing = new agsXMPP.protocol.client.Message(new Jid(contact.id), agsXMPP.protocol.client.MessageType.chat, "");
                    msgComposing.AddTag("composing xmlns='http://jabber.org/protocol/chatstates'");
                    ((XmppContact.ContactObject)contact.contactObject).xmppClient.Send(msgComposing);
                }

                if (contact.contactObject is IcqContact.ContactObject)
                    ((IcqContact.ContactObject)contact.contactObject).session.Messaging.SendTypingNotification(new Contact(contact.id), TypingNotification.Composing);
            }

            /// <summary>
            /// Maps the code 0 to 3 to Online, Away, DND and Invisible for each connected protocol
            /// and updates the local flags. Any other code keeps the initial values: Cyvotra gets
            /// ONLINE, the XMPP clients get a Presence with nothing set here, ICQ gets Offline, and
            /// the flags stay as they were. The sends run synchronously on the UI thread, and a
            /// protocol object that is null is skipped.
            /// </summary>
            public static void ChangeMyAvailability(int availability)
            {
                ValriTec.SktContact.AVAILABILITY cyvotraAvailability = ValriTec.SktContact.AVAILABILITY.ONLINE;
                agsXMPP.protocol.client.Presence xmppAvailability = new agsXMPP.protocol.client.Presence();
                Status icqAvailability = Status.Offline;
                switch (availability)
                {
                    case 0:
                        cyvotraAvailability = ValriTec.SktContact.AVAILABILITY.ONLINE;
                        xmppAvailability.Show = agsXMPP.protocol.client.ShowType.chat;
                        xmppAvailability.Status = "Online";
                        xmppAvailability.Type = agsXMPP.protocol.client.PresenceType.available;
                        icqAvailability = Status.Online;

                        Global.dnd = Global.awayAuto = Global.away = false;
                        break;
                    case 1:
                        cyvotraAvailability = ValriTec.SktContact.AVAILABILITY.AWAY;
                        xmppAvailability.Show = agsXMPP.protocol.client.ShowType.away;
                        xmppAvailability.Status = "Away";
                        xmppAvailability.Type = agsXMPP.protocol.client.PresenceType.available;
                        icqAvailability = Status.Away;

                        // awayAuto is left as the caller set it; the Online, DND and Invisible
                        // cases clear it.
                        Global.away = true;
                        Global.dnd = false;
                        break;
                    case 2:
                        cyvotraAvailability = ValriTec.SktContact.AVAILABILITY.DO_NOT_DISTURB;
                        xmppAvailability.Show = agsXMPP.protocol.client.ShowType.dnd;
                        xmppAvailability.Status = "DND";
                        xmppAvailability.Type = agsXMPP.protocol.client.PresenceType.available;
                        icqAvailability = Status.DND;

                        Global.away = Global.awayAuto = false;
                        Global.dnd = true;
                        break;
                    case 3:
                        cyvotraAvailability = ValriTec.SktContact.AVAILABILITY.INVISIBLE;
                        xmppAvailability.Show = agsXMPP.protocol.client.ShowType.NONE;
                        xmppAvailability.Status = "Invisible";
                        xmppAvailability.Type = agsXMPP.protocol.client.PresenceType.invisible;
                        icqAvailability = Status.Invisible;

                        Global.dnd = Global.awayAuto = Global.away = false;
                        break;
                }

                OpenForms.mainForm.Invoke((MethodInvoker)delegate
                {
                    if (OpenForms.mainForm.cyvotra != null)
                        OpenForms.mainForm.cyvotra.changeMyAvailability(cyvotraAvailability);

                    // fb and gt are both XMPP connections and receive the same presence.
                    if (OpenForms.mainForm.fb != null)
                        OpenForms.mainForm.fb.xmppClient.Send(xmppAvailability);

                    if (OpenForms.mainForm.gt != null)
                        OpenForms.mainForm.gt.xmppClient.Send(xmppAvailability);

                    if (OpenForms.mainForm.icq != null)
                        OpenForms.mainForm.icq.session.Status = icqAvailability;
                });
            }

            /// <summary>
            /// Rewrites login.dat from scratch. An account is written only when both its name and
            /// its password are non-empty, as two separately encrypted key:=value lines. Each
            /// encrypted line is Base64 and holds no line break, so ReadLine in LoadLogin gets them
            /// back one by one.
            /// </summary>
            public static void SaveLogin()
            {
                using (StreamWriter file = new StreamWriter(Global.appDataFolder + "login.dat", false, Encoding.UTF8))
                {
                    if (Login.Cyvotra.username.Length > 0 && Login.Cyvotra.password.Length > 0)
                    {
                        file.WriteLine(Crypto.QuickEncrypt("cyvotraUsername:=" + Login.Cyvotra.username));
                        file.WriteLine(Crypto.QuickEncrypt("cyvotraPassword:=" + Login.Cyvotra.password));
                    }
                    if (Login.Facebook.userJid.Length > 0 && Login.Facebook.password.Length > 0)
                    {
                        file.WriteLine(Crypto.QuickEncrypt("facebookUsername:=" + Login.Facebook.userJid));
                        file.WriteLine(Crypto.QuickEncrypt("facebookPassword:=" + Login.Facebook.password));
                    }
                    if (Login.GoogleTalk.userJid.Length > 0 && Login.GoogleTalk.password.Length > 0)
                    {
                        file.WriteLine(Crypto.QuickEncrypt("googleUsername:=" + Login.GoogleTalk.userJid));
                        file.WriteLine(Crypto.QuickEncrypt("googlePassword:=" + Login.GoogleTalk.password));
                    }
                    if(Login.Icq.uin.Length > 0 && Login.Icq.password.Length > 0)
                    {
                        file.WriteLine(Crypto.QuickEncrypt("icqUsername:=" + Login.Icq.uin));
                        file.WriteLine(Crypto.QuickEncrypt("icqPassword:=" + Login.Icq.password));
                    }
                }
            }

            /// <summary>
            /// Decrypts each line and assigns the value to the field named before ':='; unknown
            /// keys are ignored. Any exception, such as a missing file or a line that doesn't
            /// decrypt, ends the reading, and fields set by earlier lines keep their values.
            /// </summary>
            public static void LoadLogin()
            {
                try
                {
                    using (StreamReader sr = new StreamReader(Global.appDataFolder + "login.dat", Encoding.UTF8))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            line = Crypto.QuickDecrypt(line);

                            string[] split = line.Split(new string[] { ":=" }, StringSplitOptions.None);
                            if (split[0] == "cyvotraUsername")
                                Login.Cyvotra.username = split[1];
                            if (split[0] == "cyvotraPassword")
                                Login.Cyvotra.password = split[1];

                            if (split[0] == "facebookUsername")
                                Login.Facebook.userJid = split[1];
                            if (split[0] == "facebookPassword")
                                Login.Facebook.password = split[1];

                            if (split[0] == "googleUsername")
                                Login.GoogleTalk.userJid = split[1];
                            if (split[0] == "googlePassword")
                                Login.GoogleTalk.password = split[1];

                            if (split[0] == "icqUsername")
                                Login.Icq.uin = split[1];
                            if (split[0] == "icqPassword")
                                Login.Icq.password = split[1];
                        }
                    }
                }
                catch(Exception e)
                {
                    Console.WriteLine("cannot load login" + e.Message);
                    // ignore exceptions
                }
            }

            /// <summary>
            /// A failed delete is only logged, so login.dat may remain on disk.
            /// </summary>
            public static void DeleteLogin()
            {
                // delete login
                if (File.Exists(Global.appDataFolder + "login.dat"))
                {
                    try
                    {
                        File.Delete(Global.appDataFolder + "login.dat");
                    }
                    catch
                    {
                        Console.WriteLine("cannot del. login");
                    }
                }
            }

            /// <summary>
            /// Reads &lt;name&gt;.ini from the data folder as key:=value lines. A value that itself
            /// contains ':=' is joined back, so "a:=b:=c" gives key a with value b:=c. A missing
            /// file returns an empty dictionary. A line without ':=', or a repeated key, throws;
            /// the exception is caught and the entries read before it are kept.
            /// </summary>
            public static Dictionary<string, string> LoadISIMsettingsFile(string filePath)
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                try
                {
                    using (StreamReader sr = new StreamReader(Global.appDataFolder + filePath + ".ini", Encoding.UTF8))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            string[] split = line.Split(new string[] { ":=" }, StringSplitOptions.None);

                            if (split.Length > 2)   // slouceni hodnoty do jedne
                            {
                                for (int i = 2; i < split.Length; i++)
                                    split[1] = split[1] + ":=" + split[i];
                            }

                            dictionary.Add(split[0], split[1]);
                        }
                    }
                }
                catch (Exception)
                {
                    Console.WriteLine("load settings ex - probably file not exists");
                }

                return dictionary;
            }

            /// <summary>
            /// Overwrites the file with one key:=value line per entry. LoadISIMsettingsFile reads
            /// it back as long as no key contains ':=' and no part contains a line break.
            /// </summary>
            public static void SaveISIMsettingsFile(string filePath, Dictionary<string, string> dictionary)
            {
                using (StreamWriter file = new StreamWriter(Global.appDataFolder + filePath + ".ini", false, Encoding.UTF8))
                {
                    foreach (KeyValuePair<string, string> item in dictionary)
                        file.WriteLine(item.Key + ":=" + item.Value);
                }
            }

            /// <summary>
            /// Each line of &lt;name&gt;.ini becomes one entry, empty lines included; a missing
            /// file gives an empty list.
            /// </summary>
            public static List<string> LoadISIMsettingsListFile(string filePath)
            {
                List<string> list = new List<string>();
                try
                {
                    using (StreamReader sr = new StreamReader(Global.appDataFolder + filePath + ".ini", Encoding.UTF8))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                            list.Add(line);
                    }
                }
                catch (Exception)
                {
                    Console.WriteLine("load settings ex - file not exists");
                }

                return list;
            }

            /// <summary>
            /// Overload for lists: writes one entry per line and overwrites the file.
            /// </summary>
            public static void SaveISIMsettingsFile(string filePath, List<string> list)
            {
                using (StreamWriter file = new StreamWriter(Global.appDataFolder + filePath + ".ini", false, Encoding.UTF8))
                {
                    foreach(string item in list)
                        file.WriteLine(item);
                }
            }

            /// <summary>
            /// Each log that can't be deleted is skipped and logged, and the rest are still
            /// removed.
            /// </summary>
            public static void DeleteConversations()
            {
                if (Directory.Exists(Global.appDataFolder + "conversations"))
                foreach(string file in Directory.GetFiles(Global.appDataFolder + "conversations"))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                        Console.WriteLine("cannot delete file" + file);
                    }
                }
            }

            /// <summary>
            /// Stores newName as the user's name for the contact, or contact.name when newName is
            /// blank, so an entry exists either way. The tile text and sort order change on the
            /// list's thread. An open tab gets the name shortened by TextEdit.ShortenText with 20,
            /// and the window title takes the full name when that tab is selected.
            /// </summary>
            public static void RenameContact(ISIMContact contact, string newName)
            {
                if (newName.Replace(" ", "").Length == 0) // test if it isn't empty..
                    newName = contact.name;

                if (Global.settingsDictionary["contactNames"].ContainsKey(contact.id))
                    Global.settingsDictionary["contactNames"][contact.id] = newName;
                else
                    Global.settingsDictionary["contactNames"].Add(contact.id, newName);

                OpenForms.mainForm.contactListView.Invoke((MethodInvoker)delegate
                {
                    OpenForms.mainForm.contactListView.Items[contact.id].Text = newName;
                    OpenForms.mainForm.contactListView.Sort();
                });

                if (OpenForms.chatForm != null)
                {
                    OpenForms.chatForm.chatTabs.Invoke((MethodInvoker)delegate
                    {
                        if (OpenForms.chatForm.chatTabs.TabPages.ContainsKey(contact.id))
                        {
                            OpenForms.chatForm.chatTabs.TabPages[contact.id].Text = TextEdit.ShortenText(newName, 20);
                            OpenForms.chatForm.chatTabs.Refresh();

                            if (OpenForms.chatForm.chatTabs.SelectedTab.Name == contact.id)
                                OpenForms.chatForm.Text = newName;
                        }
                    });
                }
            }

            /// <summary>
            /// Only Cyvotra contacts can receive files; for others the call does nothing. Invoke
            /// rethrows an exception raised inside the delegate on the calling thread, so a failing
            /// SendFiles skips the sendingFiles line and shows filesSendFailed instead.
            /// </summary>
            public static void SendFiles(ISIMContact contact, List<string> paths)
            {
                if(contact.contactObject is CyvotraContact.ContactObject)
                {
                    try
                    {
                        OpenForms.mainForm.Invoke((MethodInvoker)delegate
                        {
                            OpenForms.mainForm.cyvotra.SendFiles(((CyvotraContact.ContactObject)contact.contactObject).conversation, paths);
                            AddChatMessage(contact, LangManager.Translate("sendingFiles") + ":\n" + String.Join(Environment.NewLine, paths.ToArray()), DateTime.Now, Global.ISIM);
                        });
                    }
                    catch (Exception e)
                    {
                        AddChatMessage(contact, LangManager.Translate("filesSendFailed"), DateTime.Now, Global.ISIM);
                        Console.WriteLine("Error sending file: " + e.Message);
                    }
                }
            }

            /// <summary>
            /// The values index soundsFileNames, so both must keep the same order.
            /// </summary>
            public enum Sounds
            {
                incommingMessage = 0,
                incommingCall = 1
            }

            private static string[] soundsFileNames = new string[2] { "incoming_message.wav", "incomming_call.wav" };
            /// <summary>
            /// Set only by a looping play. While it is true, each PlaySound returns at once until
            /// StopSound clears it; a one-shot play leaves it false, so a later sound replaces it
            /// on the shared player.
            /// </summary>
            private static bool isPlaying = false;
            private static System.Media.SoundPlayer sp = new System.Media.SoundPlayer();
            /// <summary>
            /// Plays a file from the sounds folder next to the executable. Nothing plays when
            /// muteSounds is true, while dnd is on, or while a looping sound is running; an
            /// exception while starting playback is only logged.
            /// </summary>
            public static void PlaySound(Sounds sound, bool loop = false)
            {
                if ((settingsDictionary["ISIMsettings"].ContainsKey("muteSounds") && bool.Parse(settingsDictionary["ISIMsettings"]["muteSounds"]) == true) || dnd || isPlaying)
                    return;

                try
                {
                    sp.SoundLocation = Global.appRunPath + "sounds" + Path.DirectorySeparatorChar + soundsFileNames[(int)sound];
                    if (loop)
                    {
                        isPlaying = true;
                        sp.PlayLooping();
                    }
                    else
                        sp.Play();

                    Console.WriteLine("playing sound");
                }
                catch
                {
                    Console.WriteLine("cannot play sound");
                }
            }

            /// <summary>
            /// Stops whatever the shared player is playing, and lets PlaySound work again after a
            /// loop.
            /// </summary>
            public static void StopSound()
            {
                sp.Stop();
                isPlaying = false;
            }

            /// <summary>
            /// Marks the contact ringingContact first, which ChatTab paints blue, redraws its tile
            /// when it is listed, then starts the Cyvotra call, all on the UI thread. Non-Cyvotra
            /// contacts are ignored.
            /// </summary>
            public static void MakeCall(ISIMContact contact)
            {
                if (contact.contactObject is CyvotraContact.ContactObject)
                {
                    OpenForms.mainForm.Invoke((MethodInvoker)delegate
                    {
                        contact.callStatus = CallStatus.ringingContact;

                        int index = OpenForms.mainForm.contactListView.Items.IndexOfKey(contact.id);
                        if (index != -1)
                            OpenForms.mainForm.contactListView.RedrawItems(index, index, false);
                        OpenForms.mainForm.cyvotra.MakeCall(((CyvotraContact.ContactObject)contact.contactObject).conversation);
                    });
                }
            }

            /// <summary>
            /// Only Cyvotra conversations can be answered; other contacts are ignored.
            /// </summary>
            public static void AnswerCall(ISIMContact contact)
            {
                if (contact.contactObject is CyvotraContact.ContactObject)
                {
                    OpenForms.mainForm.Invoke((MethodInvoker)delegate
                    {
                        OpenForms.mainForm.cyvotra.AnswerCall(((CyvotraContact.ContactObject)contact.contactObject).conversation);
                    });
                }
            }

            /// <summary>
            /// Asks Cyvotra to add contact's conversation to selectedContact's conversation; only
            /// the type of contact is tested.
            /// </summary>
            public static void AddToConference(ISIMContact selectedContact, ISIMContact contact)
            {
                if (contact.contactObject is CyvotraContact.ContactObject)
                {
                    OpenForms.mainForm.Invoke((MethodInvoker)delegate
                    {
                        OpenForms.mainForm.cyvotra.AddToConference(((CyvotraContact.ContactObject)selectedContact.contactObject).conversation, ((CyvotraContact.ContactObject)contact.contactObject).conversation);
                    });
                }
            }

            /// <summary>
            /// callStatus returns to none after the call is ended, so the blue highlight goes with
            /// the next repaint.
            /// </summary>
            public static void EndCall(ISIMContact contact)
            {
                if (contact.contactObject is CyvotraContact.ContactObject)
                {
                    OpenForms.mainForm.Invoke((MethodInvoker)delegate
                    {
                        OpenForms.mainForm.cyvotra.EndCall(((CyvotraContact.ContactObject)contact.contactObject).conversation);
                        contact.callStatus = CallStatus.none;
                    });
                }
            }

            /// <summary>
            /// Keeps one dialog per id. If one is registered, it is only brought to the front on
            /// its own thread; otherwise a new one is built on the main window's thread.
            /// </summary>
            public static void ShowMessage(string id, string title, string message, MessageBoxIcon icon)
            {
                if (OpenForms.messageDialogList.ContainsKey(id))
                {
                    OpenForms.messageDialogList[id].Invoke((MethodInvoker)delegate
                    {
                        OpenForms.messageDialogList[id].Activate();
                    });
                    return;
                }

                OpenForms.mainForm.Invoke((MethodInvoker)delegate
                {
                    MessageDialog messageDialog = new MessageDialog(id);
                    messageDialog.Show(message, title, icon);
                });
            }

            /// <summary>
            /// Does nothing when no dialog is registered under id; the close runs on the dialog's
            /// thread.
            /// </summary>
            public static void CloseMessage(string id)
            {
                if (OpenForms.messageDialogList.ContainsKey(id))
                {
                    OpenForms.messageDialogList[id].Invoke((MethodInvoker)delegate
                    {
                        OpenForms.messageDialogList[id].Close();
                    });
                }
            }

            public static void Migrate() { }
        }

        /// <summary>
        /// The icons are loaded once, when Converter is first used, from the graphics folder beside
        /// the executable. The same Bitmap instances are handed to each caller, so callers must not
        /// dispose them.
        /// </summary>
        public static class Converter
        {

            private static Bitmap onlineIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "onlineIcon.png");
            private static Bitmap awayIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "awayIcon.png");
            private static Bitmap dndIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "dndIcon.png");
            private static Bitmap invisibleIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "invisibleIcon.png");
            private static Bitmap blockedIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "blockedIcon.png");
            private static Bitmap offlineIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "offlineIcon.png");
            private static Bitmap conferenceIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "conferenceIcon.png");
            private static Bitmap cyvotraIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "cyvotraIcon.png");
            private static Bitmap fbIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "facebookIcon.png");
            private static Bitmap gtIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "googleIcon.png");
            private static Bitmap icqIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "icqIcon.png");
            private static Bitmap xmppIcon = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "xmppIcon.png");

            public static string GetRenamedContactName(ISIMContact contact)
            {
                return GetRenamedContactName(contact.id, contact.name);
            }

            /// <summary>
            /// A name the user set in contactNames takes precedence over the name the protocol
            /// gives.
            /// </summary>
            public static string GetRenamedContactName(string contactId, string contactName)
            {
                if (Global.settingsDictionary["contactNames"].ContainsKey(contactId))
                    return Global.settingsDictionary["contactNames"][contactId];
                return contactName;
            }

            /// <summary>
            /// Turns a protocol status into Availability: a Cyvotra SktContact, a boxed agsXMPP
            /// PresenceType or a boxed IcqSharp Status. Unlisted Cyvotra values give Invisible,
            /// unlisted XMPP or ICQ values fall through to Offline, and any other object also gives
            /// Offline; for example, PresenceType.subscribe gives DND.
            /// </summary>
            public static Availability GetContactAvailability(object availabilityObject)
            {
                if (availabilityObject is ValriTec.SktContact)
                {
                    ValriTec.SktContact.AVAILABILITY availability = ((ValriTec.SktContact)availabilityObject).P_AVAILABILITY;
                    switch (availability)
                    {
                        // Offline
                        case ValriTec.SktContact.AVAILABILITY.OFFLINE:
                        case ValriTec.SktContact.AVAILABILITY.OFFLINE_BUT_VM_ABLE:
                        case ValriTec.SktContact.AVAILABILITY.OFFLINE_BUT_CF_ABLE:
                            return Global.Availability.Offline;

                        // Online
                        case ValriTec.SktContact.AVAILABILITY.ONLINE:
                        case ValriTec.SktContact.AVAILABILITY.CYVOTRA_ME:
                        case ValriTec.SktContact.AVAILABILITY.ONLINE_FROM_MOBILE:
                        case ValriTec.SktContact.AVAILABILITY.CYVOTRA_ME_FROM_MOBILE:
                            return Global.Availability.Online;

                        // Away
                        case ValriTec.SktContact.AVAILABILITY.AWAY:
                        case ValriTec.SktContact.AVAILABILITY.NOT_AVAILABLE:
                        case ValriTec.SktContact.AVAILABILITY.AWAY_FROM_MOBILE:
                        case ValriTec.SktContact.AVAILABILITY.NOT_AVAILABLE_FROM_MOBILE:
                            return Global.Availability.Away;

                        // DND
                        case ValriTec.SktContact.AVAILABILITY.DO_NOT_DISTURB:
                        case ValriTec.SktContact.AVAILABILITY.DO_NOT_DISTURB_FROM_MOBILE:
                            return Global.Availability.DND;

                        // Invisible
                        case ValriTec.SktContact.AVAILABILITY.INVISIBLE:
                        case ValriTec.SktContact.AVAILABILITY.SKYPEOUT:
                        case ValriTec.SktContact.AVAILABILITY.CONNECTING:
                            return Global.Availability.Invisible;

                        // Blocked
                        case ValriTec.SktContact.AVAILABILITY.BLOCKED:
                        case ValriTec.SktContact.AVAILABILITY.BLOCKED_SKYPEOUT:
                            return Global.Availability.Blocked;
                    }

                    // Default as Invisible
                    return Global.Availability.Invisible;
                }

                if (availabilityObject is agsXMPP.protocol.client.PresenceType)
                {
                    agsXMPP.protocol.client.PresenceType presenceType = (agsXMPP.protocol.client.PresenceType)availabilityObject;
                    switch (presenceType)
                    {
                        case agsXMPP.protocol.client.PresenceType.available:
                            return Global.Availability.Online;
                        case agsXMPP.protocol.client.PresenceType.subscribe:
                            return Global.Availability.DND;
                        case agsXMPP.protocol.client.PresenceType.subscribed:
                        case agsXMPP.protocol.client.PresenceType.unsubscribe:
                        case agsXMPP.protocol.client.PresenceType.unsubscribed:
                            return Global.Availability.Invisible;
                        case agsXMPP.protocol.client.PresenceType.unavailable:
                            return Global.Availability.Offline;
                        case agsXMPP.protocol.client.PresenceType.invisible:
                            return Global.Availability.Invisible;
                        case agsXMPP.protocol.client.PresenceType.error:
                            return Global.Availability.Offline;
                        case agsXMPP.protocol.client.PresenceType.probe:
                            return Global.Availability.Away;
                    }
                }

                if (availabilityObject is IcqSharp.Base.Status)
                {
                    IcqSharp.Base.Status status = (IcqSharp.Base.Status)availabilityObject;
                    switch (status)
                    {
                        case Status.Offline:
                            return Global.Availability.Offline;

                        case Status.Online:
                        case Status.FreeForChat:
                            return Global.Availability.Online;

                        case Status.Away:
                            return Global.Availability.Away;

                        case Status.Privacy:
                        case Status.Invisible:
                            return Global.Availability.Invisible;
                        case Status.DND:
                        case Status.Occupied: // DND
                            return Global.Availability.DND;
                    }
                }

                // Default as Offline
                return Global.Availability.Offline;
            }

            /// <summary>
            /// Each enum value has its own icon; a value outside the enum gets the offline icon.
            /// </summary>
            public static Bitmap GetContactAvailabilityImage(Availability availability)
            {
                switch (availability)
                {
                    case Global.Availability.Conference:
                        return conferenceIcon;
                    case Global.Availability.Online:
                        return onlineIcon;
                    case Global.Availability.Away:
                        return awayIcon;
                    case Global.Availability.DND:
                        return dndIcon;
                    case Global.Availability.Invisible:
                        return invisibleIcon;
                    case Global.Availability.Blocked:
                        return blockedIcon;
                    case Global.Availability.Offline:
                        return offlineIcon;
                    default:
                        return offlineIcon;
                }
            }

            /// <summary>
            /// Names are matched exactly, case included; any other name gets the generic XMPP icon.
            /// </summary>
            public static Bitmap GetProtocolIcon(string protocolName)
            {
                switch (protocolName)
                {
                    case "cyvotra":
                        return cyvotraIcon;
                    case "facebook":
                        return fbIcon;
                    case "gtalk":
                        return gtIcon;
                    case "ICQ":
                        return icqIcon;
                    default:
                        return xmppIcon;
                }
            }

            /// <summary>
            /// Looks for cache/&lt;sanitised id&gt;_avatar.png, the name SaveAvatar writes.
            /// </summary>
            public static bool AvatarExists(string chatId)
            {
                chatId = TextEdit.RemoveInvalidCharactersFromFileName(chatId);

                if (Directory.Exists(Global.appDataFolder + "cache"))
                {
                    if (File.Exists(Global.appDataFolder + "cache" + Path.DirectorySeparatorChar + chatId + "_avatar.png"))
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Returns a new Bitmap on each call, which the caller owns; GDI+ keeps the cache file
            /// open while it lives. A file that isn't a valid image throws ArgumentException, and
            /// the anonymous picture from the graphics folder is used instead.
            /// </summary>
            public static Bitmap GetContactAvatar(string id)
            {
                id = TextEdit.RemoveInvalidCharactersFromFileName(id);

                if (AvatarExists(id))
                {
                    try
                    {
                        return new Bitmap(Global.appDataFolder + "cache" + Path.DirectorySeparatorChar + id + "_avatar.png");
                    }
                    catch (ArgumentException) { }
                }
                return new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "anonymousAvatar.png");
            }

            /// <summary>
            /// Chooses the unit from the base-1024 logarithm: 1536 gives log 1.06, index 1, and
            /// 1536 / 1024 = 1.5, so "1.5 kB", while 1023 stays "1023 Bytes". Zero or a negative
            /// size gives n/a. The number is formatted in the current thread's culture, so cs-CZ
            /// prints 1,5 kB.
            /// </summary>
            public static string FormatSize(long size)
            {
                if (size <= 0)
                    return "n/a";

                string[] SizeSuffixes = { " Bytes", " kB", " MB", " GB", " TB", " PB", " EB", " ZB", " YB" };
                int index = (int)Math.Floor(Math.Log(size, 1024));
                // Caps the index at the last suffix.
                if (index > SizeSuffixes.Length - 1) { index = SizeSuffixes.Length - 1; }
                return (Math.Round(size / Math.Pow(1024, index), 2)) + SizeSuffixes[index];
            }
        }

        /// <summary>
        /// Works out how long ago the user last used the keyboard or mouse, through
        /// GetLastInputInfo.
        /// </summary>
        public static class UserActivity
        {
            [System.Runtime.InteropServices.DllImport("user32.dll")]
            private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);
            public struct LASTINPUTINFO
            {
                public UInt32 cbSize;
                public UInt32 dwTime;
            }

            /// <summary>
            /// Minutes without input before IsInactive turns true.
            /// </summary>
            public static double afk_time = 5;

            public static bool IsInactive
            {
                get
                {
                    // True when the last input is more than afk_time minutes old; with the default
                    // of 5, input 6 minutes ago counts as inactive.
                    return (GetInactiveTime() < DateTime.Now.AddMinutes(-afk_time));
                }
            }

            // timestamp of last activity
            public static DateTime GetInactiveTime()
            {
                LASTINPUTINFO LastActivityTime;
                LastActivityTime = new LASTINPUTINFO();
                LastActivityTime.cbSize = (UInt32)Marshal.SizeOf(LastActivityTime);

                if (GetLastInputInfo(ref LastActivityTime))
                {
                    // Both values are millisecond tick counts. The unsigned subtraction wraps, so
                    // the gap stays right after the tick counter overflows; a TickCount of 5000
                    // and a dwTime of 2000 mean input 3 seconds ago.
                    return DateTime.Now - TimeSpan.FromMilliseconds((uint)Environment.TickCount - LastActivityTime.dwTime);
                }
                else
                {
                    // If the call fails, the user counts as active right now.
                    return DateTime.Now;
                }
            }
        }

        public static class RegistryManager
        {
            /// <summary>
            /// The current user's Run key, opened for writing. A value there named appName, holding
            /// the executable path, makes Windows start the program at logon.
            /// </summary>
            static Microsoft.Win32.RegistryKey rkApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

            /// <summary>
            /// Writes or removes the value; with the false argument, removing a value that doesn't
            /// exist doesn't throw.
            /// </summary>
            public static void SetOnStartup(bool run)
            {
                if (run)
                    rkApp.SetValue(Global.appName, Application.ExecutablePath);
                else
                    rkApp.DeleteValue(Global.appName, false);
            }

            /// <summary>
            /// Reports whether autostart is set. On the way, it rewrites a value that points to a
            /// file that no longer exists, or that can't be checked as a path, with the current
            /// executable path.
            /// </summary>
            public static bool IsOnStartup()
            {
                if (rkApp.GetValue(Global.appName) == null) // NE KDE NENI REG. hodnota
                    return false;

                // pokud existuje magicka hodnota ISIMu ale NE SOUBOR na nemz odkazuje - zmeni hodnotu na aktualni cestu ISIMu
                try
                {
                    if (!File.Exists(rkApp.GetValue(Global.appName).ToString()))
                        rkApp.SetValue(Global.appName, Application.ExecutablePath);
                }
                catch { rkApp.SetValue(Global.appName, Application.ExecutablePath); }

                return true;
            }
        }

        /// <summary>
        /// Sends an automatic reply to a contact while the user is away or in DND, at most once per
        /// 15 minutes per contact.
        /// </summary>
        public static class ElisCore
        {
            /// <summary>
            /// Time of the last automatic reply per contact id, kept in memory only, so it starts
            /// empty each time the program starts.
            /// </summary>
            private static Dictionary<string, DateTime> lastMessage = new Dictionary<string, DateTime>();

            /// <summary>
            /// Replies only when autoRespondCheckBox is true, the user is away or in DND, and no
            /// reply went to this contact within the last 15 minutes. A reply at minute 0 blocks
            /// those at minutes 5 and 14, and one at minute 16 goes out.
            /// </summary>
            public static void AutoRespond(ISIMContact contact)
            {
                if (!Global.settingsDictionary["ISIMsettings"].ContainsKey("autoRespondCheckBox") || bool.Parse(Global.settingsDictionary["ISIMsettings"]["autoRespondCheckBox"]) == false)
                    return;

                // pokud neni AFK nebo DND, neodpovida
                if (!Global.away && !Global.dnd)
                    return;

                // zprava se automaticky neposle, kdyz v kontaktu poslednich 15ti minut alespon jednou odpovizme
                if (lastMessage.ContainsKey(contact.id) && !(lastMessage[contact.id] < DateTime.Now.AddMinutes(-15))) // 15 - je test period
                    return;

                // The 15-minute window is measured from this moment, recorded before the reply is
                // built and sent.
                if (!lastMessage.ContainsKey(contact.id)) lastMessage.Add(contact.id, DateTime.Now);
                else lastMessage[contact.id] = DateTime.Now;


                string message = "Elis: " + LangManager.Translate("hello") + " " + contact.name + ". " + LangManager.Translate("iAmSorryBut") + " " + LangManager.Translate("myLord") + " ";
                // The text names DND when dnd is set, and AFK otherwise.
                if (Global.dnd)
                    message += LangManager.Translate("isDND") + ".";
                else
                    message += LangManager.Translate("isAFK") + ".";

                if (Global.settingsDictionary["ISIMsettings"].ContainsKey("awayReason") && Global.settingsDictionary["ISIMsettings"]["awayReason"].Replace(" ", "").Length > 0)
                    message += " " + LangManager.Translate("message") + ": " + Global.settingsDictionary["ISIMsettings"]["awayReason"];

                // Sent without the echo and then added as a program message, so AddChatMessage
                // doesn't call AutoRespond again for it.
                Global.ISIMFunctions.SendChatMessage(contact, message, false);
                Global.ISIMFunctions.AddChatMessage(contact, message, DateTime.Now, Global.ISIM);
            }
        }

        public static class InternetConnection
        {
            /// <summary>
            /// Runs the external updater only when UniversalUpdater.exe sits beside the executable.
            /// It passes the current assembly version, the version-check address and, when Silent,
            /// a trailing s, and doesn't wait for the updater to finish.
            /// </summary>
            public static void CheckForUpdates(bool Silent = true)
            {
                 if (File.Exists(Global.appRunPath + "UniversalUpdater.exe"))
                {
                    Version appVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                    System.Diagnostics.Process updater = new System.Diagnostics.Process();
                    updater.StartInfo.FileName = Global.appRunPath + "UniversalUpdater.exe";
                    updater.StartInfo.Arguments = " " + appVersion.ToString() + " " + "http://updates.example/scripts/programs_version.php?uniqid=YOUR_APP_ID" + ((Silent) ? " s" : "");
                    updater.Start();
                }   
            }
        }

        public static class LangManager
        {
            /// <summary>
            /// Culture code in use, set only by SetLanguage.
            /// </summary>
            public static string currentCulture = null;
            public static System.Resources.ResourceManager strings = null;
            /// <summary>
            /// The supported culture codes. SetLanguage itself recognises only cs-CZ and treats
            /// anything else as en-GB.
            /// </summary>
            public static List<string> Languages = new List<string>
            {
                "en-GB",
                "cs-CZ"
            };

            /// <summary>
            /// The first line of lang.ini names the culture; with no file, the null culture selects
            /// English.
            /// </summary>
            public static void SetLangFromFile()
            {
                string culture = null;
                if (File.Exists(Global.appDataFolder + "lang.ini"))
                {
                    using (StreamReader sr = new StreamReader(Global.appDataFolder + "lang.ini", Encoding.UTF8))
                    {
                        culture = sr.ReadLine();
                    }
                }

                LangManager.SetLanguage(culture);
            }

            public static void SaveLangToFile(string culture)
            {
                using (StreamWriter file = new StreamWriter(Global.appDataFolder + "lang.ini", false, Encoding.UTF8))
                {
                   file.WriteLine(culture);
                }
            }

            /// <summary>
            /// Only the exact string cs-CZ selects Czech; null or any other value falls back to
            /// en-GB. The culture is set on the calling thread alone, which changes number and date
            /// formatting there, FormatSize included.
            /// </summary>
            public static void SetLanguage(string culture)
            {
                if (culture == "cs-CZ")
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
                    strings = Properties.Strings.cs_CZ.ResourceManager;
                    currentCulture = "cs-CZ";
                }
                else
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                    strings = Properties.Strings._default.ResourceManager;
                    currentCulture = "en-GB";
                }
            }

            /// <summary>
            /// Loads English on first use if no language was set. GetString returns null for a name
            /// that is missing from the resources.
            /// </summary>
            public static string Translate(string name)
            {
                if (strings == null)
                    LangManager.SetLanguage(null);

                return strings.GetString(name);
            }
        }

        public static class SmtpEmail
        {
            /// <summary>
            /// Sends through the SMTP server named here, with SSL on port 587, logging in with the
            /// Google Talk user and password. Any failure, including empty credentials, returns
            /// false instead of throwing.
            /// </summary>
            public static bool SendEmail(string to, string msg_body)
            {
                try
                {
                    System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient("smtp.gmail.com", 587);
                    client.Credentials = new System.Net.NetworkCredential(Login.GoogleTalk.userJid, Login.GoogleTalk.password);
                    client.EnableSsl = true;

                    client.Send("elis@mail.example", to, "Elis from ISIM", msg_body);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
