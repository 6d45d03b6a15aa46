/*
 * Runs the messenger's main window. The constructor first loads login, settings and special lists
 * into Global, and nothing reads them before that. Shown then starts one worker thread per
 * network, or opens the protocol and preference dialogs when no account is set. Each worker builds
 * its client and calls connected, which starts the two UI timers once. The 30-second timer
 * rebuilds clients whose session is gone, and the 5-second timer switches between Online and AFK
 * from user idleness. Context-menu handlers act on the single selected tile through
 * Global.ISIMFunctions, and a real exit runs CloseISIM, which disconnects every network and writes
 * settings back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Web;
using System.Reflection;
using static ISIM.ShowDialogs;

namespace ISIM
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// One client per network. Null means none is built or it was disconnected. Each open
        /// method builds a client only while its field is null, and each disconnect method sets the
        /// field back to null, so the reconnect timer can start over by opening again.
        /// </summary>
        public CyvotraClass cyvotra = null;
        public XmppClass fb = null;
        public XmppClass gt = null;
        public IcqClass icq = null;

        /// <summary>
        /// Worker threads that run the open methods. The disconnect methods abort whatever thread
        /// these fields hold, so each field must point at the latest thread started for its
        /// network.
        /// </summary>
        public Thread cyvotraThread = null;
        public Thread facebookThread = null;
        public Thread googleThread = null;
        public Thread icqThread = null;

        /// <summary>
        /// WinForms timers tick on the UI thread, so their handlers may touch controls directly.
        /// Both are started only from connected.
        /// </summary>
        System.Windows.Forms.Timer checkConnectionTimer = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer availabilityTimer = new System.Windows.Forms.Timer();

        #region Constructor, MainForm, ShowForm
        /// <summary>
        /// Login and every settings dictionary are filled here, before the nick, the chat font,
        /// Load and Shown read them. The settings loops copy the keys with ToArray, because
        /// replacing a value while enumerating Keys would throw. A nick that is missing, empty or
        /// only spaces falls back to the translated word for "me".
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            Global.ISIMFunctions.Migrate();

            this.Text = Global.appName;
            notifyIcon.Text = Global.appName;
            TextEdit.InitializeEmoticons();

            Global.ISIMFunctions.LoadLogin();

            TranslateForm();

            // Load Settings
            foreach (string key in Global.settingsDictionary.Keys.ToArray())
                Global.settingsDictionary[key] = Global.ISIMFunctions.LoadISIMsettingsFile(key);

            // Load UserSpecialLists
            foreach (string key in Global.userSpecialList.Keys.ToArray())
                Global.userSpecialList[key] = Global.ISIMFunctions.LoadISIMsettingsListFile(key);

            // Nastavení Me
            if (Global.settingsDictionary["ISIMsettings"].ContainsKey("myNickTextBox") &&
                    Global.settingsDictionary["ISIMsettings"]["myNickTextBox"].Replace(" ", "").Length > 0)
                Global.myNick = Global.settingsDictionary["ISIMsettings"]["myNickTextBox"];
            else
                Global.myNick = Global.LangManager.Translate("me");

            { // Load chat font
                // The font is stored as "name|size|style". For example "Arial|10|Bold" becomes
                // Font("Arial", 10, Bold). A value with any other number of parts leaves
                // Global.chatFont as it was, and a size or style that cannot be parsed throws out
                // of the constructor.
                if (Global.settingsDictionary["ISIMsettings"].ContainsKey("chatFont"))
                {
                    string[] settFont = Global.settingsDictionary["ISIMsettings"]["chatFont"].Split('|');

                    if (settFont.Length == 3)
                        Global.chatFont = new Font(settFont[0], float.Parse(settFont[1]),
                                                (FontStyle)Enum.Parse(typeof(FontStyle), settFont[2]));
                }

                // The comparer decides the tile order for every later insert or sort.
                contactListView.ListViewItemSorter = new ISIMcontactComparer();

                // The timers are only set up here. They start in connected, so no reconnect
                // attempt or auto-away runs before the first account begins connecting.
                checkConnectionTimer.Interval = 30000; // 30s
                checkConnectionTimer.Tick += new EventHandler(checkConnectionTimer_Tick);

                availabilityTimer.Interval = 5000; // 5s
                availabilityTimer.Tick += new EventHandler(availabilityTimer_Tick);
            }
        }

        /// <summary>
        /// Replaces the designer captions with LangManager text; anything not listed keeps its
        /// designer text. The Online and Offline group headers are among those left unchanged. The
        /// block item is not set here, because contactMenu_Opening sets it to block or unblock each
        /// time the menu opens.
        /// </summary>
        public void TranslateForm()
        {
            contactListView.Groups["favouriteListViewGroup"].Header = Global.LangManager.Translate("favourite");

            mainMenuItem.Text = Global.LangManager.Translate("main");
            preferencesItem.Text = Global.LangManager.Translate("preferences");
            protocolsLogin.Text = Global.LangManager.Translate("protocols");
            newCyvotraContact.Text = Global.LangManager.Translate("newCyvotraContact");
            cyvotraAccount.Text = Global.LangManager.Translate("cyvotraProfileSettings");
            closeISIM.Text = Global.LangManager.Translate("exit");

            quickMenu.Text = Global.LangManager.Translate("quick");
            muteMic.Text = Global.LangManager.Translate("muteMic");
            topMost.Text = Global.LangManager.Translate("topMost");

            helpMenu.Text = Global.LangManager.Translate("help");
            aboutISIM.Text = Global.LangManager.Translate("aboutISIM");
            checkForUpdates.Text = Global.LangManager.Translate("checkForUpdates");

            showGuiItem.Text = Global.LangManager.Translate("show");
            closeISIMItem.Text = Global.LangManager.Translate("exit");

            renameContact.Text = Global.LangManager.Translate("rename");
            remindWhenAvailable.Text = Global.LangManager.Translate("remindWhenAvailable");
            favouriteContact.Text = Global.LangManager.Translate("favourite");
            removeContact.Text = Global.LangManager.Translate("remove");
        }

        /// <summary>
        /// Another instance can post WM_SHOWME to raise this window. The message still goes on to
        /// base.WndProc like every other message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Global.SingleInstance.WM_SHOWME)
                ShowForm();

            base.WndProc(ref m);
        }

        /// <summary>
        /// Show makes a window hidden to the tray visible again, Normal undoes minimizing, and
        /// Activate brings the window to the front.
        /// </summary>
        public void ShowForm()
        {
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }
        #endregion

        /// <summary>
        /// MultiSelect is off, so SelectedItems[0] is the only selection. Every list item must be a
        /// ContactListViewItem. The KeyDown handler also calls this method with null arguments,
        /// which it never reads.
        /// </summary>
        private void contactListView_DoubleClick(object sender, EventArgs e)
        {
            if (contactListView.SelectedItems.Count == 0) return;

            ISIMContact contact = (contactListView.SelectedItems[0] as ContactListViewItem).contact;
            Global.ISIMFunctions.OpenChatForm(contact, true);
        }

        /// <summary>
        /// Index 0 is Online and index 1 is AFK, from the designer item list. Going away happens
        /// only from Online, and awayAuto marks that this timer chose AFK. So idling while Online
        /// gives AFK, and activity returns to Online, but an AFK the user picked by hand is never
        /// undone. Setting SelectedIndex raises availabilityCB_SelectedIndexChanged, which sends
        /// the change.
        /// </summary>
        void availabilityTimer_Tick(object sender, EventArgs e)
        {
            if (Global.UserActivity.IsInactive && this.availabilityCB.SelectedIndex == 0)
            {
                Global.awayAuto = true;
                this.availabilityCB.SelectedIndex = 1;
            }
            else if (!Global.UserActivity.IsInactive && this.availabilityCB.SelectedIndex == 1 && Global.awayAuto)
            {
                Global.awayAuto = false;
                this.availabilityCB.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Every 30 seconds, each XMPP client that has not reached SessionStarted is torn down and
        /// a fresh open thread is started. A null client also gets a thread, and the open method
        /// then does nothing for a network that has no credentials. ICQ is judged by
        /// session.IsConnected instead.
        /// </summary>
        void checkConnectionTimer_Tick(object sender, EventArgs e)
        {
            if (fb != null)
            {
                Console.WriteLine("connection state fb: " + fb.xmppClient.XmppConnectionState);

                if (fb.xmppClient.XmppConnectionState != agsXMPP.XmppConnectionState.SessionStarted)
                {
                    // The disconnect must run while facebookThread still holds the old worker,
                    // because it aborts whatever thread that field points at. Assigning the new
                    // thread first would abort the new one.
                    fbDisconnect();

                    facebookThread = new Thread(facebookOpenConnection);
                    facebookThread.Name = "fb thread";
                    facebookThread.Start();
                }
            }
            else
            {
                Console.WriteLine("fb thread == null");

                facebookThread = new Thread(facebookOpenConnection);
                facebookThread.Name = "fb thread";
                facebookThread.Start();
            }

            if (gt != null)
            {
                Console.WriteLine("connection state gt: " + gt.xmppClient.XmppConnectionState);

                if (gt.xmppClient.XmppConnectionState != agsXMPP.XmppConnectionState.SessionStarted)
                {
                    gtDisconnect();

                    googleThread = new Thread(googleOpenConnection);
                    googleThread.Name = "gt thread";
                    googleThread.Start();
                }
            }
            else
            {
                Console.WriteLine("gt thread == null");

                googleThread = new Thread(googleOpenConnection);
                googleThread.Name = "gt thread";
                googleThread.Start();
            }

            if (icq != null)
            {
                Console.WriteLine("connection state icq: " + icq.session.IsConnected);

                if (!icq.session.IsConnected)
                {
                    icqDisconnect();

                    icqThread = new Thread(icqOpenConnection);
                    icqThread.Name = "icq thread";
                    icqThread.Start();
                }
            }
            else
            {
                Console.WriteLine("icq thread == null");

                icqThread = new Thread(icqOpenConnection);
                icqThread.Name = "icq thread";
                icqThread.Start();
            }

            // As for the other networks, a missing or logged-out Cyvotra client is torn down and rebuilt.
            if (cyvotra == null || !cyvotra.connectedToValriTec())
            {
                cyvotraDisconnect();
                cyvotraThread = new Thread(cyvotraOpenConnection);
                cyvotraThread.Name = "cyvotra thread";
                cyvotraThread.Start();
            }
        }

        /// <summary>
        /// This is called on worker threads, so the timers and the combo box are touched through
        /// Invoke. Global.disconnected lets only the first call start the timers. Invoke waits for
        /// the delegate, and the flag is cleared only afterwards. So the change event raised by
        /// selecting index 0 still sees disconnected as true, and ChangeMyAvailability is not
        /// called for it.
        /// </summary>
        private void connected()
        {
            if (Global.disconnected)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.checkConnectionTimer.Start();
                    this.availabilityTimer.Start();
                    if (availabilityCB.SelectedIndex == -1)
                        availabilityCB.SelectedIndex = 0;
                });

                Global.disconnected = false;
            }
        }

        #region CyvotraConnection
        /// <summary>
        /// Runs on cyvotraThread. It builds a client only when a username is set and no client
        /// exists. connected runs as soon as connect returns.
        /// </summary>
        public void cyvotraOpenConnection()
        {
            if (Login.Cyvotra.username.Length > 0 && cyvotra == null)
            {
                cyvotra = new CyvotraClass();
                cyvotra.connect();

                connected();

                Console.WriteLine("I'm connecting to valritec");
            }
        }

        /// <summary>
        /// The field is set to null before the abort, so the next open call builds a new client.
        /// The stored worker thread is then aborted.
        /// </summary>
        public void cyvotraDisconnect()
        {
            Console.WriteLine("cyvotra disconnect");
            if (cyvotra != null)
            {
                Console.WriteLine("cyvotra disconnect not null");
                cyvotra.disconnect();
                cyvotra = null;

                if (cyvotraThread != null)
                    cyvotraThread.Abort();
            }
        }
        #endregion

        #region FacebookConnection

        /// <summary>
        /// Same pattern as Cyvotra, keyed on the Facebook JID. The "facebook" tag is passed to
        /// XmppClass to tell this account from Google Talk.
        /// </summary>
        public void facebookOpenConnection()
        {
            Console.WriteLine("fb open conenction");
            if (Login.Facebook.userJid.Length > 0 && fb == null)
            {
                fb = new XmppClass("facebook", Login.Facebook.userJid, Login.Facebook.password);
                fb.connect();

                connected();

                Console.WriteLine("connecting to fb");
            }
        }

        /// <summary>
        /// Disconnects, sets fb to null so facebookOpenConnection can rebuild it, then aborts the
        /// thread held in facebookThread.
        /// </summary>
        public void fbDisconnect()
        {
            Console.WriteLine("fb disconnect");
            if (fb != null)
            {
                Console.WriteLine("fb disconnect not null");
                fb.disconnect();
                fb = null;

                if (facebookThread != null)
                    facebookThread.Abort();
            }
        }
        #endregion

        #region GoogleTalk Connection

        /// <summary>
        /// Same pattern for Google Talk, with the "gtalk" tag.
        /// </summary>
        public void googleOpenConnection()
        {
            Console.WriteLine("gt open conenction");
            if (Login.GoogleTalk.userJid.Length > 0 && gt == null)
            {
                gt = new XmppClass("gtalk", Login.GoogleTalk.userJid, Login.GoogleTalk.password);
                gt.connect();

                connected();

                Console.WriteLine("connecting to gt");
            }
        }

        /// <summary>
        /// Same teardown as fbDisconnect, applied to gt and googleThread.
        /// </summary>
        public void gtDisconnect()
        {
            Console.WriteLine("gt disconnect");
            if (gt != null)
            {
                Console.WriteLine("gt disconnect not null");
                gt.disconnect();
                gt = null;

                if (googleThread != null)
                    googleThread.Abort();
            }
        }
        #endregion

        #region Icq Connection

        /// <summary>
        /// Builds the ICQ client from UIN and password only when a UIN is set and no client exists.
        /// </summary>
        public void icqOpenConnection()
        {
            if (Login.Icq.uin.Length > 0 && icq == null)
            {
                icq = new IcqClass(Login.Icq.uin, Login.Icq.password);
                icq.connect();

                connected();

                Console.WriteLine("I'm connecting to icq");
            }
        }

        /// <summary>
        /// Same teardown for ICQ. The reconnect timer calls this before starting a new icqThread.
        /// </summary>
        public void icqDisconnect()
        {
            if (icq != null)
            {
                icq.disconnect();
                icq = null;

                if (icqThread != null)
                    icqThread.Abort();
            }
        }
        #endregion

        /// <summary>
        /// One configured account is enough to start all four threads. Each open method skips its
        /// network when it has no credentials. The silent update check runs only in this branch.
        /// Otherwise both dialogs are shown modally, one after the other, and no connection thread
        /// is started here.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (Login.Cyvotra.username.Length > 0 || Login.Facebook.userJid.Length > 0 ||
                Login.GoogleTalk.userJid.Length > 0 || Login.Icq.uin.Length > 0)
            {

                cyvotraThread = new Thread(cyvotraOpenConnection);
                cyvotraThread.Name = "cyvotra thread";
                facebookThread = new Thread(facebookOpenConnection);
                facebookThread.Name = "fb thread";
                googleThread = new Thread(googleOpenConnection);
                googleThread.Name = "gt thread";
                icqThread = new Thread(icqOpenConnection);
                icqThread.Name = "icq thread";

                cyvotraThread.Start();
                facebookThread.Start();
                googleThread.Start();
                icqThread.Start();

                Global.InternetConnection.CheckForUpdates(true); // silent
            }
            else
            {
                ProtocolsForm protocolsForm = new ProtocolsForm();
                protocolsForm.ShowDialog();

                Global.OpenForms.preferencesForm = new PreferencesForm();
                Global.OpenForms.preferencesForm.ShowDialog();
            }
        }

        /// <summary>
        /// The background is chosen by priority: selected, then unread, then composing or in a
        /// call, then plain white. Only a selected tile gets white text. With Bounds.Left 0 and Top
        /// 0, the avatar takes 26x26 at (1,1). The status icon sits at (30,1) and the protocol icon
        /// at (30,14), both 12x12, stacked beside the avatar. The name starts at x 42.
        /// </summary>
        private void contactListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (e.ItemIndex == -1)
                return;

            ISIMContact contact = (e.Item as ContactListViewItem).contact;

            using (Brush b = new SolidBrush(Color.White))
            {
                Brush stringBrush = Brushes.Black;

                if (((e.State & ListViewItemStates.Selected) == ListViewItemStates.Selected) || e.Item.Selected)
                {
                    e.Graphics.FillRectangle(Brushes.MediumSeaGreen, e.Bounds);
                    e.Graphics.DrawRectangle(Pens.DarkGreen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);

                    stringBrush = Brushes.White;
                }
                else if (contact.unreadedMessage == true)
                {
                    e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
                    e.Graphics.DrawRectangle(Pens.Red, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                }
                else if (contact.isComposingMessage == true || contact.callStatus == CallStatus.isLive || contact.callStatus == CallStatus.ringingContact)
                {
                    e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                    e.Graphics.DrawRectangle(Pens.DodgerBlue, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                }

                // The avatar is disposed after drawing. GetContactAvatar and MakeImageGrayscale
                // must therefore hand back an image this method owns, not a shared one.
                Image avatar = Global.Converter.GetContactAvatar(contact.id);
                if (contact.availability == Global.Availability.Offline)
                    avatar = Global.ISIMFunctions.MakeImageGrayscale((Bitmap)avatar);

                e.Graphics.DrawImage(avatar,
                    e.Bounds.Left + 1, e.Bounds.Top + 1, 26, 26);

                avatar.Dispose();

                Image img;
                // The icon is chosen by priority: blocked, unread, composing, call, then
                // availability. A blocked contact with unread messages therefore still shows the
                // blocked icon.
                if (Global.settingsDictionary["bannedList"].ContainsKey(contact.id))
                    img = Global.Converter.GetContactAvailabilityImage(Global.Availability.Blocked);
                else if (contact.unreadedMessage == true)
                    img = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "messageIcon.png");
                else if (contact.isComposingMessage == true)
                    img = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "composingIcon.png");
                else if (contact.callStatus == CallStatus.isLive || contact.callStatus == CallStatus.ringingContact)
                    img = new Bitmap(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "callingIcon.png");
                else
                    img = Global.Converter.GetContactAvailabilityImage(contact.availability);

                e.Graphics.DrawImage(img,
                    e.Bounds.Left + 5 + 25, e.Bounds.Top + 1, 12, 12);
                if (img != Global.Converter.GetContactAvailabilityImage(Global.Availability.Blocked) && img != Global.Converter.GetContactAvailabilityImage(contact.availability))
                    img.Dispose(); // loaded for this tile alone

                e.Graphics.DrawImage(Global.Converter.GetProtocolIcon(contact.protocol),
                    e.Bounds.Left + 5 + 25, e.Bounds.Top + 1 + 13, 12, 12);

                e.Graphics.DrawString(Global.Converter.GetRenamedContactName(contact), e.Item.Font, stringBrush,
                        e.Bounds.Left + 2 + 40, e.Bounds.Top + 1);
            }
        }

        /// <summary>
        /// The list and tile width follow the form width. A form 225 wide gives a list 209 wide and
        /// tiles 188 wide.
        /// </summary>
        private void contactListView_Resize(object sender, EventArgs e)
        {
            contactListView.Width = this.ClientSize.Width;
            contactListView.TileSize = new Size(this.Width - 37, contactListView.TileSize.Height);
        }

        /// <summary>
        /// Changes made while no account has connected are ignored. Otherwise the raw index goes to
        /// ChangeMyAvailability: 0 Online, 1 AFK, 2 DND, 3 Invisible.
        /// </summary>
        private void availabilityCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Global.disconnected == true)
                return;

            Global.ISIMFunctions.ChangeMyAvailability(availabilityCB.SelectedIndex);
        }

        /// <summary>
        /// Closing the window by hand only hides it to the tray, and the networks stay connected.
        /// Any other close reason runs the full shutdown.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            else if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                CloseISIM();
            }
        }

        /// <summary>
        /// The chat and video forms are closed first, then every network is disconnected (the video
        /// form stops its video through the Cyvotra link as it closes). Window size and
        /// position go into ISIMsettings before the dictionaries are written, so Load can restore
        /// them at the next start. The tray icon is hidden and disposed before Application.Exit, so
        /// it does not stay in the tray.
        /// </summary>
        private void CloseISIM()
        {
            if (Global.OpenForms.chatForm != null)
                Global.OpenForms.chatForm.Close();
            if (Global.OpenForms.videoRenderForm != null)
                Global.OpenForms.videoRenderForm.Close();

            cyvotraDisconnect();
            fbDisconnect();
            gtDisconnect();
            icqDisconnect();

            Global.ChangeISIMsettings("mainFormWidth", this.Width.ToString());
            Global.ChangeISIMsettings("mainFormHeight", this.Height.ToString());
            Global.ChangeISIMsettings("mainFormPosX", this.Location.X.ToString());
            Global.ChangeISIMsettings("mainFormPosY", this.Location.Y.ToString());

            foreach (string key in Global.settingsDictionary.Keys)
                Global.ISIMFunctions.SaveISIMsettingsFile(key, Global.settingsDictionary[key]);

            foreach (string key in Global.userSpecialList.Keys)
                Global.ISIMFunctions.SaveISIMsettingsFile(key, Global.userSpecialList[key]);

            notifyIcon.Visible = false;
            notifyIcon.Dispose();

            Application.Exit();
        }

        private void protocolsLogin_Click(object sender, EventArgs e)
        {
            ProtocolsForm protocolsForm = new ProtocolsForm();
            protocolsForm.ShowDialog();
        }

        /// <summary>
        /// A saved width is used as is, and a missing height defaults to the working-area height. A
        /// saved X within 5 pixels of the right edge or beyond it, or nearly all off the left side,
        /// snaps to the right edge. With a working area 1920 wide, a form 225 wide and a saved X of
        /// 1930, X becomes 1695. A bad Y becomes 0. With no saved position, the window goes to the
        /// top-right corner. Any parse failure skips the remaining steps.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (Global.settingsDictionary["ISIMsettings"].ContainsKey("mainFormWidth"))
                    this.Width = int.Parse(Global.settingsDictionary["ISIMsettings"]["mainFormWidth"]);

                if (Global.settingsDictionary["ISIMsettings"].ContainsKey("mainFormHeight"))
                    this.Height = int.Parse(Global.settingsDictionary["ISIMsettings"]["mainFormHeight"]);
                else
                    this.Height = Screen.PrimaryScreen.WorkingArea.Height;

                if (Global.settingsDictionary["ISIMsettings"].ContainsKey("mainFormPosX") &&
                        Global.settingsDictionary["ISIMsettings"].ContainsKey("mainFormPosY"))
                {
                    int mainFormPosX = int.Parse(Global.settingsDictionary["ISIMsettings"]["mainFormPosX"]);
                    int mainFormPosY = int.Parse(Global.settingsDictionary["ISIMsettings"]["mainFormPosY"]);

                    if (mainFormPosX >= (Screen.PrimaryScreen.WorkingArea.Width - 5) || mainFormPosX < -this.Width + 5)
                    {
                        mainFormPosX = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
                    }

                    if (mainFormPosY >= (Screen.PrimaryScreen.WorkingArea.Height - 5) || mainFormPosY < -this.Height + 5)
                        mainFormPosY = 0;

                    this.Location = new Point(mainFormPosX, mainFormPosY);
                }
                else
                {
                    this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - this.Width, 0);
                }
            }
            catch
            {
                Console.WriteLine("cannot set main form properties");
            }
        }

        /// <summary>
        /// A single preferences window is kept in Global.OpenForms. A new one opens 20 pixels left
        /// of this window and a quarter of its height down. An existing one is only activated.
        /// </summary>
        private void preferencesItem_Click(object sender, EventArgs e)
        {
            if (Global.OpenForms.preferencesForm == null)
            {
                Global.OpenForms.preferencesForm = new PreferencesForm();
                Global.OpenForms.preferencesForm.StartPosition = FormStartPosition.Manual;
                Global.OpenForms.preferencesForm.Location = new Point(this.Location.X - 20, this.Location.Y + (this.Height / 4));
                Global.OpenForms.preferencesForm.Show();
            }
            else
                Global.OpenForms.preferencesForm.Activate();
        }

        /// <summary>
        /// The dialog defaults to No (Button2), so pressing Enter does not remove. The menu item is
        /// shown only for Cyvotra contacts, by contactMenu_Opening.
        /// </summary>
        private void removeContact_Click(object sender, EventArgs e)
        {
            if (contactListView.SelectedItems.Count > 0)
            {
                ISIMContact contact = (contactListView.SelectedItems[0] as ContactListViewItem).contact;

                if (System.Windows.Forms.MessageBox.Show(Global.LangManager.Translate("reallyRemoveContact") + ": " +
                        Global.Converter.GetRenamedContactName(contact) + "?", Global.LangManager.Translate("removingContact"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    Global.ISIMFunctions.RemoveContact(contact);
            }
        }

        /// <summary>
        /// Rebuilt for the selected contact each time the menu opens. The reminder is offered only
        /// for offline contacts and is checked when the contact is on the list. With nothing
        /// selected, the items keep their last state.
        /// </summary>
        private void contactMenu_Opening(object sender, CancelEventArgs e)
        {
            if (contactListView.SelectedItems.Count > 0)
            {
                ISIMContact contact = (contactListView.SelectedItems[0] as ContactListViewItem).contact;

                remindWhenAvailable.Visible = contact.availability == Global.Availability.Offline;
                remindWhenAvailable.Checked = Global.userSpecialList["remindWhenAvailable"].Contains(contact.id);

                blockContact.Text = Global.settingsDictionary["bannedList"].ContainsKey(contact.id) ?
                        Global.LangManager.Translate("unblock") : Global.LangManager.Translate("block");

                removeContact.Visible = contact.protocol == "cyvotra";
            }
        }

        /// <summary>
        /// A contact not yet banned needs a reason; cancelling the prompt does nothing. An already
        /// banned contact goes to the one-argument BlockContact without a prompt.
        /// </summary>
        private void blockContact_Click(object sender, EventArgs e)
        {
            if (contactListView.SelectedItems.Count > 0)
            {
                ISIMContact contact = (contactListView.SelectedItems[0] as ContactListViewItem).contact;
                
                if (Global.settingsDictionary["bannedList"].ContainsKey(contact.id) == false)
                {
                    string reason = "";
                    if (InputDialog.Show(Global.LangManager.Translate("blockContact"),
                            Global.LangManager.Translate("enterReason"), ref reason) == DialogResult.OK)
                        Global.ISIMFunctions.BlockContact(contact, reason);
                }
                else
                {
                    Global.ISIMFunctions.BlockContact(contact);
                }
            }
        }

        /// <summary>
        /// Toggles membership in the reminder list in memory. CloseISIM writes it to disk.
        /// </summary>
        private void remindWhenAvailable_Click(object sender, EventArgs e)
        {
            if (contactListView.SelectedItems.Count > 0)
            {
                ISIMContact contact = (contactListView.SelectedItems[0] as ContactListViewItem).contact;

                if (Global.userSpecialList["remindWhenAvailable"].Contains(contact.id))
                    Global.userSpecialList["remindWhenAvailable"].Remove(contact.id);
                else
                    Global.userSpecialList["remindWhenAvailable"].Add(contact.id);
            }
        }

        private void closeISIM_Click(object sender, EventArgs e)
        {
            CloseISIM();
        }

        private void showGuiItem_Click(object sender, EventArgs e)
        {
            ShowForm();
        }

        /// <summary>
        /// The prompt starts filled with the current display name, so OK without edits sends that
        /// same name.
        /// </summary>
        private void renameContact_Click(object sender, EventArgs e)
        {
            if (contactListView.SelectedItems.Count > 0)
            {
                ISIMContact contact = (contactListView.SelectedItems[0] as ContactListViewItem).contact;

                string name = Global.Converter.GetRenamedContactName(contact);
                if (InputDialog.Show(Global.LangManager.Translate("renameContact"),
                        Global.LangManager.Translate("enterContactNewName"), ref name) == DialogResult.OK)
                    Global.ISIMFunctions.RenameContact(contact, name);
            }
        }

        private void favouriteContact_Click(object sender, EventArgs e)
        {
            if (contactListView.SelectedItems.Count > 0)
            {
                ISIMContact contact = (contactListView.SelectedItems[0] as ContactListViewItem).contact;
                Global.ISIMFunctions.FavouriteContact(contact);
            }
        }

        /// <summary>
        /// Only the left button shows the window. The right button is left to the tray context
        /// menu.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ShowForm();
            }
        }

        /// <summary>
        /// Reuses an open search window if there is one. A new one needs the Cyvotra client instance.
        /// The menu item is shown only while cyvotra exists, which mainMenuItem_DropDownOpening
        /// checks.
        /// </summary>
        private void newCyvotraContact_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<CyvotraContactSearch>().Any())
                Application.OpenForms.OfType<CyvotraContactSearch>().First().Activate();
            else
            {
                CyvotraContactSearch searchForm = new CyvotraContactSearch(cyvotra.GetCyvotraInstance());
                searchForm.StartPosition = FormStartPosition.Manual;
                searchForm.Location = new Point(this.Location.X, this.Location.Y + (this.Height / 4));
                searchForm.Show();
            }
        }

        /// <summary>
        /// Checked each time the menu opens, so the Cyvotra items appear or disappear with the
        /// current client.
        /// </summary>
        private void mainMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            newCyvotraContact.Visible = cyvotraAccount.Visible = cyvotra != null;
        }

        /// <summary>
        /// muteMic does not check itself on click. The wanted state, the opposite of the current
        /// check, is sent, and the check flips only when MuteMic returns true, so it follows the
        /// state Cyvotra accepted.
        /// </summary>
        private void muteMic_Click(object sender, EventArgs e)
        {
            if (cyvotra != null && cyvotra.MuteMic(!muteMic.Checked))
                muteMic.Checked = !muteMic.Checked;
        }

        /// <summary>
        /// topMost checks itself on click, so Checked already holds the new state here. The open
        /// chat form follows it.
        /// </summary>
        private void topMost_Click(object sender, EventArgs e)
        {
            TopMost = topMost.Checked;

            if (Global.OpenForms.chatForm != null)
                Global.OpenForms.chatForm.TopMost = TopMost;
        }

        /// <summary>
        /// Brings an open About window forward instead of opening a second one.
        /// </summary>
        private void aboutISIM_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<AboutISIM>().Any())
                Application.OpenForms.OfType<AboutISIM>().First().Activate(); // if is the form opened;
            else
            {
                AboutISIM aboutForm = new AboutISIM();
                aboutForm.Show();
            }
        }

        /// <summary>
        /// Enter opens the chat just like a double click.
        /// </summary>
        private void contactListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                contactListView_DoubleClick(null, null);
        }

        /// <summary>
        /// Same single-window reuse as the About window, for the bug report form.
        /// </summary>
        private void bugReportItem_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<BugReport>().Any())
                Application.OpenForms.OfType<BugReport>().First().Activate(); // if is the form opened;
            else
            {
                BugReport bugReportForm = new BugReport();
                bugReportForm.Show();
            }
        }

        /// <summary>
        /// Needs the Cyvotra account instance. Like newCyvotraContact, this item is visible only while
        /// cyvotra exists.
        /// </summary>
        private void cyvotraAccount_Click(object sender, EventArgs e)
        {
            if (Application.OpenForms.OfType<CyvotraAccountPreferences>().Any())
                Application.OpenForms.OfType<CyvotraAccountPreferences>().First().Activate(); // if is the form opened;
            else
            {
                CyvotraAccountPreferences cyvotraProfile = new CyvotraAccountPreferences(cyvotra.GetAccountInstance());
                cyvotraProfile.Show();
            }
        }

        /// <summary>
        /// The manual check passes false, so results are shown. Shown passes true for the silent
        /// check at startup.
        /// </summary>
        private void checkForUpdates_Click(object sender, EventArgs e)
        {
            Global.InternetConnection.CheckForUpdates(false); // not silent
        }
    }
}
