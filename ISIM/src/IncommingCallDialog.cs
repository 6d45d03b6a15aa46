/*
 * Rings for an incoming Cyvotra call until the user answers or declines it. While open it is
 * registered in Global.OpenForms.incommingCallDialogList under the caller's id, so CyvotraClass
 * can close it once the call is live; closing it stops the ringing and removes the entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ISIM
{
    public class IncommingCallDialog : Form
    {
        /// <summary>
        /// The contact whose call this dialog rings; its id is the key under which the dialog is
        /// registered and later removed.
        /// </summary>
        ISIMContact contact;

        private Label callerLabel = new Label();
        private Button answerButton = new Button();
        private Button declineButton = new Button();

        public IncommingCallDialog(ISIMContact contact)
        {
            this.contact = contact;
            // Set at construction, so the contact counts as having an incoming call before any
            // button is pressed.
            contact.callStatus = CallStatus.incommingCall;

            this.Text = Global.LangManager.Translate("incommingCall");
            callerLabel.Text = Global.LangManager.Translate("incommingCall") + ": " + Global.Converter.GetRenamedContactName(contact);
            callerLabel.SetBounds(12, 12, 260, 30);
            answerButton.Text = Global.LangManager.Translate("accept");
            answerButton.SetBounds(12, 50, 125, 28);
            answerButton.Click += new EventHandler(answerButton_Click);
            declineButton.Text = Global.LangManager.Translate("endCall");
            declineButton.SetBounds(147, 50, 125, 28);
            declineButton.Click += new EventHandler(declineButton_Click);

            this.ClientSize = new Size(284, 90);
            this.Controls.AddRange(new Control[] { callerLabel, answerButton, declineButton });
            // With no control box there is no title-bar close button, so the two buttons are the
            // normal way out.
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Runs however the form closes, including a Close called by other code, so the ringing
            // stops and the registry entry is removed in every case.
            this.FormClosed += delegate
            {
                Global.ISIMFunctions.StopSound();
                Global.OpenForms.incommingCallDialogList.Remove(this.contact.id);
            };

            // Uses indexer assignment rather than Add, so a second dialog for the same id replaces
            // the earlier entry instead of throwing.
            Global.OpenForms.incommingCallDialogList[contact.id] = this;
            // Ringing starts here and is stopped by the FormClosed handler above.
            Global.ISIMFunctions.PlaySound(Global.ISIMFunctions.Sounds.incommingCall, true);
        }

        private void answerButton_Click(object sender, EventArgs e)
        {
            Global.ISIMFunctions.AnswerCall(contact);
            // The Close fires FormClosed, which stops the sound and unregisters the dialog after
            // the call has been answered.
            Close();
        }

        private void declineButton_Click(object sender, EventArgs e)
        {
            Global.ISIMFunctions.EndCall(contact);
            Close();
        }
    }
}
