/*
 * Shows a fixed-size window pre-filled with the stored logins for four chat services and applies
 * only the accounts whose fields differ from those stored values when the connect button is
 * pressed. For each changed account the click handler writes the new values into Login. It then
 * runs a delegate on the main form's thread that disconnects that service, drops its contacts from
 * the contact list and, if the new name is not empty, starts a fresh connection thread. After that
 * the remember setting is stored, the login is either saved or deleted, and the window closes.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ISIM {
    public class ProtocolsForm : Form {
        /// <summary>
        /// Designer container that owns LoginToolTip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
       

        /// <summary>
        /// Fields are filled only after InitializeComponent has created the controls. They take
        /// their text from Login, so the click handler can tell which accounts changed by comparing
        /// them with the same values.
        /// </summary>
        public ProtocolsForm() {
            InitializeComponent();

            // Copies the main form's always-on-top state so this window is not hidden behind it.
            TopMost = Global.OpenForms.mainForm.TopMost;
            // Replaces the designer's default captions with translated ones.
            rememberLoginCheckBox.Text = Global.LangManager.Translate("remember");
            connectButton.Text = Global.LangManager.Translate("connectMe");
            cyvotraName.Text = Login.Cyvotra.username;
            cyvotraPassword.Text = Login.Cyvotra.password;
            facebookEmail.Text = Login.Facebook.userJid;
            facebookPassword.Text = Login.Facebook.password;
            googleEmail.Text = Login.GoogleTalk.userJid;
            googlePassword.Text = Login.GoogleTalk.password;
            icqUin.Text = Login.Icq.uin;
            icqPassword.Text = Login.Icq.password;

            //sets the value of Checkbox
            //if login was saved then this setting is true, if not then it's false
            rememberLoginCheckBox.Checked = (
                !Global.settingsDictionary["ISIMsettings"].ContainsKey("rememberLoginCheckBox")
                || bool.Parse(Global.settingsDictionary["ISIMsettings"]["rememberLoginCheckBox"]));
        }

        /// <summary>
        /// Each of the four blocks runs only when its name or password field differs from the
        /// stored value, so untouched accounts keep their connections. Login is updated before
        /// Invoke, and the delegate reads it back to decide whether to reconnect.
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e) {
            if (Login.Cyvotra.username != cyvotraName.Text || Login.Cyvotra.password != cyvotraPassword.Text) // Cyvotra
            {
                Login.Cyvotra.username = cyvotraName.Text;
                Login.Cyvotra.password = cyvotraPassword.Text;

                // Invoke runs the delegate synchronously on the thread that owns the main form,
                // which also owns the contact list, and this handler waits for it to finish.
                Global.OpenForms.mainForm.Invoke( ( MethodInvoker ) ( ( ) =>
                             {
                                 Global.OpenForms.mainForm.cyvotraDisconnect( );
                                 // Only items tagged exactly "cyvotra" are removed. The other blocks
                                 // use "facebook", "gtalk" and "ICQ", and the string comparison is
                                 // case-sensitive.
                                 foreach (ContactListViewItem ContactItem in new ArrayList(Global.OpenForms.mainForm.contactListView.Items)) {
                                     if (ContactItem.contact.protocol == "cyvotra") {
                                         ContactItem.Remove( );
                                     }
                                 }

                                 // An emptied name field leaves the service disconnected. Any
                                 // non-empty name starts cyvotraOpenConnection on a new thread kept
                                 // in cyvotraThread on the main form.
                                 if (Login.Cyvotra.username.Length > 0 ) {
                                     Global.OpenForms.mainForm.cyvotraThread = new System.Threading.Thread( Global.OpenForms.mainForm.cyvotraOpenConnection );
                                     Global.OpenForms.mainForm.cyvotraThread.Start( );
                                 }
                             } ) );
            }

            if (Login.Facebook.userJid != facebookEmail.Text || Login.Facebook.password != facebookPassword.Text) // Facebook
              {
                  if (facebookEmail.Text.Length > 0 && !facebookEmail.Text.Contains("@chat.facebook.com")) // If a Facebook ID is given, add @chat.facebook.com
                  {
                     facebookEmail.Text += "@chat.facebook.com";
                  }
                  
                  Login.Facebook.userJid = facebookEmail.Text;
                  Login.Facebook.password = facebookPassword.Text;

                  Global.OpenForms.mainForm.Invoke( ( MethodInvoker ) ( ( ) =>
                             {
                                 Global.OpenForms.mainForm.fbDisconnect( );
                                foreach (ContactListViewItem ContactItem in new ArrayList(Global.OpenForms.mainForm.contactListView.Items))
                                 {
                                     if (ContactItem.contact.protocol == "facebook")
                                     {
                                         ContactItem.Remove();
                                     }
                                 }

                                if (Login.Facebook.userJid.Length > 0)
                                 {
                                     Global.OpenForms.mainForm.facebookThread = new System.Threading.Thread(Global.OpenForms.mainForm.facebookOpenConnection);
                                     Global.OpenForms.mainForm.facebookThread.Start();
                                 }
                             } ) );
              }

            // Google Talk takes the address exactly as typed; unlike the Facebook block, no suffix
            // is added.
            if (Login.GoogleTalk.userJid != googleEmail.Text || Login.GoogleTalk.password != googlePassword.Text) // G-Talk
              {
                  Login.GoogleTalk.userJid = googleEmail.Text;
                  Login.GoogleTalk.password = googlePassword.Text;

                  Global.OpenForms.mainForm.Invoke( ( MethodInvoker ) ( ( ) =>
                             {
                                 Global.OpenForms.mainForm.gtDisconnect( );
                                 foreach (ContactListViewItem ContactItem in new ArrayList(Global.OpenForms.mainForm.contactListView.Items))
                                 {
                                     if (ContactItem.contact.protocol == "gtalk")
                                     {
                                         ContactItem.Remove();
                                     }
                                 }

                                 if (Login.GoogleTalk.userJid.Length > 0)
                                 {
                                     Global.OpenForms.mainForm.googleThread = new System.Threading.Thread(Global.OpenForms.mainForm.googleOpenConnection);
                                     Global.OpenForms.mainForm.googleThread.Start();
                                 }
                             } ) );
              }

            // ICQ is keyed on the uin field, and its contacts carry the upper-case tag "ICQ".
            if (Login.Icq.uin != icqUin.Text || Login.Icq.password != icqPassword.Text) // Icq
            {
                Login.Icq.uin = icqUin.Text;
                Login.Icq.password = icqPassword.Text;

                Global.OpenForms.mainForm.Invoke((MethodInvoker)(() =>
                {
                    Global.OpenForms.mainForm.icqDisconnect();
                    foreach (ContactListViewItem ContactItem in new ArrayList(Global.OpenForms.mainForm.contactListView.Items))
                    {
                        if (ContactItem.contact.protocol == "ICQ")
                        {
                            ContactItem.Remove();
                        }
                    }

                    if (Login.Icq.uin.Length > 0)
                    {
                        Global.OpenForms.mainForm.icqThread = new System.Threading.Thread(Global.OpenForms.mainForm.icqOpenConnection);
                        Global.OpenForms.mainForm.icqThread.Start();
                    }
                }));
            }

            // bool.ToString stores "True" or "False", which the constructor reads back with
            // bool.Parse; if the key is missing, the constructor treats the box as checked.
            Global.ChangeISIMsettings("rememberLoginCheckBox", rememberLoginCheckBox.Checked.ToString());

            // Both branches run only after all four blocks have written their values into Login.
            if (rememberLoginCheckBox.Checked)
            {
                Global.ISIMFunctions.SaveLogin();
            }
            else
            {
                Global.ISIMFunctions.DeleteLogin();
            }

            Close();
        }

        /// <summary>
        /// Hands the help address to the shell, which opens it with its associated handler.
        /// </summary>
        private void getFacebookUsername_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            System.Diagnostics.Process.Start("www.facebook.com/username");
        }

        /// <summary>
        /// Releases the designer container and the tooltip it owns before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ProtocolsForm ) );
            this.cyvotraName = new System.Windows.Forms.TextBox( );
            this.cyvotraPassword = new System.Windows.Forms.TextBox( );
            this.facebookEmail = new System.Windows.Forms.TextBox( );
            this.facebookPassword = new System.Windows.Forms.TextBox( );
            this.googleEmail = new System.Windows.Forms.TextBox( );
            this.googlePassword = new System.Windows.Forms.TextBox( );
            this.connectButton = new System.Windows.Forms.Button( );
            this.cyvotraLogo = new System.Windows.Forms.PictureBox( );
            this.fbLogo = new System.Windows.Forms.PictureBox( );
            this.gtLogo = new System.Windows.Forms.PictureBox( );
            this.LoginToolTip = new System.Windows.Forms.ToolTip( this.components );
            this.icqUin = new System.Windows.Forms.TextBox();
            this.rememberLoginCheckBox = new System.Windows.Forms.CheckBox();
            this.icqLogo = new System.Windows.Forms.PictureBox();
            this.icqPassword = new System.Windows.Forms.TextBox();
            this.getFacebookUsername = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.cyvotraLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icqLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // cyvotraName
            // 
            this.cyvotraName.Location = new System.Drawing.Point(85, 9);
            this.cyvotraName.Name = "cyvotraName";
            this.cyvotraName.Size = new System.Drawing.Size( 140, 20 );
            this.cyvotraName.TabIndex = 0;
            this.LoginToolTip.SetToolTip(this.cyvotraName, "Skypename");
            // 
            // cyvotraPassword
            // 
            this.cyvotraPassword.Location = new System.Drawing.Point(85, 35);
            this.cyvotraPassword.Name = "cyvotraPassword";
            this.cyvotraPassword.Size = new System.Drawing.Size( 140, 20 );
            this.cyvotraPassword.TabIndex = 1;
            this.cyvotraPassword.UseSystemPasswordChar = true;
            // 
            // facebookEmail
            // 
            this.facebookEmail.Location = new System.Drawing.Point(85, 80);
            this.facebookEmail.Name = "facebookEmail";
            this.facebookEmail.Size = new System.Drawing.Size( 140, 20 );
            this.facebookEmail.TabIndex = 2;
            this.LoginToolTip.SetToolTip(this.facebookEmail, "Facebook ID. facebook.cz/username -> facebook.com/cynetro -> cynetro");
            // 
            // facebookPassword
            // 
            this.facebookPassword.Location = new System.Drawing.Point(85, 106);
            this.facebookPassword.Name = "facebookPassword";
            this.facebookPassword.Size = new System.Drawing.Size( 140, 20 );
            this.facebookPassword.TabIndex = 3;
            this.facebookPassword.UseSystemPasswordChar = true;
            // 
            // googleEmail
            // 
            this.googleEmail.Location = new System.Drawing.Point(85, 152);
            this.googleEmail.Name = "googleEmail";
            this.googleEmail.Size = new System.Drawing.Size( 140, 20 );
            this.googleEmail.TabIndex = 4;
            this.LoginToolTip.SetToolTip(this.googleEmail, "G-Mail");
            // 
            // googlePassword
            // 
            this.googlePassword.Location = new System.Drawing.Point(85, 178);
            this.googlePassword.Name = "googlePassword";
            this.googlePassword.Size = new System.Drawing.Size( 140, 20 );
            this.googlePassword.TabIndex = 5;
            this.googlePassword.UseSystemPasswordChar = true;
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(148, 289);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(75, 23);
            this.connectButton.TabIndex = 9;
            this.connectButton.Text = "Připoj mě!";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // cyvotraLogo
            // 
            this.cyvotraLogo.Image = ((System.Drawing.Image)(resources.GetObject("cyvotraLogo.Image")));
            this.cyvotraLogo.Location = new System.Drawing.Point(4, 14);
            this.cyvotraLogo.Name = "cyvotraLogo";
            this.cyvotraLogo.Size = new System.Drawing.Size(75, 35);
            this.cyvotraLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.cyvotraLogo.TabIndex = 7;
            this.cyvotraLogo.TabStop = false;
            // 
            // fbLogo
            // 
            this.fbLogo.Image = ((System.Drawing.Image)(resources.GetObject("fbLogo.Image")));
            this.fbLogo.Location = new System.Drawing.Point(24, 82);
            this.fbLogo.Name = "fbLogo";
            this.fbLogo.Size = new System.Drawing.Size(40,40);
            this.fbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.fbLogo.TabIndex = 8;
            this.fbLogo.TabStop = false;
            // 
            // gtLogo
            // 
            this.gtLogo.Image = ((System.Drawing.Image)(resources.GetObject("gtLogo.Image")));
            this.gtLogo.Location = new System.Drawing.Point(24, 154);
            this.gtLogo.Name = "gtLogo";
            this.gtLogo.Size = new System.Drawing.Size(40, 40);
            this.gtLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.gtLogo.TabIndex = 9;
            this.gtLogo.TabStop = false;
            // 
            // icqUin
            // 
            this.icqUin.Location = new System.Drawing.Point(83, 219);
            this.icqUin.Name = "icqUin";
            this.icqUin.Size = new System.Drawing.Size(140, 20);
            this.icqUin.TabIndex = 6;
            this.LoginToolTip.SetToolTip(this.icqUin, "ICQ uin");
            // 
            // rememberLoginCheckBox
            // 
            this.rememberLoginCheckBox.AutoSize = true;
            this.rememberLoginCheckBox.Location = new System.Drawing.Point(24, 293);
            this.rememberLoginCheckBox.Name = "rememberLoginCheckBox";
            this.rememberLoginCheckBox.Size = new System.Drawing.Size(89, 17);
            this.rememberLoginCheckBox.TabIndex = 8;
            this.rememberLoginCheckBox.Text = "Zapamatovat";
            this.rememberLoginCheckBox.UseVisualStyleBackColor = true;
            // 
            // icqLogo
            // 
            this.icqLogo.Image = ((System.Drawing.Image)(resources.GetObject("icqLogo.Image")));
            this.icqLogo.Location = new System.Drawing.Point(22, 221);
            this.icqLogo.Name = "icqLogo";
            this.icqLogo.Size = new System.Drawing.Size(40, 40);
            this.icqLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.icqLogo.TabIndex = 13;
            this.icqLogo.TabStop = false;
            // 
            // icqPassword
            // 
            this.icqPassword.Location = new System.Drawing.Point(83, 245);
            this.icqPassword.Name = "icqPassword";
            this.icqPassword.Size = new System.Drawing.Size(140, 20);
            this.icqPassword.TabIndex = 7;
            this.icqPassword.UseSystemPasswordChar = true;
            // 
            // getFacebookUsername
            // 
            this.getFacebookUsername.AutoSize = true;
            this.getFacebookUsername.Cursor = System.Windows.Forms.Cursors.Help;
            this.getFacebookUsername.Location = new System.Drawing.Point(82, 64);
            this.getFacebookUsername.Name = "getFacebookUsername";
            this.getFacebookUsername.Size = new System.Drawing.Size(126, 13);
            this.getFacebookUsername.TabIndex = 14;
            this.getFacebookUsername.TabStop = true;
            this.getFacebookUsername.Text = "facebook.com/username";
            this.getFacebookUsername.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.getFacebookUsername_LinkClicked);
            // 
            // ProtocolsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 235, 324 );
            this.Controls.Add( this.getFacebookUsername );
            this.Controls.Add( this.icqLogo );
            this.Controls.Add( this.icqPassword );
            this.Controls.Add( this.icqUin );
            this.Controls.Add( this.rememberLoginCheckBox );
            this.Controls.Add( this.gtLogo );
            this.Controls.Add( this.fbLogo );
            this.Controls.Add( this.cyvotraLogo );
            this.Controls.Add( this.connectButton );
            this.Controls.Add( this.googlePassword );
            this.Controls.Add( this.googleEmail );
            this.Controls.Add( this.facebookPassword );
            this.Controls.Add( this.facebookEmail );
            this.Controls.Add( this.cyvotraPassword );
            this.Controls.Add( this.cyvotraName );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProtocolsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Protocols login";
            ((System.ComponentModel.ISupportInitialize)(this.cyvotraLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icqLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// Created and placed by InitializeComponent. Tab order runs through the Cyvotra, Facebook,
        /// Google Talk and ICQ fields (0 to 7), then the remember box (8) and the connect button
        /// (9).
        /// </summary>
        private TextBox cyvotraName;
        private TextBox cyvotraPassword;
        private TextBox facebookEmail;
        private TextBox facebookPassword;
        private TextBox googleEmail;
        private TextBox googlePassword;
        private Button connectButton;
        private PictureBox cyvotraLogo;
        private PictureBox fbLogo;
        private PictureBox gtLogo;
        private ToolTip LoginToolTip;
        private System.Windows.Forms.CheckBox rememberLoginCheckBox;
        private PictureBox icqLogo;
        private System.Windows.Forms.TextBox icqPassword;
        private System.Windows.Forms.TextBox icqUin;
        private System.Windows.Forms.LinkLabel getFacebookUsername;
    }
}
