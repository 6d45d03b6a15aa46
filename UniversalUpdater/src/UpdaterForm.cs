/*
 * Runs the whole update check inside the form's constructor. It builds the helper bound to this
 * form, asks whether a newer version exists, and either starts the background download once the
 * user agrees or ends the process. The process exits with -1 on refusal, when no update exists and
 * on any thrown failure; Silent only hides the message boxes on the last two paths. Once a
 * download starts, the helper drives the progress bar and closes the form.
 */
using System;
using System.Windows.Forms;

namespace UniversalUpdater
{
    public partial class UpdaterForm : Form
    {
        UpdaterFunctions uf;
        public UpdaterForm(Version InstalledVersion, string AppUpdateUrl, bool Silent)
        {
            InitializeComponent();
            uf = new UpdaterFunctions(this, InstalledVersion, AppUpdateUrl);
            try
            {
                if (uf.CheckForUpdate())
                {
                    if (MessageBox.Show("An update is available. Would you like to download it?",
                                        "New version",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        uf.DownloadFile();
                    }
                    else
                    {
                        Environment.Exit(-1);
                    }
                }
                else
                {
                    if (!Silent)
                    {
                        MessageBox.Show("No update available");
                    }
                    Environment.Exit(-1);
                }
            }
            catch (Exception ex)
            {
                if (!Silent)
                {
                    MessageBox.Show(ex.Message, "Error");
                }
                Environment.Exit(-1);
            }

        }

        /// <summary>
        /// This asks for confirmation, then stops the download before closing. The completion
        /// handler does nothing for a cancelled download, so the form has to be closed here.
        /// </summary>
        private void cancelDownload_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you really want stop download?", "Are you sure?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                uf.CancelDownload();
                Close();
            }
        }
    }
}
