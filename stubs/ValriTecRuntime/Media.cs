// The Cyvotra runtime stand-in's audio and video side: the devices it reports, the sound devices chosen, and the videos
// of call participants, whose generated frames it draws into each renderer's shared mapping (frame layout at the top of
// ValriTec/src/SktVideoRenderer.cs) through the kernel32 stand-in, plugins/libkernel32.so (ValriTecRuntime.csproj).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace ValriTecRuntime
{
    partial class Session
    {
        const uint P_VIDEO_STATUS = 936, P_STATUS = 130, P_MEDIA_TYPE = 134, P_DEVICE_PATH = 1105;
        const int NOT_AVAILABLE = 0, AVAILABLE = 1, RUNNING = 4, PAUSED = 6, MEDIA_SCREENSHARING = 1, WIDTH = 320, HEIGHT = 240;
        Dictionary<uint, Obj> videos = new Dictionary<uint, Obj>();
        // the sound devices chosen (SelectSoundDevices), read back with GetStr
        Dictionary<string, string> setup = new Dictionary<string, string>();
        // the source each account shows: camera, or screen sharing
        static Dictionary<string, int> sources = new Dictionary<string, int>();
        static Thread painter;

        [DllImport("kernel32")]
        static extern IntPtr OpenFileMapping(uint access, bool inherit, string name);
        [DllImport("kernel32")]
        static extern IntPtr MapViewOfFile(IntPtr mapping, uint access, uint offsetHigh, uint offsetLow, uint bytes);
        [DllImport("kernel32")]
        static extern bool UnmapViewOfFile(IntPtr view);
        [DllImport("kernel32")]
        static extern bool CloseHandle(IntPtr handle);

        // the device and video calls; false refuses the others
        bool MediaCall(uint classId, uint methodId, uint oid, Dictionary<int, object> a, Frame reply)
        {
            Obj video;
            Program.objects.TryGetValue(oid, out video);
            switch (classId * 1000 + methodId)
            {
                case 53: // GetAvailableOutputDevices: handles, names, product ids
                    reply.Value(1, new List<string> { "speakers-1", "headset-1" }).Value(2, new List<string> { "Built-in Speakers", "USB Headset" }).Value(3, new List<string> { "", "" });
                    return true;
                case 54: // GetAvailableRecordingDevices
                    reply.Value(1, new List<string> { "mic-1", "headset-mic-1" }).Value(2, new List<string> { "Built-in Microphone", "USB Headset Microphone" }).Value(3, new List<string> { "", "" });
                    return true;
                case 55: // SelectSoundDevices(callIn, callOut, waveOut)
                    setup["ValriTec/Call/CallInDevice"] = (string)a[1];
                    setup["ValriTec/Call/CallOutDevice"] = (string)a[2];
                    setup["ValriTec/Call/WaveOutDevice"] = (string)a[3];
                    return true;
                case 80: // GetAvailableVideoDevices: the camera is a generated pattern
                    reply.Value(1, new List<string> { "Pattern Camera" }).Value(2, new List<string> { "/dev/video0" }).Value(3, 1u);
                    return true;
                case 120: // GetStr(key): a setting kept here, else empty
                    string value;
                    reply.Value(1, setup.TryGetValue((string)a[1], out value) ? value : "");
                    return true;
                case Program.PARTICIPANT * 1000 + 1: // GetVideo(): a new video changes the participant's videos; available while its video is
                    if (!videos.TryGetValue(oid, out video))
                    {
                        video = Program.NewObj(Program.VIDEO);
                        video.Props[0] = Program.objects[oid];
                        video.Props[P_STATUS] = NOT_AVAILABLE;
                        video.Props[P_MEDIA_TYPE] = 0;
                        videos[oid] = video;
                        Send(new Frame('E', Program.PARTICIPANT, oid, 2).Byte('z'));
                    }
                    object partVideo;
                    if ((int)video.Props[P_STATUS] == NOT_AVAILABLE && Program.objects[oid].Props.TryGetValue(P_VIDEO_STATUS, out partVideo) && (int)partVideo == AVAILABLE)
                        Set(video, P_STATUS, AVAILABLE);
                    reply.Value(1, video);
                    return true;
                case Program.VIDEO * 1000 + 2: // Start: while the participant's video is available
                    if ((int)video.Props[P_STATUS] == AVAILABLE || (int)video.Props[P_STATUS] == PAUSED)
                        Set(video, P_STATUS, RUNNING);
                    return true;
                case Program.VIDEO * 1000 + 3: // Stop: the frames pause (the client stopped its renderer itself)
                    if ((int)video.Props[P_STATUS] == RUNNING)
                        Set(video, P_STATUS, PAUSED);
                    return true;
                case Program.VIDEO * 1000 + 7: // SelectVideoSource(mediaType, name, path, updateSetup): what this participant shows
                    Set(video, P_MEDIA_TYPE, (int)(uint)a[1]);
                    Set(video, P_DEVICE_PATH, (string)a[3]);
                    sources[Identity(video)] = (int)(uint)a[1];
                    return true;
                case Program.VIDEO * 1000 + 14: // SetRemoteRendererId(key): frames go to the renderer's mapping "valritec-surface-<key>"
                    Unmap(video);
                    IntPtr mapping = OpenFileMapping(0x0002 | 0x0004, false, "valritec-surface-" + (uint)a[1]);
                    if (mapping == IntPtr.Zero)
                        return false;
                    IntPtr view = MapViewOfFile(mapping, 0x0002 | 0x0004, 0, 0, 0);
                    CloseHandle(mapping);
                    if (view == IntPtr.Zero)
                        return false;
                    video.Props[1] = view;
                    if (painter == null)
                    {
                        painter = new Thread(Paint);
                        painter.IsBackground = true;
                        painter.Start();
                    }
                    return true;
            }
            return false;
        }

        // a live session of the conversation started (live) or ended: the participants' videos follow it, a second after
        // the start, so that the client takes the call's own news first
        public void MediaLive(Obj conv, bool live)
        {
            List<Obj> parts = (List<Obj>)conv.Props[0];
            Thread later = new Thread(delegate ()
            {
                Thread.Sleep(live ? 1000 : 0);
                lock (Program.world)
                    foreach (Obj part in parts)
                        Update(part, P_VIDEO_STATUS);
            });
            later.IsBackground = true;
            later.Start();
            foreach (Obj part in parts)
            {
                part.Props[P_VIDEO_STATUS] = live ? AVAILABLE : NOT_AVAILABLE;
                Obj video;
                if (!live && videos.TryGetValue(part.Oid, out video))
                {
                    Unmap(video);
                    Set(video, P_STATUS, NOT_AVAILABLE);
                }
            }
        }

        static string Identity(Obj video)
        {
            return (string)((Obj)video.Props[0]).Props[Program.P_PARTICIPANT_IDENTITY];
        }

        static void Unmap(Obj video)
        {
            if (video.Props.ContainsKey(1))
                UnmapViewOfFile((IntPtr)video.Props[1]);
            video.Props.Remove(1);
        }

        // ten frames a second into every running video with a renderer
        static void Paint()
        {
            int[] pixels = new int[WIDTH * HEIGHT];
            for (int t = 1; ; t++)
            {
                Thread.Sleep(100);
                lock (Program.world)
                    foreach (Session s in Program.sessions)
                        foreach (Obj video in s.videos.Values)
                            if (video.Props.ContainsKey(1) && (int)video.Props[P_STATUS] == RUNNING)
                            {
                                int source;
                                sources.TryGetValue(Identity(video), out source);
                                Draw(pixels, Identity(video), source == MEDIA_SCREENSHARING, t);
                                IntPtr view = (IntPtr)video.Props[1];
                                Marshal.WriteInt32(view, 0, WIDTH);
                                Marshal.WriteInt32(view, 4, HEIGHT);
                                Marshal.Copy(pixels, 0, view + 12, pixels.Length);
                                Marshal.WriteInt32(view, 8, t);
                            }
            }
        }

        // the participant's colour from its name; camera: a white bar moving down it, screen sharing: a dark grid moving right
        static void Draw(int[] pixels, string identity, bool screen, int t)
        {
            int h = 0;
            foreach (char c in identity)
                h = h * 31 + c;
            h *= -1640531535;
            int colour = (64 + (h >> 24 & 0x7f)) << 16 | (64 + (h >> 16 & 0x7f)) << 8 | 64 + (h >> 8 & 0x7f);
            for (int y = 0; y < HEIGHT; y++)
                for (int x = 0; x < WIDTH; x++)
                    pixels[y * WIDTH + x] = screen ? (((x + WIDTH - t * 4 % WIDTH) / 20 + y / 20) % 2 == 0 ? colour : 0x303030)
                        : ((y + HEIGHT - t * 8 % HEIGHT) % HEIGHT < 24 ? 0xffffff : colour);
        }
    }
}
