/*
 * Flashes a window's taskbar button and caption until it comes to the foreground (user32
 * FlashWindowEx).
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ISIM
{
    public static class FlashWindow
    {
        /// <summary>
        /// Sequential layout matches the native structure, and cbSize tells the API how large it
        /// is.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        private const uint FLASHW_ALL = 3;
        /// <summary>
        /// Together these ask for the caption and the taskbar button to flash until the window
        /// comes to the foreground.
        /// </summary>
        private const uint FLASHW_TIMERNOFG = 12;

        [DllImport("user32")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        public static void Flash(Form form)
        {
            FLASHWINFO fi = new FLASHWINFO();
            fi.cbSize = (uint)Marshal.SizeOf(fi);
            fi.hwnd = form.Handle;
            fi.dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG;
            // The largest count keeps it flashing until the window reaches the foreground, and a
            // zero timeout uses the cursor blink rate.
            fi.uCount = uint.MaxValue;
            fi.dwTimeout = 0;
            FlashWindowEx(ref fi);
        }
    }
}
