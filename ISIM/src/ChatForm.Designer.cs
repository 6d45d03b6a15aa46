using System.Windows.Forms;

namespace ISIM
{
    partial class ChatForm
    {
        private System.ComponentModel.IContainer components = null;
        public ChatTab chatTabs;
        private ToolStripMenuItem closeTab;
        private ToolStripMenuItem chatHistory;
        private ToolStripMenuItem callContact;
        private ToolStripMenuItem addToConference;
        private ContextMenuStrip tabMenu;
        private ToolStripMenuItem openProfile;
        private ToolStripMenuItem showVideo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChatForm));
            this.tabMenu = new ContextMenuStrip(this.components);
            this.callContact = new System.Windows.Forms.ToolStripMenuItem();
            this.callContact.Image = ((System.Drawing.Image)(resources.GetObject("callContact.Image")));
            this.callContact.Name = "callContact";
            this.callContact.Size = new System.Drawing.Size(184, 22);
            this.callContact.Text = "Volat";
            this.callContact.Click += new System.EventHandler(this.callContact_Click);

            this.addToConference = new System.Windows.Forms.ToolStripMenuItem();
            this.addToConference.Image = (System.Drawing.Image)resources.GetObject("addToConference.Image");
            this.addToConference.Name = "addToConference";
            this.addToConference.Size = new System.Drawing.Size(184, 22);
            this.addToConference.Text = "Přidat do konference";
            this.addToConference.Click += new System.EventHandler(this.addToConference_Click);

            this.showVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.showVideo.Image = resources.GetObject("showVideo.Image") as System.Drawing.Image;
            this.showVideo.Name = "showVideo";
            this.showVideo.Size = new System.Drawing.Size(184, 22);
            this.showVideo.Text = "Video (test)";
            this.showVideo.Click += new System.EventHandler(this.showVideo_Click);

            this.openProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.openProfile.Image = resources.GetObject("openProfile.Image") as System.Drawing.Image;
            this.openProfile.Name = "openProfile";
            this.openProfile.Size = new System.Drawing.Size(184, 22);
            this.openProfile.Text = "Otevřít profil";
            this.openProfile.Click += new System.EventHandler(this.openProfile_Click);

            this.chatHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.chatHistory.Image = (System.Drawing.Image)resources.GetObject("chatHistory.Image");
            this.chatHistory.Name = "chatHistory";
            this.chatHistory.Size = new System.Drawing.Size(184, 22);
            this.chatHistory.Text = "Historie";
            this.chatHistory.Click += new System.EventHandler(this.chatHistory_Click);

            this.closeTab = new System.Windows.Forms.ToolStripMenuItem();
            this.closeTab.Image = (System.Drawing.Image)resources.GetObject("closeTab.Image");
            this.closeTab.Name = "closeTab";
            this.closeTab.Size = new System.Drawing.Size(184, 22);
            this.closeTab.Text = "Zavřít";
            this.closeTab.Click += new System.EventHandler(this.closeTab_Click);

            this.chatTabs = new ChatTab();
            this.tabMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMenu
            // 
            this.tabMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.callContact,
            this.addToConference,
            this.showVideo,
            this.openProfile,
            this.chatHistory,
            this.closeTab});
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.Size = new System.Drawing.Size(185, 136);
            this.tabMenu.Opening += new System.ComponentModel.CancelEventHandler(this.tabMenu_Opening);
            // 
            // chatTabs
            // 
            this.chatTabs.ContextMenuStrip = this.tabMenu;
            this.chatTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chatTabs.Location = new System.Drawing.Point(0, 0);
            this.chatTabs.Name = "chatTabs";
            this.chatTabs.SelectedIndex = 0;
            this.chatTabs.ShowToolTips = true;
            this.chatTabs.Size = new System.Drawing.Size(400, 329);
            this.chatTabs.TabIndex = 0;
            this.chatTabs.SelectedIndexChanged += new System.EventHandler(this.chatTabs_SelectedIndexChanged);
            this.chatTabs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chatTabs_MouseClick);
            // 
            // ChatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 329);
            this.Controls.Add(this.chatTabs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChatForm";
            this.Text = "ChatForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChatForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ChatForm_FormClosed);
            this.Load += new System.EventHandler(this.ChatForm_Load);
            this.Shown += new System.EventHandler(this.ChatForm_Shown);
            this.Resize += new System.EventHandler(this.ChatForm_Resize);
            this.tabMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
