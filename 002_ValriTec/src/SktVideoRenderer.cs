using System.Windows.Forms;

namespace ValriTec
{
    /// <summary>
    /// Shows a video object's frames. Plain for now: Start and Stop only mark it running (the frames,
    /// read from a SharedMemoryChannel every FrameUpdateInterval, come later). The constructor creates no
    /// window handle, as it runs wherever an object is decoded.
    /// </summary>
    public class SktVideoRenderer : PictureBox
    {
        SktCyvotra cyvotraRef;
        bool running;

        public int FrameUpdateInterval = 40;
        public SktVideo VideoObject;

        public SktVideoRenderer(SktCyvotra cyvotra)
        {
            this.cyvotraRef = cyvotra;
        }

        public bool IsRunning
        {
            get { return running; }
        }

        public void Start()
        {
            running = true;
        }

        public void Stop()
        {
            running = false;
        }
    }
}
