// J23 through Cyvotra: the device lists in Preferences and the video window of a call with bob, against the runtime
// stand-in's devices and generated frames (camera: the participant's colour with a moving white bar; screen sharing:
// the participant's colour in a moving dark grid).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ISIM;
using ValriTec;
using Xunit;
using static IsimView;

namespace Tests
{
    public partial class CyvotraTests
    {
        /// <summary>
        /// The colours are plain RGB with no alpha: the camera frames' white bar and the screen
        /// sharing's dark grid. Colours masks each sample the same way.
        /// </summary>
        const int White = 0xffffff, Grid = 0x303030;

        // the colours down the middle of the renderer's picture (none while it shows nothing)
        static HashSet<int> Colours(SktVideoRenderer renderer)
        {
            HashSet<int> colours = new HashSet<int>();
            UiThread.Run(delegate
            {
                // Samples every fourth pixel down the centre column, so a 480-pixel-high picture
                // gives up to 120 samples. This runs on the UI thread, which draws the renderer,
                // and a missing or non-Bitmap image gives an empty set.
                Bitmap picture = renderer.Image as Bitmap;
                for (int y = 0; picture != null && y < picture.Height; y += 4)
                    colours.Add(picture.GetPixel(picture.Width / 2, y).ToArgb() & 0xffffff);
            });
            return colours;
        }

        static string[] Items(ComboBox box)
        {
            string[] items = null;
            // The items are read on the UI thread, which owns the combo box.
            UiThread.Run(() => items = box.Items.Cast<object>().Select(o => o.ToString()).ToArray());
            return items;
        }

        [Fact]
        public void J23_PreferencesListsTheRuntimesDevicesAndTheChoiceReachesIt()
        {
            OpenCyvotra();
            // Invokes the private menu handler, which opens the form and stores it in
            // Global.OpenForms.
            UiThread.Run(() => typeof(MainForm).GetMethod("preferencesItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
            PreferencesForm preferences = Global.OpenForms.preferencesForm;
            try
            {
                Assert.Equal(new[] { "Built-in Microphone", "USB Headset Microphone" }, Items(preferences.micDeviceSelector));
                Assert.Equal(new[] { "Built-in Speakers", "USB Headset" }, Items(preferences.speakerDeviceSelector));
                // SHARE_SCREEN heads the video list, so index 1 is the camera.
                Assert.Equal(new[] { "SHARE_SCREEN", "Pattern Camera" }, Items(preferences.videoDeviceSelector));
                // Only the microphone and the camera are chosen here. The speaker setting is
                // checked as it stands.
                UiThread.Run(() => { preferences.micDeviceSelector.SelectedIndex = 1; preferences.videoDeviceSelector.SelectedIndex = 1; });
                Assert.Equal("headset-mic-1", form.cyvotra.GetCyvotraInstance().GetStr("ValriTec/Call/CallInDevice"));
                Assert.Equal("speakers-1", form.cyvotra.GetCyvotraInstance().GetStr("ValriTec/Call/CallOutDevice"));
                Assert.Equal("Pattern Camera", form.cyvotra.myWebCam.name);
            }
            finally
            {
                // The form is closed in finally, so a failed assertion does not leave it open.
                UiThread.Run(preferences.Close);
            }
        }

        [Fact]
        public void J23_CallShowsOwnAndOtherPicturesAndTheButtonStopsAndStartsOwnVideo()
        {
            OpenCyvotra();
            CyvotraPeer bob = Peer("bob");
            ISIMContact bobContact = Contact("bob");
            form.cyvotra.myWebCam = null; // no camera chosen: alice shares her screen
            UiThread.Run(delegate
            {
                if (Global.OpenForms.videoRenderForm != null) // left by a call of another test
                    Global.OpenForms.videoRenderForm.Dispose();
                Global.OpenForms.videoRenderForm = null;
            });
            UiThread.Run(() => Global.ISIMFunctions.MakeCall(bobContact));
            // Bob joins the live session, taking alice's call.
            bob.cyvotra.GetConversationByIdentity("alice", true).JoinLiveSession("");
            try
            {
                WaitFor(() => Global.OpenForms.videoRenderForm != null);
                SktConversation conv = form.cyvotra.cyvotraLiveSession;
                CyvotraClass.Participant me = (CyvotraClass.Participant)conv.GetParticipants(SktConversation.PARTICIPANTFILTER.MYSELF)[0];
                CyvotraClass.Participant other = (CyvotraClass.Participant)conv.GetParticipants(SktConversation.PARTICIPANTFILTER.ALL).Cast<SktParticipant>().First(p => p != me);
                // alice's screen and bob's camera, each in its own colour
                WaitFor(() => Colours(me.renderer).Contains(Grid));
                WaitFor(() => Colours(other.renderer).Contains(White));
                // Apart from the grid, alice's picture shares no colour with bob's, as each is
                // drawn in its own participant's colour.
                Assert.Empty(Colours(me.renderer).Except(new[] { Grid }).Intersect(Colours(other.renderer)));
                // The array lets the lambda keep the newest sample, which is compared against the
                // first until the bar has moved.
                string[] frames = { string.Join(",", Colours(other.renderer)), "" };
                WaitFor(() => (frames[1] = string.Join(",", Colours(other.renderer))) != frames[0]); // the bar moves

                MethodInfo click = typeof(VideoRenderForm).GetMethod("showHideVideo_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                // The first click stops only alice's own video. Bob's renderer keeps running.
                UiThread.Run(() => click.Invoke(Global.OpenForms.videoRenderForm, new object[] { null, EventArgs.Empty }));
                WaitFor(() => !me.renderer.IsRunning && me.video.P_STATUS != SktVideo.STATUS.RUNNING && Colours(me.renderer).Count == 0);
                Assert.True(other.renderer.IsRunning);
                // Waits until handlers holding CyvotraClass's lock are done before switching the
                // device.
                Settle();

                // Index 1 of the device list is the camera, as in the Preferences test, so the
                // next click starts camera frames instead of screen sharing.
                form.cyvotra.SetVideoDevice(form.cyvotra.webCamDeviceList[1]); // the camera, as Preferences chooses it
                UiThread.Run(() => click.Invoke(Global.OpenForms.videoRenderForm, new object[] { null, EventArgs.Empty }));
                WaitFor(() => me.renderer.IsRunning && Colours(me.renderer).Contains(White));
                Assert.DoesNotContain(Grid, Colours(me.renderer));
            }
            finally
            {
                // The video window is closed, so the next test's call starts without it.
                Settle();
                UiThread.Run(() => { if (Global.OpenForms.videoRenderForm != null) Global.OpenForms.videoRenderForm.Close(); });
            }
        }
    }
}
