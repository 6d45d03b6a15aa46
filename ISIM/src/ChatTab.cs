/*
 * The tab strip of the chat window, one ChatTabPage per contact id. A new tab starts with the last
 * lines of the contact's conversation log. Headers are drawn here from each page's contact: the
 * status icon before the name, orange behind unread messages, blue while the contact types or
 * calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ISIM
{
    public class ChatTab : TabControl
    {
        public ChatTab()
        {
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.Padding = new Point(12, 4);
            this.DrawItem += ChatTab_DrawItem;
            this.Resize += ChatTabs_Resize;
        }

        public void AddTab(ISIMContact contact, bool select)
        {
            if (!TabPages.ContainsKey(contact.id))
            {
                ChatTabPage page = new ChatTabPage(contact);
                TabPages.Add(page);
                page.convRtb.AppendText(Global.ISIMFunctions.LoadConversation(contact.id));
                page.convRtb.Scroll(0);
                ChatTabs_Resize(null, null);
            }

            if (select)
                SelectedTab = TabPages[contact.id];
        }

        public void RemoveTab(ChatTabPage page)
        {
            Focus(); // Mono's TabControl fails when the focus leaves a removed page before its selection moves
            TabPages.Remove(page);
            page.Dispose();
        }

        // the history box fills the page above the message box and the send button
        public void ChatTabs_Resize(object sender, EventArgs e)
        {
            Rectangle r = DisplayRectangle;
            foreach (ChatTabPage page in TabPages)
            {
                page.convRtb.SetBounds(0, 0, r.Width, r.Height - 58);
                page.msgTb.SetBounds(0, r.Height - 56, r.Width - 57, 56);
                page.sendBtn.SetBounds(r.Width - 56, r.Height - 56, 56, 56);
            }
        }

        private void ChatTab_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabCount)
                return;

            ChatTabPage page = (ChatTabPage)TabPages[e.Index];
            ISIMContact contact = page.contact;

            Brush back = (e.Index == SelectedIndex) ? Brushes.White : SystemBrushes.Control;
            if (contact.unreadedMessage)
                back = Brushes.Orange;
            else if (contact.isComposingMessage || contact.callStatus == CallStatus.isLive || contact.callStatus == CallStatus.ringingContact)
                back = Brushes.SkyBlue;
            e.Graphics.FillRectangle(back, e.Bounds);

            Global.Availability availability = Global.settingsDictionary["bannedList"].ContainsKey(contact.id) ? Global.Availability.Blocked : contact.availability;
            e.Graphics.DrawImage(Global.Converter.GetContactAvailabilityImage(availability), e.Bounds.Left + 4, e.Bounds.Top + (e.Bounds.Height - 12) / 2, 12, 12);
            e.Graphics.DrawString(page.Text, Font, Brushes.Black, e.Bounds.Left + 18, e.Bounds.Top + (e.Bounds.Height - Font.Height) / 2);
        }
    }
}
