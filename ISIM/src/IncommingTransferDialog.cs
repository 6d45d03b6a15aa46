/*
 * Shows the files that one contact offers in an incoming transfer and lets the user accept or
 * reject them all together. The constructor fills a read-only list of names and formatted sizes.
 * Saving asks for a folder and accepts every file into it. Cancelling rejects every file and
 * closes any progress dialog already open for it. Both paths post a note into the contact's chat
 * before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValriTec;
using System.IO;

namespace ISIM
{
    public class IncommingTransferDialog : Form
    {

        /// <summary>
        /// Built once in the constructor and reused by the save handler for the chat note.
        /// </summary>
        string filesList = "";
        ISIMContact contact;
        SktConversation conversation;
        SktTransfer.List files;

        private System.ComponentModel.IContainer components = null;
        private TextBox filesListTextBox;
        private Button saveButton;
        private Button cancelButton;
        
        public IncommingTransferDialog(ISIMContact contact, SktTransfer.List files)
        {
            this.InitializeComponent();

            this.saveButton.Text = Global.LangManager.Translate("save");
            this.cancelButton.Text = Global.LangManager.Translate("cancel");

            this.contact = contact;
            // Requires the contact to carry a CyvotraContact.ContactObject; with any other type
            // the as cast yields null and this line throws.
            this.conversation = (this.contact.contactObject as CyvotraContact.ContactObject).conversation;
            this.files = files;
            this.Text = Global.LangManager.Translate("incommingFiles") + ": " + Global.Converter.GetRenamedContactName(contact);
            for (int i = 0; i < files.Count; i++)
			{	
                // Each line holds the file name followed by its size in parentheses; the size text
                // is parsed with long.Parse, so a non-numeric size throws here.
                this.filesList += files[i].P_FILENAME + "( " + Global.Converter.FormatSize(long.Parse(files[i].P_FILESIZE)) + " )" + System.Environment.NewLine;
			}
            this.filesListTextBox.Text = this.filesList;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.files.Count; i++)
            {
                // Partner handle, file name and conversation id together form the key under which
                // a progress dialog for this file may be stored in fileTransferringDialogList.
                string transferId = this.files[i].P_PARTNER_HANDLE + this.files[i].P_FILENAME + this.files[i].P_CONVO_ID;
                this.files[i].Cancel();
                if (Global.OpenForms.fileTransferringDialogList.ContainsKey(transferId))
                {
                    // The close runs through Invoke so that it executes on the thread that owns
                    // that progress dialog.
                    Global.OpenForms.fileTransferringDialogList[transferId].Invoke((MethodInvoker)delegate
                    {
                        Global.OpenForms.fileTransferringDialogList[transferId].Close();
                    });
                }
            }
            Global.ISIMFunctions.AddChatMessage(this.contact, Global.LangManager.Translate("filesTransferCanceled"), DateTime.Now, Global.ISIM);
            this.Close();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            DialogResult result = folderBrowserDialog.ShowDialog();
            // If the folder picker is dismissed, no file is accepted and this dialog stays open.
            if (result == DialogResult.OK)
            {
                for (int i = 0; i < this.files.Count; i++)
                {
                    // Path.GetFileName drops any directory part from the sender's file name, so
                    // each file lands directly in the chosen folder.
                    this.files[i].Accept(folderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar + Path.GetFileName(this.files[i].P_FILENAME));
                }
                Global.ISIMFunctions.AddChatMessage(this.contact, Global.LangManager.Translate("transferingFiles") + ":\n" + this.filesList, System.DateTime.Now, Global.ISIM);
                this.Close();
            }
            folderBrowserDialog.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.filesListTextBox = new TextBox();
            this.saveButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // filesListTextBox
            // 
            this.filesListTextBox.BackColor = System.Drawing.Color.White;
            this.filesListTextBox.Location = new System.Drawing.Point(1, 1);
            this.filesListTextBox.Multiline = true;
            this.filesListTextBox.Name = "filesListTextBox";
            this.filesListTextBox.ReadOnly = true;
            this.filesListTextBox.ScrollBars = ScrollBars.Both;
            this.filesListTextBox.Size = new System.Drawing.Size(269, 133);
            this.filesListTextBox.TabIndex = 3;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(288, 12);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 54);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "Uložit";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(288, 95);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 28);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Zrušit";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // IncommingTransferDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 135);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.filesListTextBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IncommingTransferDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Transfer dialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
