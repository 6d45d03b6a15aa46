/*
 * Fills the controls from the "ISIMsettings" section of Global.settingsDictionary, translates the
 * Czech designer captions, and loads the audio and video device lists from the main form's cyvotra
 * object. Changing a device selector applies the device at once, while every other setting is
 * written only when Save runs Global.ChangeISIMsettings. Save also switches the language and
 * retranslates the main form. The font button stores its choice at once, and closing the form
 * clears Global.OpenForms.preferencesForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ISIM
{
    public partial class PreferencesForm : Form
    {
        public PreferencesForm()
        {
            InitializeComponent();
            // Copies the main form's TopMost setting so the dialog can show over an always-on-top
            // main window.
            TopMost = Global.OpenForms.mainForm.TopMost;

            // The designer captions are Czech; these calls replace them with text in the current
            // language.
            autoRespondCheckBox.Text = Global.LangManager.Translate("autoRespondOnAFKorDND");
            awayReasonLabel.Text = Global.LangManager.Translate("awayReason");
            preferencesToolTip.SetToolTip(awayReason, Global.LangManager.Translate("awayReasonMessage"));
            enableEmoticons.Text = Global.LangManager.Translate("emoticons");
            muteSounds.Text = Global.LangManager.Translate("muteSounds");
            runOnStartUp.Text = Global.LangManager.Translate("runOnStartUp");
            deleteConversations.Text = Global.LangManager.Translate("removeConv");
            saveButton.Text = Global.LangManager.Translate("save");
            changeFont.Text = Global.LangManager.Translate("changeFont");
            dontActivateChatWindow.Text = Global.LangManager.Translate("dontActivateChatWindow");
            
            myNickTextBox.Text = Global.myNick;
            // Every key is optional, and a missing key keeps the designer default (unchecked or
            // empty), except emoticons, which default to on. bool.Parse throws on any stored text
            // other than "True" or "False" in any case, and Save writes exactly these through
            // bool.ToString.
            if (Global.settingsDictionary["ISIMsettings"].ContainsKey("autoRespondCheckBox"))
                autoRespondCheckBox.Checked = bool.Parse(Global.settingsDictionary["ISIMsettings"]["autoRespondCheckBox"]);
            if (Global.settingsDictionary["ISIMsettings"].ContainsKey("awayReason"))
                awayReason.Text = Global.settingsDictionary["ISIMsettings"]["awayReason"];
            if (Global.settingsDictionary["ISIMsettings"].ContainsKey("enableEmoticons"))
                enableEmoticons.Checked = bool.Parse(Global.settingsDictionary["ISIMsettings"]["enableEmoticons"]);
            else
                enableEmoticons.Checked = true;
            if (Global.settingsDictionary["ISIMsettings"].ContainsKey("muteSounds"))
                muteSounds.Checked = bool.Parse(Global.settingsDictionary["ISIMsettings"]["muteSounds"]);
            if (Global.settingsDictionary["ISIMsettings"].ContainsKey("dontActivateChatWindow"))
                dontActivateChatWindow.Checked = bool.Parse(Global.settingsDictionary["ISIMsettings"]["dontActivateChatWindow"]);
            // The startup flag is read from the registry manager, not from the settings
            // dictionary.
            runOnStartUp.Checked = Global.RegistryManager.IsOnStartup();

            // IndexOf gives -1 for an unknown culture, which leaves no language selected. Save
            // relies on Languages having the same order as the combo items "English" and "Česky".
            languageSelector.SelectedIndex = Global.LangManager.Languages.IndexOf(Global.LangManager.currentCulture);

            SetDevices();
        }

        /// <summary>
        /// Returns early when cyvotra is null, leaving the lists empty. Setting SelectedItem raises
        /// SelectedIndexChanged. At the mic step the cleared speaker list makes the handler return,
        /// so the audio devices are applied once, at the speaker step.
        /// </summary>
        public void SetDevices()
        {
            if (Global.OpenForms.mainForm.cyvotra == null)
                return;

            micDeviceSelector.Items.Clear();
            micDeviceSelector.Items.AddRange(Global.OpenForms.mainForm.cyvotra.micDeviceList.ToArray());
            micDeviceSelector.SelectedItem = Global.OpenForms.mainForm.cyvotra.mic;
            micDeviceSelector.Refresh();

            speakerDeviceSelector.Items.Clear();
            speakerDeviceSelector.Items.AddRange(Global.OpenForms.mainForm.cyvotra.speakerDeviceList.ToArray());
            speakerDeviceSelector.SelectedItem = Global.OpenForms.mainForm.cyvotra.speaker;
            speakerDeviceSelector.Refresh();

            videoDeviceSelector.Items.Clear();
            videoDeviceSelector.Items.AddRange(Global.OpenForms.mainForm.cyvotra.webCamDeviceList.ToArray());
            videoDeviceSelector.SelectedItem = Global.OpenForms.mainForm.cyvotra.myWebCam;
            videoDeviceSelector.Refresh();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Only spaces are stripped, so a nick of "   " becomes the translated "me".
            if (myNickTextBox.Text.Replace(" ", "").Length == 0)
                myNickTextBox.Text = Global.LangManager.Translate("me");
            
            Global.myNick = myNickTextBox.Text;
            Global.ChangeISIMsettings("myNickTextBox", myNickTextBox.Text);

            //nastavit auto respond
            Global.ChangeISIMsettings("autoRespondCheckBox", autoRespondCheckBox.Checked.ToString());
            Global.ChangeISIMsettings("awayReason", awayReason.Text);
            // Devices are stored by list position, and -1 means nothing is selected.
            Global.ChangeISIMsettings("videoDeviceSelector", videoDeviceSelector.SelectedIndex.ToString());
            Global.ChangeISIMsettings("speakerDeviceSelector", speakerDeviceSelector.SelectedIndex.ToString());
            Global.ChangeISIMsettings("micDeviceSelector", micDeviceSelector.SelectedIndex.ToString());
            Global.ChangeISIMsettings("enableEmoticons", enableEmoticons.Checked.ToString());
            Global.ChangeISIMsettings("muteSounds", muteSounds.Checked.ToString());
            Global.ChangeISIMsettings("dontActivateChatWindow", dontActivateChatWindow.Checked.ToString());
            Global.RegistryManager.SetOnStartup(runOnStartUp.Checked);

            // Falls back to en-GB when no language is selected.
            string newCulture = "en-GB";
            if(languageSelector.SelectedIndex != -1)
                newCulture = Global.LangManager.Languages[languageSelector.SelectedIndex];
            // The language is saved and applied only when it has changed, and only the main form
            // is retranslated, because this form closes right after.
            if (Global.LangManager.currentCulture != newCulture)
            {
                Global.LangManager.SaveLangToFile(newCulture);
                Global.LangManager.SetLanguage(newCulture);
                Global.OpenForms.mainForm.TranslateForm();
            }
            this.Close();
        }

        private void deleteConversations_Click(object sender, EventArgs e)
        {
            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter does not
            // erase the history.
            if (MessageBox.Show(Global.LangManager.Translate("reallyRemoveAllHistory"), Global.LangManager.Translate("remove") + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Global.ISIMFunctions.DeleteConversations();
            }
        }

        /// <summary>
        /// The designer wires both audio selectors to this handler, and cyvotra.SetDevices always
        /// takes the mic and speaker as a pair.
        /// </summary>
        private void micDeviceSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (micDeviceSelector.SelectedItem == null || speakerDeviceSelector.SelectedItem == null)
                return;
            Global.OpenForms.mainForm.cyvotra.SetDevices(micDeviceSelector.SelectedItem as CyvotraClass.AudioDevice, speakerDeviceSelector.SelectedItem as CyvotraClass.AudioDevice);
        }

        private void videoDeviceSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (videoDeviceSelector.SelectedItem == null)
                return;
            Global.OpenForms.mainForm.cyvotra.SetVideoDevice(videoDeviceSelector.SelectedItem as CyvotraClass.VideoDevice);
        }

        /// <summary>
        /// Clears the global reference so it no longer points at the closed form.
        /// </summary>
        private void PreferencesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.OpenForms.preferencesForm = null;
        }

        private void changeFont_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            // The dialog starts from the current chat font. Cancel changes nothing, while OK
            // applies the font at once, without waiting for Save.
            fontDialog.Font = Global.chatFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                Global.chatFont = fontDialog.Font;
                // Stored as family|size|style, for example "Arial|9.75|Bold, Italic".
                Global.ChangeISIMsettings("chatFont", String.Concat(fontDialog.Font.FontFamily.Name, "|", fontDialog.Font.Size, "|", fontDialog.Font.Style));
            }
        }
    }
}
