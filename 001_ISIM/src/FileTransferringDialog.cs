/*
 * Shows the state of one Cyvotra file transfer. While open it is registered in
 * Global.OpenForms.fileTransferringDialogList under its transfer id, so CyvotraClass updates this
 * dialog instead of opening another one; the entry is removed when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValriTec;

namespace ISIM
{
    public class FileTransferringDialog : Form
    {
        string transferId;
        SktTransfer transfer;
        bool finished = false;

        private Label infoLabel = new Label();
        private Button cancelButton = new Button();

        public FileTransferringDialog(string transferId, SktTransfer transfer)
        {
            this.transferId = transferId;
            this.transfer = transfer;

            this.Text = Global.LangManager.Translate("transferingFiles") + ": " + transfer.P_FILENAME;
            infoLabel.SetBounds(12, 9, 360, 32);
            cancelButton.SetBounds(297, 48, 75, 23);
            cancelButton.Click += new EventHandler(cancelButton_Click);

            this.ClientSize = new Size(384, 81);
            this.Controls.AddRange(new Control[] { infoLabel, cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += delegate { Global.OpenForms.fileTransferringDialogList.Remove(this.transferId); };

            Global.OpenForms.fileTransferringDialogList[transferId] = this;
            UpdateTransferProgress();
        }

        public void UpdateTransferProgress()
        {
            int size;
            int.TryParse(transfer.P_FILESIZE, out size);
            infoLabel.Text = transfer.P_PARTNER_HANDLE + ": " + transfer.P_FILENAME + " (" + Global.Converter.FormatSize(size) + ")\n" + transfer.P_STATUS;

            finished = transfer.P_STATUS == SktTransfer.STATUS.CANCELLED;
            cancelButton.Text = Global.LangManager.Translate(finished ? "close" : "cancel");
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (!finished)
                transfer.Cancel();
            Close();
        }
    }
}
