/*
 * Shows the user's own camera during the live call and toggles it with a button kept in the
 * bottom-right corner. Loading picks the first self participant from the main form's live session;
 * closing stops its video and clears the global reference to this window.
 */
using System;
using System.Windows.Forms;

namespace ISIM {
    public partial class VideoRenderForm : Form {
        CyvotraClass.Participant mySelf;

        public VideoRenderForm() {
            InitializeComponent();
        }

        private void VideoRenderForm_Load(object sender, EventArgs e) {
            mySelf = Global.OpenForms.mainForm.cyvotra.cyvotraLiveSession.GetParticipants(ValriTec.SktConversation.PARTICIPANTFILTER.MYSELF)[0] as CyvotraClass.Participant;
            VideoRenderForm_Resize(this, EventArgs.Empty); // the button into the corner of the scaled window
        }

        private void VideoRenderForm_FormClosing(object sender, FormClosingEventArgs e) {
            mySelf.StopVideo();
        }

        private void VideoRenderForm_FormClosed(object sender, FormClosedEventArgs e) {
            Global.OpenForms.videoRenderForm = null;
        }

        private void showHideVideo_Click(object sender, EventArgs e) {
            if (mySelf == null || mySelf.video == null) { return; }
            // Running video is stopped; any other status starts it.
            if (mySelf.video.P_STATUS == ValriTec.SktVideo.STATUS.RUNNING) { mySelf.StopVideo(); } else { mySelf.StartVideo(); }
        }

        private void VideoRenderForm_Resize(object sender, EventArgs e) {
            // Keeps the button flush with the bottom-right corner by subtracting its size from the
            // client size.
            showHideVideo.Location = new System.Drawing.Point(ClientSize.Width - showHideVideo.Width, ClientSize.Height - showHideVideo.Height);
        }
    }
}
