/*
 * Shows the state and progress of one Cyvotra file transfer. While open it is registered in
 * Global.OpenForms.fileTransferringDialogList under its transfer id, so CyvotraClass updates this
 * dialog instead of opening another one; the entry is removed when it closes. It closes itself
 * when the transfer is completed or cancelled; closed by the user before that, it only hides, as an
 * update of CyvotraClass on its way to it expects to find it listed.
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
        private ProgressBar progressBar = new ProgressBar();
        private Button cancelButton = new Button();

        public FileTransferringDialog(string transferId, SktTransfer transfer)
        {
            this.transferId = transferId;
            this.transfer = transfer;

            this.Text = Global.LangManager.Translate("transferingFiles") + ": " + transfer.P_FILENAME;
            infoLabel.SetBounds(12, 9, 360, 32);
            progressBar.SetBounds(12, 48, 276, 23);
            cancelButton.SetBounds(297, 48, 75, 23);
            cancelButton.Click += new EventHandler(cancelButton_Click);

            this.ClientSize = new Size(384, 81);
            this.Controls.AddRange(new Control[] { infoLabel, progressBar, cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (!finished && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
            this.FormClosed += delegate { Global.OpenForms.fileTransferringDialogList.Remove(this.transferId); };
            this.Shown += delegate { if (finished) Close(); };

            Global.OpenForms.fileTransferringDialogList[transferId] = this;
            UpdateTransferProgress();
        }

        public void UpdateTransferProgress()
        {
            long size, done;
            long.TryParse(transfer.P_FILESIZE, out size);
            long.TryParse(transfer.P_BYTESTRANSFERRED, out done);
            infoLabel.Text = transfer.P_PARTNER_HANDLE + ": " + transfer.P_FILENAME + " (" + Global.Converter.FormatSize(size) + ")\n" + transfer.P_STATUS + " " + Global.Converter.FormatSize(done);
            progressBar.Value = (int)(Math.Min(done, size) * progressBar.Maximum / Math.Max(size, 1)); // the bar counts to 100

            finished = transfer.P_STATUS == SktTransfer.STATUS.CANCELLED || transfer.P_STATUS == SktTransfer.STATUS.COMPLETED;
            cancelButton.Text = Global.LangManager.Translate(finished ? "close" : "cancel");
            if (finished && IsHandleCreated)
                Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (!finished)
                transfer.Cancel();
            Close();
        }
    }
}
