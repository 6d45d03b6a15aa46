/*
 * The About window: program name, version and the developer's address.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ISIM
{
    /// <summary>
    /// A fixed-size dialog built entirely in code, with no designer file behind it.
    /// </summary>
    public class AboutISIM : Form
    {
        public AboutISIM()
        {
            Label infoLabel = new Label();
            Button closeButton = new Button();

            this.Text = Global.LangManager.Translate("aboutISIM");
            // Program name, four-part assembly version, then a blank line and the developer
            // address.
            infoLabel.Text = Global.appName + " " + Assembly.GetExecutingAssembly().GetName().Version + "\n\n" + Global.developerEmail;
            infoLabel.SetBounds(12, 12, 260, 50);
            closeButton.Text = Global.LangManager.Translate("close");
            closeButton.SetBounds(197, 70, 75, 23);
            closeButton.Click += delegate { Close(); };

            // A width of 284 leaves a 12-pixel margin right of the label and the button, which
            // both end at 272.
            this.ClientSize = new Size(284, 105);
            this.Controls.AddRange(new Control[] { infoLabel, closeButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Enter and Escape both close the window.
            this.AcceptButton = closeButton;
            this.CancelButton = closeButton;
        }
    }
}
