/*
 * FRAME LAYOUT of the shared mapping "valritec-surface-<key>" (SharedMemoryChannel.bufsize bytes), written by the runtime:
 *   offset 0: int32 width, 4: int32 height, 8: int32 frame counter (raised after each whole frame),
 *   12: width * height pixels, 32 bits each (0x00RRGGBB, Format32bppRgb), rows from the top.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValriTec
{
    /// <summary>
    /// Shows a video object's frames: Start creates the mapping and hands its key to the runtime
    /// (SetRemoteRendererId), a timer copies each new frame into the picture every FrameUpdateInterval ms.
    /// The constructor creates no window handle, as it runs wherever an object is decoded.
    /// </summary>
    public class SktVideoRenderer : PictureBox
    {
        SktCyvotra cyvotraRef;
        SharedMemoryChannel channel;
        Timer timer;
        int lastFrame;

        public int FrameUpdateInterval = 40;
        public SktVideo VideoObject;

        public SktVideoRenderer(SktCyvotra cyvotra)
        {
            this.cyvotraRef = cyvotra;
        }

        public bool IsRunning
        {
            get { return channel != null; }
        }

        public void Start()
        {
            if (channel != null)
                return;
            channel = new SharedMemoryChannel();
            if (!channel.CreateMapping(SharedMemoryChannel.bufsize))
            {
                cyvotraRef.Log("SktVideoRenderer: no shared memory for the frames");
                channel.Dispose();
                channel = null;
                return;
            }
            VideoObject.SetRemoteRendererId((uint)channel.key);
            lastFrame = 0;
            timer = new Timer();
            timer.Interval = Math.Max(1, FrameUpdateInterval);
            timer.Tick += CopyFrame;
            timer.Start();
        }

        public void Stop()
        {
            if (channel == null)
                return;
            timer.Dispose();
            timer = null;
            channel.Dispose();
            channel = null;
            Image old = Image;
            Image = null;
            if (old != null)
                old.Dispose();
        }

        // copies the frame when its counter has moved
        void CopyFrame(object sender, EventArgs e)
        {
            if (channel == null)
                return;
            int frame = Marshal.ReadInt32(channel.data, 8);
            int width = Marshal.ReadInt32(channel.data, 0);
            int height = Marshal.ReadInt32(channel.data, 4);
            if (frame == lastFrame || width <= 0 || height <= 0 || 12L + 4L * width * height > SharedMemoryChannel.bufsize)
                return;
            lastFrame = frame;
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppRgb);
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            int[] row = new int[width];
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(channel.data + 12 + 4 * width * y, row, 0, width);
                Marshal.Copy(row, 0, bits.Scan0 + bits.Stride * y, width);
            }
            bitmap.UnlockBits(bits);
            Image old = Image;
            Image = bitmap;
            if (old != null)
                old.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Stop();
            base.Dispose(disposing);
        }
    }
}
