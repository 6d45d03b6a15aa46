/*
 * One chat tab for one contact: a read-only history box, a message box and a send button. Typing,
 * Enter and dropped files in the message box go through Global.ISIMFunctions to send messages,
 * typing notices and files. AddChatMessage is the way in for incoming and outgoing messages: it
 * drops quick duplicates, adds a sender header only when the sender changes, saves the text to the
 * conversation log and appends it to the history box. The tab's Name is the contact id, and
 * ChatForm uses it to find the history file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ISIM
{
    public class ChatTabPage : TabPage
    {
        /// <summary>
        /// May differ from the contact passed to the constructor, since a conference contact is
        /// swapped for the matching contact-list entry.
        /// </summary>
        public ISIMContact contact;
        /// <summary>
        /// Length the text must go past before another typing notice is sent.
        /// </summary>
        int lastTextLength = 0;
        /// <summary>
        /// Sender of the last message shown, used to leave out a repeated sender header.
        /// </summary>
        string lastNick;
        private System.ComponentModel.IContainer components;
        public ConversationRTB convRtb = new ConversationRTB();
        public TextBox msgTb = new TextBox();
        public Button sendBtn = new Button();

        /// <summary>
        /// Holds only the most recent message text and when it arrived, for the duplicate check in
        /// AddChatMessage.
        /// </summary>
        Dictionary<string, DateTime> lastMessage = new Dictionary<string, DateTime>();

        public ChatTabPage(ISIMContact contact)
        {
            InitializeComponent();

            //if contact is from conference, change contact to ValriTec contact (CyvotraContact) and update ChatTabPage on ChatTabChanged event
            if (contact.contactObject is CyvotraContact.ContactObject)
            {
                CyvotraContact.ContactObject cOb = contact.contactObject as CyvotraContact.ContactObject;
                if (cOb.conversation.P_TYPE == ValriTec.SktConversation.TYPE.CONFERENCE)
                {
                    // Invoke runs on the list view's thread and waits, so the swapped contact is
                    // already in place when the next lines use it.
                    Global.OpenForms.mainForm.contactListView.Invoke(new MethodInvoker(() =>
                    {
                        //try to find CyvotraContact in contactListView
                        if (Global.OpenForms.mainForm.contactListView.Items.ContainsKey(contact.id))
                        {
                            // Assigns the constructor parameter, so Name, Text and this.contact
                            // below all use the contact found in the list.
                            contact = (Global.OpenForms.mainForm.contactListView.Items[contact.id] as ContactListViewItem).contact;
                        }
                    }));
                }
            }

            this.Name = contact.id;
            // The renamed contact name and 15 are passed to TextEdit.ShortenText to build the header
            // text.
            this.Text = TextEdit.ShortenText(Global.Converter.GetRenamedContactName(contact), 15);

            //hack for user image on tab header when contact is not shortened
            if (this.Text.Length < 7)
            {
                // Header text shorter than 7 characters gets three spaces added.
                this.Text += "   ";
            }
            
            this.contact = contact;

            convRtb.Size = new System.Drawing.Size(277, 210);
            convRtb.Location = new System.Drawing.Point(0, 0);
            convRtb.ReadOnly = true;
            convRtb.BorderStyle = BorderStyle.FixedSingle;
            convRtb.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
            convRtb.BackColor = Color.White;
            convRtb.Font = Global.chatFont;
            convRtb.KeyPress += convRtb_KeyPress;
            convRtb.LinkClicked += convRtb_LinkClicked;

            msgTb.Size = new System.Drawing.Size(279, 54);
            msgTb.Location = new System.Drawing.Point(0, 212);
            msgTb.Multiline = true;
            msgTb.KeyDown += msgTb_KeyDown;
            msgTb.KeyPress += msgTb_KeyPress;
            msgTb.TextChanged += msgTb_TextChanged;
            msgTb.Font = Global.chatFont;
            msgTb.DragEnter += msgTb_DragEnter;
            msgTb.DragDrop += msgTb_DragDrop;

            // A contact blocked by availability or listed in bannedList gets a disabled message
            // box showing the translated blocked text, and a disabled send button.
            if (contact.availability == Global.Availability.Blocked || Global.settingsDictionary["bannedList"].ContainsKey(contact.id))
            {
                msgTb.Text = Global.LangManager.Translate("blocked");
                msgTb.Enabled = false;
                sendBtn.Enabled = false;
            }

            //Enable file transfer file in textbox only on Cyvotra
            if (contact.protocol == "cyvotra")
            {
                // Only Cyvotra contacts accept dropped files; other tabs never raise the drag
                // events.
                msgTb.AllowDrop = true;
            }

            sendBtn.Image = Image.FromFile(Global.appRunPath + "graphics" + Path.DirectorySeparatorChar + "sendMessageIcon.png");
            sendBtn.Size = new Size(56, 56);
            sendBtn.Location = new System.Drawing.Point(279, 211);
            sendBtn.Click += sendBtn_Click;

            this.Controls.AddRange(new Control[] { convRtb, msgTb, sendBtn });

            string toolTipText = Global.LangManager.Translate("name") + ": " + contact.name + "\nID: " + contact.id + "\n" + Global.LangManager.Translate("protocol") + ": " + contact.protocol + "\n";
            if (!String.IsNullOrEmpty(contact.client))
            {
                toolTipText += Global.LangManager.Translate("client") + ": " + contact.client;
            }
            ToolTipText = toolTipText;
        }

        //drag file to textbox
        private void msgTb_DragDrop(object sender, DragEventArgs e)
        {
            List<string> path_list = new List<string>();

            // All dropped paths are collected and sent to the contact in one SendFiles call.
            Array droppedFiles = (Array)e.Data.GetData(DataFormats.FileDrop);
            for (int i = 0; i < droppedFiles.Length; i++)
            {
                path_list.Add(droppedFiles.GetValue(i).ToString());
            }

            Console.WriteLine(String.Join("\n", path_list.ToArray()));

            Global.ISIMFunctions.SendFiles(contact, path_list);
        }

        private void msgTb_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is shown only for file drops; None for anything else means no drop event fires.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void convRtb_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Uri uri;
            if (!Uri.TryCreate(e.LinkText, UriKind.Absolute, out uri))
            {
                //links detected without scheme (e.g. www.) are web addresses
                if (!Uri.TryCreate("http://" + e.LinkText, UriKind.Absolute, out uri))
                {
                    return;
                }
            }

            if (IsWebLink(uri))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        private static bool IsWebLink(Uri uri)
        {
            // Only http, https, ftp and mailto links are started; any other scheme is ignored.
            return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeFtp || uri.Scheme == Uri.UriSchemeMailto;
        }

        private void convRtb_KeyPress(object sender, KeyPressEventArgs e)
        {
            //append key to message textbox
            if (Control.ModifierKeys != Keys.Control)
            {
                msgTb.AppendText(e.KeyChar.ToString());
                msgTb.Focus();
            }
        }

        private void msgTb_TextChanged(object sender, EventArgs e)
        {
            // Example: typing the first character gives length 1 > 0, so a typing notice is sent
            // and the threshold becomes 51; the next notice comes when the length reaches 52.
            if (msgTb.TextLength > lastTextLength)
            {
                Global.ISIMFunctions.SendComposingNotification(contact);
                lastTextLength = msgTb.TextLength + 50;
            }

            // Clearing the box, as after sending, resets the threshold so the next keystroke sends
            // a notice again.
            if (msgTb.TextLength == 0)
            {
                lastTextLength = 0;
            }
        }

        //prevent beep on enter key
        private void msgTb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void msgTb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (e.Shift)
                {
                    // Shift+Enter puts a line break at the caret by rebuilding Text, then moves
                    // the caret to just after the break.
                    int pos = msgTb.SelectionStart;
                    msgTb.Text = msgTb.Text.Insert(msgTb.SelectionStart, Environment.NewLine);
                    msgTb.SelectionStart = pos + Environment.NewLine.Length;
                    msgTb.ScrollToCaret();
                }
                else if (!e.Control)
                {
                    // Plain Enter sends; Ctrl+Enter does nothing; any Enter is marked handled.
                    sendBtn_Click(null, null);
                }

                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.A) //ctrl + A
            {
                msgTb.SelectAll();
                e.Handled = true;
            }
        }

        //send message
        private void sendBtn_Click(object sender, EventArgs e)
        {
            // Only spaces are removed for this check, so a message of spaces only is neither sent
            // nor cleared.
            if (msgTb.Text.Replace(" ", "").Length > 0)
            {
                Global.ISIMFunctions.SendChatMessage(contact, msgTb.Text, true);
                msgTb.Clear();
            }
            msgTb.Focus();
        }

        //add message to chat
        public void AddChatMessage(ISIMContact contact, string text, DateTime time, string from)
        {
            // A message with the same text as the last one, arriving within 128 ms, is dropped:
            // text at t and again at t+50 ms is shown once, at t+200 ms twice.
            if (lastMessage.ContainsKey(text))
            {
                if (lastMessage[text] > DateTime.Now.AddMilliseconds(-128))
                {
                    return;
                }
            }

            // The sound plays only when the user isn't typing in this tab.
            if (!msgTb.Focused)
            {
                Global.ISIMFunctions.PlaySound(Global.ISIMFunctions.Sounds.incommingMessage, false);
            }

            string parsedText = TextEdit.CloseTags(text);
            int color = 0;

            // The colour code is 1 for the user's own messages, 2 for client messages, and 3 for
            // the contact, whose display name then replaces from.
            if (from == Global.myNick)
            {
                color = 1;
            }
            else if (from == Global.ISIM)
            {
                color = 2;
            }
            else
            {
                color = 3;
                from = Global.Converter.GetRenamedContactName(contact);
            }

            string nickInfo = "";

            // The header with sender and time is written only when the sender differs from the
            // previous message.
            if (lastNick != from)
            {
                nickInfo = "\n[color:" + color + "]" + from + " (" + time.ToString("H:mm:ss  dd/MM/yyyy") + ")[/color:" + color + "]\n";
            }
            lastNick = from;

            // Clearing first keeps only the latest text, so Add can't meet an existing key.
            lastMessage.Clear();
            lastMessage.Add(text, DateTime.Now);

            int scroll = 0;
            // With the history focused, its caret position is passed to Scroll; otherwise 0 is
            // passed.
            if (convRtb.Focused)
            {
                scroll = convRtb.SelectionStart;
            }

            // The log gets the same header and text as the history box, without the trailing line
            // break.
            Global.ISIMFunctions.SaveConversation(contact.id, nickInfo + parsedText);

            convRtb.AppendText(nickInfo + parsedText + "\n");
            convRtb.Scroll(scroll);
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the components container made in InitializeComponent, and the send button's image.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                sendBtn.Image.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
