/*
 * Builds two kinds of small windows entirely in code. The static InputDialog.Show overloads create
 * a modal prompt with one or two text boxes and block until it closes. They then copy the box text
 * back through the ref arguments and return the DialogResult that closed the prompt. MessageDialog
 * is a modeless notice that sizes itself to its text. While open it is registered in
 * Global.OpenForms.messageDialogList under its id, and that entry is removed when it closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ISIM {
    /// <summary>
    /// Holds no state; it only groups the nested dialog classes.
    /// </summary>
    public class ShowDialogs {
        public ShowDialogs() {
        }

        public class InputDialog {
            /// <summary>
            /// value is both input and output: its text pre-fills the box, and it is overwritten
            /// with the box text even after Cancel, so callers should check the returned
            /// DialogResult first.
            /// </summary>
            public static DialogResult Show(string title, string promptText, ref string value) {
                Form form = new Form();
                Label label = new Label();
                TextBox textBox = new TextBox();
                Button buttonOk = new Button();
                Button buttonCancel = new Button();

                form.Text = title;
                label.Text = promptText;
                textBox.Text = value;

                buttonOk.Text = "OK";
                buttonCancel.Text = Global.LangManager.Translate("cancel");
                // Setting DialogResult on a button makes clicking it close the modal form with
                // that result, so no click handlers are needed.
                buttonOk.DialogResult = DialogResult.OK;
                buttonCancel.DialogResult = DialogResult.Cancel;

                label.SetBounds(9, 20, 372, 13);
                textBox.SetBounds(12, 36, 372, 20);
                buttonOk.SetBounds(228, 72, 75, 23);
                buttonCancel.SetBounds(309, 72, 75, 23);

                // AutoSize lets the label width follow the prompt text, replacing the width given
                // by SetBounds.
                label.AutoSize = true;
                textBox.Anchor |= AnchorStyles.Right;
                buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                form.ClientSize = new Size(396, 107);
                form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
                // Fits the width to the label. A label ending at 150 gives Math.Max(300, 160) =
                // 300, shrinking the form by 96, so the right-anchored buttons move from 228 and
                // 309 to 132 and 213 and the box narrows to 276. A label ending at 500 gives 510.
                form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                // Enter presses OK and Escape presses Cancel.
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                // Blocks until OK, Cancel, Enter, Escape or the close box ends the dialog; the
                // close box yields Cancel.
                DialogResult dialogResult = form.ShowDialog();
                value = textBox.Text;
                form.Dispose();
                return dialogResult;
            }

            /// <summary>
            /// Same as the one-field version with a second box below the first. The form is 13 px
            /// taller (120 instead of 107), and the buttons sit lower to make room.
            /// </summary>
            public static DialogResult Show(string title, string promptText, ref string value, ref string value2) {
                Form form = new Form();
                Label label = new Label();
                TextBox textBox = new TextBox();
                TextBox textBox2 = new TextBox();
                Button buttonOk = new Button();
                Button buttonCancel = new Button();

                form.Text = title;
                label.Text = promptText;
                textBox.Text = value;
                textBox2.Text = value2;

                buttonOk.Text = "OK";
                buttonCancel.Text = Global.LangManager.Translate("cancel");
                buttonOk.DialogResult = DialogResult.OK;
                buttonCancel.DialogResult = DialogResult.Cancel;

                label.SetBounds(9, 20, 372, 13);
                textBox.SetBounds(12, 36, 372, 20);
                textBox2.SetBounds(12, 60, 372, 20);
                buttonOk.SetBounds(228, 85, 75, 23);
                buttonCancel.SetBounds(309, 85, 75, 23);

                label.AutoSize = true;
                textBox.Anchor |= AnchorStyles.Right;
                textBox2.Anchor |= AnchorStyles.Right;
                buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                form.ClientSize = new Size(396, 120);
                form.Controls.AddRange(new Control[] { label, textBox, textBox2, buttonOk, buttonCancel });
                form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                DialogResult dialogResult = form.ShowDialog();
                value = textBox.Text;
                value2 = textBox2.Text;
                form.Dispose();
                return dialogResult;
            }
        }

        /// <summary>
        /// Show adds controls and event handlers to this form each time it runs, and it registers
        /// the form under id.
        /// </summary>
        public class MessageDialog : Form {
            private string id;
            private Dictionary<MessageBoxIcon, Icon> icons;

            public MessageDialog(string id) {
                // None maps to null, which Show treats as no picture. Error, Stop, Information and
                // Warning share enum values with Hand, Asterisk and Exclamation, so they hit these
                // entries too.
                icons = new Dictionary<MessageBoxIcon, Icon>();
                icons.Add(MessageBoxIcon.Hand, SystemIcons.Error);
                icons.Add(MessageBoxIcon.Asterisk, SystemIcons.Information);
                icons.Add(MessageBoxIcon.None, null);
                icons.Add(MessageBoxIcon.Question, SystemIcons.Question);
                icons.Add(MessageBoxIcon.Exclamation, SystemIcons.Warning);

                this.id = id;
            }

            public void Show(string text, string title, MessageBoxIcon icon) {
                Label label = new Label();
                PictureBox pictureBox = new PictureBox();
                Button button = new Button();

                // A zero-size picture box keeps the text at x = 20 when there is no icon.
                pictureBox.Size = new Size(0, 0);
                if (icons[icon] != null) {
                    pictureBox.Image = icons[icon].ToBitmap();
                    pictureBox.Size = new Size(pictureBox.Image.Width, pictureBox.Image.Height);
                }
                label.Text = text;
                label.Font = new Font(FontFamily.GenericSansSerif, 10);
                // Caps the width so the text wraps inside the 400 px client area: 400 - 32 - 20 =
                // 348 with a 32 px icon, or 380 without one.
                label.MaximumSize = new Size( 400 - pictureBox.Size.Width - 20, 0 );
                label.AutoSize = true;

                int height = 0;
                // Measures the wrapped text with the same font and width cap; the form height is
                // derived from this measurement.
                using (Graphics g = this.CreateGraphics()) {
                    height = (int)g.MeasureString(label.Text, label.Font, label.MaximumSize.Width).Height;
                }

                button.Text = "OK";
                button.Click += new EventHandler(button_Click);

                this.Text = title;
                // Makes room for the text, the button and the margins: 40 px of text and a 23 px
                // button give 40 + 23 + 50 = 113.
                ClientSize = new Size(400, height + button.Height + 50);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterScreen;
                // With no close box, the OK button, which Enter also presses, is the visible way
                // to close the form.
                ControlBox = false;
                AcceptButton = button;
                this.BackColor = Color.White;
                // Removes the registry entry however the form ends up closing.
                FormClosing += new FormClosingEventHandler(form_FormClosing);

                label.SetBounds(pictureBox.Width + 20, 20, label.Width, label.Height);
                // The icon sits one third of the way down the client area.
                pictureBox.SetBounds(10, this.ClientSize.Height / 3, pictureBox.Width, pictureBox.Height);
                button.SetBounds(ClientSize.Width - button.Width - 10, ClientSize.Height - button.Height - 10, button.Width, button.Height);

                this.Controls.AddRange(new Control[] { label, pictureBox, button });

                // While Global.dnd is set, the notice opens minimized instead of appearing over
                // other windows.
                if (Global.dnd)
                    WindowState = FormWindowState.Minimized;

                // The parameterless Form Show makes the window modeless, so this method returns at
                // once.
                base.Show();

                // Registration follows showing and is undone in form_FormClosing, so the list
                // holds each dialog only while it is open.
                Global.OpenForms.messageDialogList.Add(id, this);
            }

            private void form_FormClosing(object sender, FormClosingEventArgs e) {
                Global.OpenForms.messageDialogList.Remove(id);
            }

            private void button_Click(object sender, EventArgs e) {
                Close();
            }
        }
    }
}
