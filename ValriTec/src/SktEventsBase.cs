using System;
using System.Threading;
using System.Windows.Forms;

namespace ValriTec
{
    /// <summary>
    /// Base of SktEvents: holds the form handlers are marshalled to (null: each handler runs on a thread of
    /// its own) and the connect event that SktCyvotraBase.Connect raises.
    /// </summary>
    public abstract class SktEventsBase
    {
        internal Form gui;
        internal SktCyvotra cyvotraRef;

        public delegate void OnConnectHandler(object sender, OnConnectArgs e);

        public class OnConnectArgs : EventArgs
        {
            public bool success;

            public OnConnectArgs(bool success)
            {
                this.success = success;
            }
        }

        public event OnConnectHandler OnConnect;

        public SktEventsBase(Form form, SktCyvotra cyvotra)
        {
            this.gui = form;
            this.cyvotraRef = cyvotra;
        }

        internal void FireCallbackInSeparateThread(object e, ParameterizedThreadStart callback)
        {
            Thread thread = new Thread(callback);
            thread.IsBackground = true;
            thread.Start(e);
        }

        // subscribed first by SktCyvotra, so it runs before the user's handlers
        internal void OnConnectInternalCallback(object sender, OnConnectArgs e)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Connect -> success = " + e.success);
        }

        internal void OnConnectInNewThread(object e)
        {
            OnConnectHandler handler = OnConnect;
            if (handler != null)
                handler(cyvotraRef, (OnConnectArgs)e);
        }

        internal void FireOnConnect(bool success)
        {
            OnConnectHandler handler = OnConnect;
            if (handler == null)
                return;
            OnConnectArgs e = new OnConnectArgs(success);
            if (gui == null)
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnConnectInNewThread));
            else
                gui.BeginInvoke(handler, new object[] { cyvotraRef, e });
        }
    }
}
