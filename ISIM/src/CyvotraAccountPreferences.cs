/*
 * Cyvotra profile settings of the logged-in account: shows the account name and sets the mood
 * text through CyvotraClass.SetMyMoodStatus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValriTec;

namespace ISIM
{
    /// <summary>
    /// A dialog built in code. The account values are read once, when it is created, and aren't
    /// refreshed while it is open.
    /// </summary>
    public class CyvotraAccountPreferences : Form
    {
        /// <summary>
        /// Kept as a field because saveButton_Click reads the edited text after the constructor has
        /// returned.
        /// </summary>
        private TextBox moodTextBox = new TextBox();

        public CyvotraAccountPreferences(SktAccount account)
        {
            Label nameLabel = new Label();
            Label moodLabel = new Label();
            Button saveButton = new Button();
            Button cancelButton = new Button();

            this.Text = Global.LangManager.Translate("cyvotraProfileSettings");
            // Shows the account's login name followed by its full name in brackets.
            nameLabel.Text = Global.LangManager.Translate("name") + ": " + account.P_SKYPENAME + " (" + account.P_FULLNAME + ")";
            nameLabel.SetBounds(12, 12, 360, 17);
            moodLabel.Text = Global.LangManager.Translate("message") + ":";
            moodLabel.SetBounds(12, 38, 360, 17);
            moodTextBox.Text = account.P_MOOD_TEXT;
            moodTextBox.SetBounds(12, 56, 360, 20);
            saveButton.Text = Global.LangManager.Translate("save");
            saveButton.SetBounds(216, 88, 75, 23);
            saveButton.Click += new EventHandler(saveButton_Click);
            cancelButton.Text = Global.LangManager.Translate("cancel");
            cancelButton.SetBounds(297, 88, 75, 23);
            cancelButton.Click += delegate { Close(); };

            this.ClientSize = new Size(384, 123);
            this.Controls.AddRange(new Control[] { nameLabel, moodLabel, moodTextBox, saveButton, cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Enter saves and Escape closes without saving.
            this.AcceptButton = saveButton;
            this.CancelButton = cancelButton;
        }

        /// <summary>
        /// Sends the mood only while the main window holds a Cyvotra connection. The dialog closes
        /// either way, so without a connection the edited text is dropped.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (Global.OpenForms.mainForm.cyvotra != null)
                Global.OpenForms.mainForm.cyvotra.SetMyMoodStatus(moodTextBox.Text);
            Close();
        }
    }
}
