namespace ISIM
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ContactListView contactListView;
        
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
        private System.Windows.Forms.ComboBox availabilityCB;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem mainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem protocolsLogin;
        private System.Windows.Forms.ToolStripMenuItem preferencesItem;
        private System.Windows.Forms.ContextMenuStrip contactMenu;
        private System.Windows.Forms.ToolStripMenuItem blockContact;
        private System.Windows.Forms.ToolStripMenuItem removeContact;
        private System.Windows.Forms.ToolStripMenuItem remindWhenAvailable;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem closeISIM;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip notifyIconMenu;
        private System.Windows.Forms.ToolStripMenuItem showGuiItem;
        private System.Windows.Forms.ToolStripMenuItem closeISIMItem;
        private System.Windows.Forms.ToolStripMenuItem renameContact;
        private System.Windows.Forms.ToolStripMenuItem newCyvotraContact;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem quickMenu;
        public System.Windows.Forms.ToolStripMenuItem muteMic;
        private System.Windows.Forms.ToolStripMenuItem topMost;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem aboutISIM;
        private System.Windows.Forms.ToolStripMenuItem bugReportItem;
        private System.Windows.Forms.ToolStripMenuItem cyvotraAccount;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdates;
        private System.Windows.Forms.ToolStripMenuItem favouriteContact;
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Oblíbený", System.Windows.Forms.HorizontalAlignment.Center);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Online", System.Windows.Forms.HorizontalAlignment.Center);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Offline", System.Windows.Forms.HorizontalAlignment.Center);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.contactListView = new ISIM.ContactListView();
            this.contactMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameContact = new System.Windows.Forms.ToolStripMenuItem();
            this.remindWhenAvailable = new System.Windows.Forms.ToolStripMenuItem();
            this.favouriteContact = new System.Windows.Forms.ToolStripMenuItem();
            this.blockContact = new System.Windows.Forms.ToolStripMenuItem();
            this.removeContact = new System.Windows.Forms.ToolStripMenuItem();
            this.availabilityCB = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.mainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesItem = new System.Windows.Forms.ToolStripMenuItem();
            this.protocolsLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.newCyvotraContact = new System.Windows.Forms.ToolStripMenuItem();
            this.cyvotraAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.closeISIM = new System.Windows.Forms.ToolStripMenuItem();
            this.quickMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.muteMic = new System.Windows.Forms.ToolStripMenuItem();
            this.topMost = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutISIM = new System.Windows.Forms.ToolStripMenuItem();
            this.bugReportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showGuiItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeISIMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.notifyIconMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contactListView
            // 
            this.contactListView.ContextMenuStrip = this.contactMenu;
            this.contactListView.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewGroup1.Header = "Oblíbený";
            listViewGroup1.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            listViewGroup1.Name = "favouriteListViewGroup";
            listViewGroup2.Header = "Online";
            listViewGroup2.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            listViewGroup2.Name = "onlineListViewGroup";
            listViewGroup3.Header = "Offline";
            listViewGroup3.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            listViewGroup3.Name = "offlineListViewGroup";
            this.contactListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3});
            this.contactListView.Location = new System.Drawing.Point(0, 0);
            this.contactListView.Margin = new System.Windows.Forms.Padding(0);
            this.contactListView.MultiSelect = false;
            this.contactListView.Name = "contactListView";
            this.contactListView.OwnerDraw = true;
            this.contactListView.Size = new System.Drawing.Size(209, 350);
            this.contactListView.TabIndex = 1;
            this.contactListView.UseCompatibleStateImageBehavior = false;
            this.contactListView.View = System.Windows.Forms.View.Tile;
            this.contactListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.contactListView_DrawItem);
            this.contactListView.DoubleClick += new System.EventHandler(this.contactListView_DoubleClick);
            this.contactListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.contactListView_KeyDown);
            this.contactListView.Resize += new System.EventHandler(this.contactListView_Resize);
            // 
            // contactMenu
            // 
            this.contactMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameContact,
            this.remindWhenAvailable,
            this.favouriteContact,
            this.blockContact,
            this.removeContact});
            this.contactMenu.Name = "contactMenu";
            this.contactMenu.Size = new System.Drawing.Size(170, 114);
            this.contactMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contactMenu_Opening);
            // 
            // renameContact
            // 
            this.renameContact.Image = ((System.Drawing.Image)(resources.GetObject("renameContact.Image")));
            this.renameContact.Name = "renameContact";
            this.renameContact.Size = new System.Drawing.Size(169, 22);
            this.renameContact.Text = "Přejmenovat";
            this.renameContact.Click += new System.EventHandler(this.renameContact_Click);
            // 
            // remindWhenAvailable
            // 
            this.remindWhenAvailable.Image = ((System.Drawing.Image)(resources.GetObject("remindWhenAvailable.Image")));
            this.remindWhenAvailable.Name = "remindWhenAvailable";
            this.remindWhenAvailable.Size = new System.Drawing.Size(169, 22);
            this.remindWhenAvailable.Text = "Hlídat dostupnost";
            this.remindWhenAvailable.Click += new System.EventHandler(this.remindWhenAvailable_Click);
            // 
            // favouriteContact
            // 
            this.favouriteContact.Image = ((System.Drawing.Image)(resources.GetObject("favouriteContact.Image")));
            this.favouriteContact.Name = "favouriteContact";
            this.favouriteContact.Size = new System.Drawing.Size(169, 22);
            this.favouriteContact.Text = "Oblíbený";
            this.favouriteContact.Click += new System.EventHandler(this.favouriteContact_Click);
            // 
            // blockContact
            // 
            this.blockContact.Image = ((System.Drawing.Image)(resources.GetObject("blockContact.Image")));
            this.blockContact.Name = "blockContact";
            this.blockContact.Size = new System.Drawing.Size(169, 22);
            this.blockContact.Text = "Blokovat";
            this.blockContact.Click += new System.EventHandler(this.blockContact_Click);
            // 
            // removeContact
            // 
            this.removeContact.Image = ((System.Drawing.Image)(resources.GetObject("removeContact.Image")));
            this.removeContact.Name = "removeContact";
            this.removeContact.Size = new System.Drawing.Size(169, 22);
            this.removeContact.Text = "Smazat";
            this.removeContact.Click += new System.EventHandler(this.removeContact_Click);
            // 
            // availabilityCB
            // 
            this.availabilityCB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availabilityCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.availabilityCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.availabilityCB.FormattingEnabled = true;
            this.availabilityCB.ItemHeight = 25;
            this.availabilityCB.Items.AddRange(new object[] {
            "Online",
            "AFK",
            "DND",
            "Invisible"});
            this.availabilityCB.Location = new System.Drawing.Point(0, 350);
            this.availabilityCB.Margin = new System.Windows.Forms.Padding(0);
            this.availabilityCB.Name = "availabilityCB";
            this.availabilityCB.Size = new System.Drawing.Size(209, 33);
            this.availabilityCB.TabIndex = 2;
            this.availabilityCB.SelectedIndexChanged += new System.EventHandler(this.availabilityCB_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.contactListView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.availabilityCB, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(209, 383);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuItem,
            this.quickMenu,
            this.helpMenu});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(209, 24);
            this.mainMenu.TabIndex = 4;
            this.mainMenu.Text = "menuStrip1";
            // 
            // mainMenuItem
            // 
            this.mainMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preferencesItem,
            this.protocolsLogin,
            this.toolStripSeparator1,
            this.newCyvotraContact,
            this.cyvotraAccount,
            this.toolStripSeparator2,
            this.closeISIM});
            this.mainMenuItem.Name = "mainMenuItem";
            this.mainMenuItem.Size = new System.Drawing.Size(53, 20);
            this.mainMenuItem.Text = "Hlavní";
            this.mainMenuItem.DropDownOpening += new System.EventHandler(this.mainMenuItem_DropDownOpening);
            // 
            // preferencesItem
            // 
            this.preferencesItem.Image = ((System.Drawing.Image)(resources.GetObject("preferencesItem.Image")));
            this.preferencesItem.Name = "preferencesItem";
            this.preferencesItem.Size = new System.Drawing.Size(178, 22);
            this.preferencesItem.Text = "Nastavení";
            this.preferencesItem.Click += new System.EventHandler(this.preferencesItem_Click);
            // 
            // protocolsLogin
            // 
            this.protocolsLogin.Image = ((System.Drawing.Image)(resources.GetObject("protocolsLogin.Image")));
            this.protocolsLogin.Name = "protocolsLogin";
            this.protocolsLogin.Size = new System.Drawing.Size(178, 22);
            this.protocolsLogin.Text = "Protokoly";
            this.protocolsLogin.Click += new System.EventHandler(this.protocolsLogin_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // newCyvotraContact
            // 
            this.newCyvotraContact.Image = ((System.Drawing.Image)(resources.GetObject("newCyvotraContact.Image")));
            this.newCyvotraContact.Name = "newCyvotraContact";
            this.newCyvotraContact.Size = new System.Drawing.Size(178, 22);
            this.newCyvotraContact.Text = "Nový cyvotra kontakt";
            this.newCyvotraContact.Click += new System.EventHandler(this.newCyvotraContact_Click);
            // 
            // cyvotraAccount
            // 
            this.cyvotraAccount.Image = ((System.Drawing.Image)(resources.GetObject("cyvotraAccount.Image")));
            this.cyvotraAccount.Name = "cyvotraAccount";
            this.cyvotraAccount.Size = new System.Drawing.Size(178, 22);
            this.cyvotraAccount.Text = "Cyvotra profil";
            this.cyvotraAccount.Click += new System.EventHandler(this.cyvotraAccount_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            // 
            // closeISIM
            // 
            this.closeISIM.Image = ((System.Drawing.Image)(resources.GetObject("closeISIM.Image")));
            this.closeISIM.Name = "closeISIM";
            this.closeISIM.Size = new System.Drawing.Size(178, 22);
            this.closeISIM.Text = "Ukončit";
            this.closeISIM.Click += new System.EventHandler(this.closeISIM_Click);
            // 
            // quickMenu
            // 
            this.quickMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.muteMic,
            this.topMost});
            this.quickMenu.Name = "quickMenu";
            this.quickMenu.Size = new System.Drawing.Size(54, 20);
            this.quickMenu.Text = "Rychlé";
            // 
            // muteMic
            // 
            this.muteMic.Image = ((System.Drawing.Image)(resources.GetObject("muteMic.Image")));
            this.muteMic.Name = "muteMic";
            this.muteMic.Size = new System.Drawing.Size(165, 22);
            this.muteMic.Text = "Ztlumit mikrofon";
            this.muteMic.Click += new System.EventHandler(this.muteMic_Click);
            // 
            // topMost
            // 
            this.topMost.CheckOnClick = true;
            this.topMost.Image = ((System.Drawing.Image)(resources.GetObject("topMost.Image")));
            this.topMost.Name = "topMost";
            this.topMost.Size = new System.Drawing.Size(165, 22);
            this.topMost.Text = "Vždy nahoře";
            this.topMost.Click += new System.EventHandler(this.topMost_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutISIM,
            this.bugReportItem,
            this.checkForUpdates});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(57, 20);
            this.helpMenu.Text = "Pomoc";
            // 
            // aboutISIM
            // 
            this.aboutISIM.Image = ((System.Drawing.Image)(resources.GetObject("aboutISIM.Image")));
            this.aboutISIM.Name = "aboutISIM";
            this.aboutISIM.Size = new System.Drawing.Size(203, 22);
            this.aboutISIM.Text = "O programu";
            this.aboutISIM.Click += new System.EventHandler(this.aboutISIM_Click);
            // 
            // bugReportItem
            // 
            this.bugReportItem.Image = ((System.Drawing.Image)(resources.GetObject("bugReportItem.Image")));
            this.bugReportItem.Name = "bugReportItem";
            this.bugReportItem.Size = new System.Drawing.Size(203, 22);
            this.bugReportItem.Text = "Bug report";
            this.bugReportItem.Click += new System.EventHandler(this.bugReportItem_Click);
            // 
            // checkForUpdates
            // 
            this.checkForUpdates.Image = ((System.Drawing.Image)(resources.GetObject("checkForUpdates.Image")));
            this.checkForUpdates.Name = "checkForUpdates";
            this.checkForUpdates.Size = new System.Drawing.Size(203, 22);
            this.checkForUpdates.Text = "Zkontrolovat aktualizace";
            this.checkForUpdates.Click += new System.EventHandler(this.checkForUpdates_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyIconMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "ISIM messenger";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // notifyIconMenu
            // 
            this.notifyIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showGuiItem,
            this.closeISIMItem});
            this.notifyIconMenu.Name = "notifyIconMenu";
            this.notifyIconMenu.Size = new System.Drawing.Size(118, 48);
            // 
            // showGuiItem
            // 
            this.showGuiItem.Image = ((System.Drawing.Image)(resources.GetObject("showGuiItem.Image")));
            this.showGuiItem.Name = "showGuiItem";
            this.showGuiItem.Size = new System.Drawing.Size(117, 22);
            this.showGuiItem.Text = "Zobrazit";
            this.showGuiItem.Click += new System.EventHandler(this.showGuiItem_Click);
            // 
            // closeISIMItem
            // 
            this.closeISIMItem.Image = ((System.Drawing.Image)(resources.GetObject("closeISIMItem.Image")));
            this.closeISIMItem.Name = "closeISIMItem";
            this.closeISIMItem.Size = new System.Drawing.Size(117, 22);
            this.closeISIMItem.Text = "Ukončit";
            this.closeISIMItem.Click += new System.EventHandler(this.closeISIM_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(209, 407);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.mainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "ISIM messenger";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.contactMenu.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.notifyIconMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
