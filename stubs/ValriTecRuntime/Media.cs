// The Cyvotra runtime stand-in's audio and video side: the devices it reports and the videos of call participants.
using System.Collections.Generic;

namespace ValriTecRuntime
{
    partial class Session
    {
        Dictionary<uint, Obj> videos = new Dictionary<uint, Obj>();

        // the device and video calls; false refuses the others
        bool MediaCall(uint classId, uint methodId, uint oid, Dictionary<int, object> a, Frame reply)
        {
            switch (classId * 1000 + methodId)
            {
                case 53: // GetAvailableOutputDevices: none yet
                case 54: // GetAvailableRecordingDevices
                    reply.Value(1, new List<string>()).Value(2, new List<string>()).Value(3, new List<string>());
                    return true;
                case 80: // GetAvailableVideoDevices
                    reply.Value(1, new List<string>()).Value(2, new List<string>()).Value(3, 0u);
                    return true;
                case Program.PARTICIPANT * 1000 + 1: // GetVideo(): a new video changes the participant's videos
                    Obj video;
                    if (!videos.TryGetValue(oid, out video))
                    {
                        video = Program.NewObj(Program.VIDEO);
                        videos[oid] = video;
                        Send(new Frame('E', Program.PARTICIPANT, oid, 2).Byte('z'));
                    }
                    reply.Value(1, video);
                    return true;
            }
            return false;
        }

        // a live session of the conversation started (live) or ended: the participants' videos follow it
        public void MediaLive(Obj conv, bool live)
        {
        }
    }
}
