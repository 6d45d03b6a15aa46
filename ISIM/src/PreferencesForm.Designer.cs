namespace ISIM
{
    partial class PreferencesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesForm));
            this.awayReason = new System.Windows.Forms.TextBox();
            this.autoRespondCheckBox = new System.Windows.Forms.CheckBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.myNickTextBox = new System.Windows.Forms.TextBox();
            this.micDeviceSelector = new System.Windows.Forms.ComboBox();
            this.speakerDeviceSelector = new System.Windows.Forms.ComboBox();
            this.videoDeviceSelector = new System.Windows.Forms.ComboBox();
            this.enableEmoticons = new System.Windows.Forms.CheckBox();
            this.muteSounds = new System.Windows.Forms.CheckBox();
            this.runOnStartUp = new System.Windows.Forms.CheckBox();
            this.preferencesToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.deleteConversations = new System.Windows.Forms.Button();
            this.languageSelector = new System.Windows.Forms.ComboBox();
            this.nickLabel = new System.Windows.Forms.Label();
            this.awayReasonLabel = new System.Windows.Forms.Label();
            this.webCamLabel = new System.Windows.Forms.Label();
            this.speakerLabel = new System.Windows.Forms.Label();
            this.micLabel = new System.Windows.Forms.Label();
            this.changeFont = new System.Windows.Forms.Button();
            this.dontActivateChatWindow = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // awayReason
            // 
            this.awayReason.Location = new System.Drawing.Point(18, 74);
            this.awayReason.Name = "awayReason";
            this.awayReason.Size = new System.Drawing.Size(228, 20);
            this.awayReason.TabIndex = 0;
            this.preferencesToolTip.SetToolTip(this.awayReason, "Zpráva v automatické odpovědi");
            // 
            // autoRespondCheckBox
            // 
            this.autoRespondCheckBox.AutoSize = true;
            this.autoRespondCheckBox.Location = new System.Drawing.Point(10, 38);
            this.autoRespondCheckBox.Name = "autoRespondCheckBox";
            this.autoRespondCheckBox.Size = new System.Drawing.Size(236, 17);
            this.autoRespondCheckBox.TabIndex = 1;
            this.autoRespondCheckBox.Text = "Automatické odpovídání při AFK nebo DND";
            this.autoRespondCheckBox.UseVisualStyleBackColor = true;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(90, 301);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 3;
            this.saveButton.Text = "Uložit!";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // myNickTextBox
            // 
            this.myNickTextBox.Location = new System.Drawing.Point(56, 6);
            this.myNickTextBox.Name = "myNickTextBox";
            this.myNickTextBox.Size = new System.Drawing.Size(190, 20);
            this.myNickTextBox.TabIndex = 4;
            // 
            // micDeviceSelector
            // 
            this.micDeviceSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.micDeviceSelector.FormattingEnabled = true;
            this.micDeviceSelector.Location = new System.Drawing.Point(56, 161);
            this.micDeviceSelector.Name = "micDeviceSelector";
            this.micDeviceSelector.Size = new System.Drawing.Size(190, 21);
            this.micDeviceSelector.TabIndex = 8;
            this.micDeviceSelector.SelectedIndexChanged += new System.EventHandler(this.micDeviceSelector_SelectedIndexChanged);
            // 
            // speakerDeviceSelector
            // 
            this.speakerDeviceSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.speakerDeviceSelector.FormattingEnabled = true;
            this.speakerDeviceSelector.Location = new System.Drawing.Point(56, 134);
            this.speakerDeviceSelector.Name = "speakerDeviceSelector";
            this.speakerDeviceSelector.Size = new System.Drawing.Size(190, 21);
            this.speakerDeviceSelector.TabIndex = 7;
            this.speakerDeviceSelector.SelectedIndexChanged += new System.EventHandler(this.micDeviceSelector_SelectedIndexChanged);
            // 
            // videoDeviceSelector
            // 
            this.videoDeviceSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.videoDeviceSelector.FormattingEnabled = true;
            this.videoDeviceSelector.Location = new System.Drawing.Point(56, 106);
            this.videoDeviceSelector.Name = "videoDeviceSelector";
            this.videoDeviceSelector.Size = new System.Drawing.Size(190, 21);
            this.videoDeviceSelector.TabIndex = 6;
            this.videoDeviceSelector.SelectedIndexChanged += new System.EventHandler(this.videoDeviceSelector_SelectedIndexChanged);
            // 
            // enableEmoticons
            // 
            this.enableEmoticons.AutoSize = true;
            this.enableEmoticons.Location = new System.Drawing.Point(10, 197);
            this.enableEmoticons.Name = "enableEmoticons";
            this.enableEmoticons.Size = new System.Drawing.Size(63, 17);
            this.enableEmoticons.TabIndex = 9;
            this.enableEmoticons.Text = "Smajlíci";
            this.enableEmoticons.UseVisualStyleBackColor = true;
            // 
            // muteSounds
            // 
            this.muteSounds.AutoSize = true;
            this.muteSounds.Location = new System.Drawing.Point(10, 218);
            this.muteSounds.Name = "muteSounds";
            this.muteSounds.Size = new System.Drawing.Size(88, 17);
            this.muteSounds.TabIndex = 10;
            this.muteSounds.Text = "Ztlumit zvuky";
            this.muteSounds.UseVisualStyleBackColor = true;
            // 
            // runOnStartUp
            // 
            this.runOnStartUp.AutoSize = true;
            this.runOnStartUp.Location = new System.Drawing.Point(144, 197);
            this.runOnStartUp.Name = "runOnStartUp";
            this.runOnStartUp.Size = new System.Drawing.Size(102, 17);
            this.runOnStartUp.TabIndex = 12;
            this.runOnStartUp.Text = "Spustit po startu";
            this.runOnStartUp.UseVisualStyleBackColor = true;
            // 
            // deleteConversations
            // 
            this.deleteConversations.Location = new System.Drawing.Point(158, 267);
            this.deleteConversations.Name = "deleteConversations";
            this.deleteConversations.Size = new System.Drawing.Size(88, 24);
            this.deleteConversations.TabIndex = 13;
            this.deleteConversations.Text = "Smazat historii";
            this.preferencesToolTip.SetToolTip(this.deleteConversations, "Smaže všechny konverzace (otevřené ne)");
            this.deleteConversations.UseVisualStyleBackColor = true;
            this.deleteConversations.Click += new System.EventHandler(this.deleteConversations_Click);
            // 
            // languageSelector
            // 
            this.languageSelector.FormattingEnabled = true;
            this.languageSelector.Items.AddRange(new object[] {
            "English",
            "Česky"});
            this.languageSelector.Location = new System.Drawing.Point(10, 270);
            this.languageSelector.Name = "languageSelector";
            this.languageSelector.Size = new System.Drawing.Size(96, 21);
            this.languageSelector.TabIndex = 15;
            // 
            // nickLabel
            // 
            this.nickLabel.AutoSize = true;
            this.nickLabel.Location = new System.Drawing.Point(15, 9);
            this.nickLabel.Name = "nickLabel";
            this.nickLabel.Size = new System.Drawing.Size(29, 13);
            this.nickLabel.TabIndex = 16;
            this.nickLabel.Text = "Nick";
            // 
            // awayReasonLabel
            // 
            this.awayReasonLabel.AutoSize = true;
            this.awayReasonLabel.Location = new System.Drawing.Point(15, 58);
            this.awayReasonLabel.Name = "awayReasonLabel";
            this.awayReasonLabel.Size = new System.Drawing.Size(107, 13);
            this.awayReasonLabel.TabIndex = 18;
            this.awayReasonLabel.Text = "Důvod nepřítomnosti";
            // 
            // webCamLabel
            // 
            this.webCamLabel.AutoSize = true;
            this.webCamLabel.Location = new System.Drawing.Point(2, 111);
            this.webCamLabel.Name = "webCamLabel";
            this.webCamLabel.Size = new System.Drawing.Size(51, 13);
            this.webCamLabel.TabIndex = 20;
            this.webCamLabel.Text = "WebCam";
            // 
            // speakerLabel
            // 
            this.speakerLabel.AutoSize = true;
            this.speakerLabel.Location = new System.Drawing.Point(2, 139);
            this.speakerLabel.Name = "speakerLabel";
            this.speakerLabel.Size = new System.Drawing.Size(47, 13);
            this.speakerLabel.TabIndex = 21;
            this.speakerLabel.Text = "Speaker";
            // 
            // micLabel
            // 
            this.micLabel.AutoSize = true;
            this.micLabel.Location = new System.Drawing.Point(2, 166);
            this.micLabel.Name = "micLabel";
            this.micLabel.Size = new System.Drawing.Size(24, 13);
            this.micLabel.TabIndex = 22;
            this.micLabel.Text = "Mic";
            // 
            // changeFont
            // 
            this.changeFont.Location = new System.Drawing.Point(144, 218);
            this.changeFont.Name = "changeFont";
            this.changeFont.Size = new System.Drawing.Size(88, 23);
            this.changeFont.TabIndex = 23;
            this.changeFont.Text = "Změnit písmo";
            this.changeFont.UseVisualStyleBackColor = true;
            this.changeFont.Click += new System.EventHandler(this.changeFont_Click);
            // 
            // dontActivateChatWindow
            // 
            this.dontActivateChatWindow.AutoSize = true;
            this.dontActivateChatWindow.Location = new System.Drawing.Point(10, 241);
            this.dontActivateChatWindow.Name = "dontActivateChatWindow";
            this.dontActivateChatWindow.Size = new System.Drawing.Size(187, 17);
            this.dontActivateChatWindow.TabIndex = 24;
            this.dontActivateChatWindow.Text = "Zabránit vyskakování okna chatu";
            this.dontActivateChatWindow.UseVisualStyleBackColor = true;
            // 
            // PreferencesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(253, 330);
            this.Controls.Add(this.dontActivateChatWindow);
            this.Controls.Add(this.changeFont);
            this.Controls.Add(this.micLabel);
            this.Controls.Add(this.speakerLabel);
            this.Controls.Add(this.webCamLabel);
            this.Controls.Add(this.awayReasonLabel);
            this.Controls.Add(this.nickLabel);
            this.Controls.Add(this.languageSelector);
            this.Controls.Add(this.deleteConversations);
            this.Controls.Add(this.runOnStartUp);
            this.Controls.Add(this.muteSounds);
            this.Controls.Add(this.enableEmoticons);
            this.Controls.Add(this.micDeviceSelector);
            this.Controls.Add(this.speakerDeviceSelector);
            this.Controls.Add(this.videoDeviceSelector);
            this.Controls.Add(this.myNickTextBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.autoRespondCheckBox);
            this.Controls.Add(this.awayReason);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PreferencesForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox awayReason;
        private System.Windows.Forms.CheckBox autoRespondCheckBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.TextBox myNickTextBox;
        private System.Windows.Forms.CheckBox enableEmoticons;
        private System.Windows.Forms.CheckBox muteSounds;
        private System.Windows.Forms.CheckBox runOnStartUp;
        private System.Windows.Forms.ToolTip preferencesToolTip;
        private System.Windows.Forms.Button deleteConversations;
        private System.Windows.Forms.ComboBox languageSelector;
        private System.Windows.Forms.Label nickLabel;
        private System.Windows.Forms.Label awayReasonLabel;
        private System.Windows.Forms.Label webCamLabel;
        private System.Windows.Forms.Label speakerLabel;
        private System.Windows.Forms.Label micLabel;
        public System.Windows.Forms.ComboBox micDeviceSelector;
        public System.Windows.Forms.ComboBox speakerDeviceSelector;
        public System.Windows.Forms.ComboBox videoDeviceSelector;
        private System.Windows.Forms.Button changeFont;
        private System.Windows.Forms.CheckBox dontActivateChatWindow;
    }
}
