/*
 * Shows one window of chat tabs, one tab per contact, and turns keyboard shortcuts, middle clicks
 * and a per-tab context menu into actions on a tab's contact. CloseTab is the one path for
 * removing a tab: keys, middle click and the menu use it, and it closes the window once the last
 * tab is gone; form closing uses it only to ask. tabMenu_Opening stores the tab under the cursor in
 * clickedTabIndex, and every menu Click handler reads that index. Window size and position are
 * read from the ISIMsettings section on Load and written back while closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ISIM
{
    public partial class ChatForm : Form
    {
        /// <summary>
        /// Last seen window state, so ChatForm_Resize reacts only when the state really changes and
        /// not on every pixel of resizing.
        /// </summary>
        FormWindowState lastState;
        /// <summary>
        /// Index of the tab whose header was right-clicked, set by tabMenu_Opening; -1 means no
        /// tab, and every menu handler then does nothing.
        /// </summary>
        int clickedTabIndex = -1;
        /// <summary>
        /// Loaded once per window from the graphics folder, and swapped onto the call item while a
        /// call is running.
        /// </summary>
        Image dropCallIcon = Image.FromFile(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "dropCallIconIcon.png");

        public ChatForm(ISIMContact contact)
        {
            this.InitializeComponent();
            this.lastState = this.WindowState;
            // The chat window stays on top exactly when the main window does.
            this.TopMost = Global.OpenForms.mainForm.TopMost;

            // The first contact's tab is added and selected at once, so SelectedTab is set before
            // Shown focuses its message box.
            chatTabs.AddTab(contact, true);
            // Lays out the new tab's controls before the window is first painted.
            chatTabs.ChatTabs_Resize(null, null);
            this.Text = Global.Converter.GetRenamedContactName(contact);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //switch tabs by ctrl+shift+tab
            if (keyData == (Keys.Tab | Keys.Shift | Keys.Control))
            {
                // Ctrl+Shift+Tab moves left and wraps: from index 0 with 4 tabs it goes to index
                // 3.
                if (chatTabs.SelectedIndex > 0)
                {
                    chatTabs.SelectedIndex--;
                }
                else
                {
                    chatTabs.SelectedIndex = chatTabs.TabPages.Count - 1;
                }

                return true;
            }
            //switch tabs by ctrl+tab
            else if (keyData == (Keys.Tab | Keys.Control))
            {
                // Ctrl+Tab first jumps to the first tab, from the left, that has an unread
                // message, and only when there is none moves right, wrapping from the last tab
                // back to 0.
                foreach (ChatTabPage page in chatTabs.TabPages)
                {
                    if (page.contact != null && page.contact.unreadedMessage)
                    {
                        chatTabs.SelectedTab = page;
                        return true;
                    }
                }

                if (chatTabs.SelectedIndex < chatTabs.TabPages.Count - 1)
                {
                    chatTabs.SelectedIndex++;
                }
                else
                {
                    chatTabs.SelectedIndex = 0;
                }

                return true;
            }

            //close tab by ctrl+w or escape
            if (keyData == Keys.Escape || keyData == (Keys.Control | Keys.W))
            {
                // The key is still passed on to the base handling afterwards, unlike the
                // tab-switch keys, which return true.
                CloseTab(chatTabs.SelectedTab as ChatTabPage);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        //close tab, when contact receive unreaded message, show confirm messagebox; remove false only asks
        public bool CloseTab(ChatTabPage tabPage, bool remove = true)
        {
            // The prompt appears only for a contact with unread messages; its default button is
            // No, so pressing Enter keeps the tab.
            if (tabPage.contact.unreadedMessage)
            {
                if (MessageBox.Show(Global.LangManager.Translate("unreadedMessage") + " " + Global.LangManager.Translate("from") + " " + Global.Converter.GetRenamedContactName(tabPage.contact) + ".\n" + Global.LangManager.Translate("close") + "?", Global.LangManager.Translate("unreadedMessage"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // Returning false lets ChatForm_FormClosing cancel the whole window close.
                    return false;
                }
            }
            if (!remove)
                return true;

            chatTabs.RemoveTab(tabPage);
            GC.Collect();

            //close self, when there is no tab
            if (chatTabs.TabCount == 0)
            {
                // Removing the last tab closes the window, so the window never stays open with no
                // tabs.
                Close();
            }

            return true;
        }

        private void ChatForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the shared reference to this window once it has closed.
            Global.OpenForms.chatForm = null;
        }

        private void chatTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedTab is null while no tab is left, for example after the last tab is removed.
            if (chatTabs.SelectedTab == null)
            {
                return;
            }

            //hide contact from unreaded messages
            if ((chatTabs.SelectedTab as ChatTabPage).contact.unreadedMessage)
            {
                (chatTabs.SelectedTab as ChatTabPage).contact.unreadedMessage = false;
                // Invoke runs the refresh on the main window's UI thread and waits for it, so the
                // contact list shows the read state straight away.
                Global.OpenForms.mainForm.Invoke(new MethodInvoker(() =>
                {
                    Global.OpenForms.mainForm.Refresh();
                }));
                chatTabs.Refresh();
            }

            //hack for repainting scrollbar in chatRtb
            chatTabs.ChatTabs_Resize(null, null);

            (chatTabs.SelectedTab as ChatTabPage).msgTb.Focus();
            // The title always names the selected tab's contact.
            this.Text = Global.Converter.GetRenamedContactName((chatTabs.SelectedTab as ChatTabPage).contact);
        }

        private void ChatForm_Shown(object sender, EventArgs e)
        {
            (chatTabs.SelectedTab as ChatTabPage).msgTb.Focus();
        }

        private void ChatForm_Load(object sender, EventArgs e)
        {
            try
            {
                //set size of form
                if (Global.settingsDictionary["ISIMsettings"].ContainsKey("chatFormWidth"))
                {
                    // Width and Height are set before the position check, because that check uses
                    // this.Width and this.Height.
                    Width = int.Parse(Global.settingsDictionary["ISIMsettings"]["chatFormWidth"]);
                }

                if (Global.settingsDictionary["ISIMsettings"].ContainsKey("chatFormHeight"))
                {
                    Height = int.Parse(Global.settingsDictionary["ISIMsettings"]["chatFormHeight"]);
                }

                // A position is used only when both coordinates are stored; a missing section or a
                // value that int.Parse rejects lands in the catch, and the window keeps its
                // designer size and position.
                if (Global.settingsDictionary["ISIMsettings"].ContainsKey("chatFormPosX") && Global.settingsDictionary["ISIMsettings"].ContainsKey("chatFormPosY"))
                {
                    int X = int.Parse(Global.settingsDictionary["ISIMsettings"]["chatFormPosX"]);
                    int Y = int.Parse(Global.settingsDictionary["ISIMsettings"]["chatFormPosY"]);

                    //form is out of screen, set position to center
                    if (X >= Screen.PrimaryScreen.WorkingArea.Width - 5 || X < -this.Width + 5)
                    {
                        X = Screen.PrimaryScreen.WorkingArea.Width / 2;
                    }
                    if (Y >= Screen.PrimaryScreen.WorkingArea.Height - 5 || Y < -this.Height + 5)
                    {
                        Y = Screen.PrimaryScreen.WorkingArea.Height / 2;
                    }

                    Location = new Point(X, Y);
                }
            }
            catch (Exception)
            {
                Console.WriteLine("cannot set chatform properties");
            }
        }

        private void ChatForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each tab goes through CloseTab's prompt, so the user confirms every tab with unread
            // messages; one No cancels the close and skips saving the settings. No tab is removed
            // here: the tabs close with the window.
            foreach (ChatTabPage page in chatTabs.TabPages)
            {
                if (!CloseTab(page, false))
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Saved only when the close goes ahead, so a cancelled close leaves the stored values
            // as they were.
            Global.ChangeISIMsettings("chatFormWidth", Width.ToString());
            Global.ChangeISIMsettings("chatFormHeight", Height.ToString());
            Global.ChangeISIMsettings("chatFormPosX", Location.X.ToString());
            Global.ChangeISIMsettings("chatFormPosY", Location.Y.ToString());
        }

        private void chatTabs_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                // Finds which tab header lies under the cursor; a middle click away from all
                // headers does nothing.
                Point point = chatTabs.PointToClient(Cursor.Position);
                for (int i = 0; i < chatTabs.TabCount; i++)
                {
                    if (chatTabs.GetTabRect(i).Contains(point))
                    {
                        CloseTab(chatTabs.TabPages[i] as ChatTabPage);
                        break;
                    }
                }
            }
        }

        private void tabMenu_Opening(object sender, CancelEventArgs e)
        {
            // Item texts are translated again each time the menu opens.
            addToConference.Text = Global.LangManager.Translate("addToConference");
            openProfile.Text = Global.LangManager.Translate("openProfile");
            chatHistory.Text = Global.LangManager.Translate("history");
            closeTab.Text = Global.LangManager.Translate("close");

            Point point = chatTabs.PointToClient(Cursor.Position);
            for (int i = 0; i < chatTabs.TabCount; i++)
            {
                if (chatTabs.GetTabRect(i).Contains(point))
                {
                    clickedTabIndex = i;
                    ISIMContact contact = (chatTabs.TabPages[i] as ChatTabPage).contact;

                    // Call is hidden for protocols without calls; otherwise it toggles between
                    // Call and End call by callStatus.
                    callContact.Visible = (contact.callStatus != CallStatus.callUnsupported);
                    if (callContact.Available)
                    {
                        callContact.Text = (contact.callStatus == CallStatus.none ? Global.LangManager.Translate("call") : Global.LangManager.Translate("endCall"));
                        // The designer's call image is read again from resources, because an
                        // earlier opening may have replaced it with dropCallIcon.
                        ComponentResourceManager resources = new ComponentResourceManager(typeof(ChatForm));
                        if (contact.callStatus == CallStatus.none)
                        {
                            callContact.Image = ((System.Drawing.Image)(resources.GetObject("callContact.Image")));
                        }
                        else
                        {
                            callContact.Image = dropCallIcon;
                        }
                    }

                    // History is offered only when a log file exists, at the same path that
                    // chatHistory_Click opens, built from the tab's Name.
                    chatHistory.Visible = File.Exists(Global.appDataFolder + "conversations" + Path.DirectorySeparatorChar + TextEdit.RemoveInvalidCharactersFromFileName(chatTabs.TabPages[i].Name) + ".txt");
                    openProfile.Visible = (contact.protocol == "facebook");
                    // Add to conference shows only for a tab other than the selected one, whose
                    // contact is already in a call, while the selected contact supports calls.
                    addToConference.Visible = (!(contact.callStatus == CallStatus.none || chatTabs.SelectedTab == chatTabs.TabPages[i] || (chatTabs.SelectedTab as ChatTabPage).contact.callStatus == CallStatus.callUnsupported));
                    // Video shows only during a live call that is the Cyvotra live session of this
                    // contact's conversation, and not for a conference.
                    showVideo.Visible = (contact.callStatus == CallStatus.isLive && Global.OpenForms.mainForm.cyvotra.cyvotraLiveSession == (contact.contactObject as CyvotraContact.ContactObject).conversation && contact.availability != Global.Availability.Conference);

                    Console.WriteLine(contact.callStatus + "" + contact.availability);

                    return;
                }
            }

            // A right click away from every header cancels the menu and clears the stored index.
            clickedTabIndex = -1;
            e.Cancel = true;
        }

        private void closeTab_Click(object sender, EventArgs e)
        {
            if (clickedTabIndex != -1)
            {
                CloseTab(chatTabs.TabPages[clickedTabIndex] as ChatTabPage);
            }
        }

        private void chatHistory_Click(object sender, EventArgs e)
        {
            if (clickedTabIndex != -1)
            {
                // The /Select argument opens Explorer with the log file highlighted instead of
                // opening the file.
                string argument = @"/Select, " + Global.appDataFolder + "conversations" + Path.DirectorySeparatorChar + TextEdit.RemoveInvalidCharactersFromFileName(chatTabs.TabPages[clickedTabIndex].Name) + ".txt";
                System.Diagnostics.ProcessStartInfo Info = new System.Diagnostics.ProcessStartInfo("explorer.exe", argument);
                System.Diagnostics.Process.Start(Info);
            }
        }

        private void callContact_Click(object sender, EventArgs e)
        {
            if (clickedTabIndex != -1)
            {
                // The item stays disabled while MakeCall or EndCall runs, and is enabled again
                // after it returns.
                callContact.Enabled = false;
                ISIMContact contact = (chatTabs.TabPages[clickedTabIndex] as ChatTabPage).contact;
                if (contact.callStatus == CallStatus.none)
                {
                    Global.ISIMFunctions.MakeCall(contact);
                }
                else
                {
                    Global.ISIMFunctions.EndCall(contact);
                }
                callContact.Enabled = true;
            }
        }

        private void addToConference_Click(object sender, EventArgs e)
        {
            if (clickedTabIndex != -1)
            {
                addToConference.Enabled = false;
                // The right-clicked tab's contact is the inviter and the selected tab's contact
                // the receiver; AddToConference takes the receiver first.
                ISIMContact inviter = (chatTabs.TabPages[clickedTabIndex] as ChatTabPage).contact;
                ISIMContact receiver = (chatTabs.SelectedTab as ChatTabPage).contact;
                Global.ISIMFunctions.AddToConference(receiver, inviter);
                addToConference.Enabled = true;
            }
        }

        private void openProfile_Click(object sender, EventArgs e)
        {
            if (clickedTabIndex != -1)
            {
                ISIMContact contact = (chatTabs.TabPages[clickedTabIndex] as ChatTabPage).contact;
                if (contact.protocol == "facebook")
                {
                    //remove domain from id
                    string id = contact.id.Replace("@chat.facebook.com", "");
                    // After the domain is removed, a leading '-' is cut off too before the profile
                    // page is opened.
                    if (id.Substring(0, 1) == "-")
                    {
                        id = id.Substring(1);
                    }

                    System.Diagnostics.Process.Start("http://www.facebook.com/" + id);
                }
            }
        }

        private void showVideo_Click(object sender, EventArgs e)
        {
            if (clickedTabIndex != -1)
            {
                ISIMContact contact = (chatTabs.TabPages[clickedTabIndex] as ChatTabPage).contact;
                if (contact.contactObject is CyvotraContact.ContactObject && Global.OpenForms.mainForm.cyvotra.cyvotraLiveSession == (contact.contactObject as CyvotraContact.ContactObject).conversation)
                {
                    // One shared video window is reused, and created only when none is stored.
                    if (Global.OpenForms.videoRenderForm == null)
                    {
                        Global.OpenForms.videoRenderForm = new VideoRenderForm();
                    }
                    Global.OpenForms.videoRenderForm.Show();
                }
            }
        }

        private void ChatForm_Resize(object sender, EventArgs e)
        {
            if (lastState != WindowState)
            {
                lastState = WindowState;
                // When the window comes back from minimized, the selection logic runs again to
                // mark the visible tab read, redo the layout and focus the message box.
                if (WindowState != FormWindowState.Minimized)
                {
                    chatTabs_SelectedIndexChanged(null, null);
                }
            }
        }
    }
}
