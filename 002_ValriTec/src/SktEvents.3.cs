using System;
using System.Runtime.ExceptionServices;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace ValriTec
{
    public partial class SktEvents : SktEventsBase
    {
            internal void OnContactGroupNrofcontactsInNewThread(object o)
            {
                OnContactGroupNrofcontactsArgs e = (OnContactGroupNrofcontactsArgs)o;
                bd(e.sender, e);
            }

            internal void FireOnContactGroupNrofcontacts(SktContactGroup sender, uint value)
            {
                if (bd == null) return;
                OnContactGroupNrofcontactsArgs e = new OnContactGroupNrofcontactsArgs(sender, value);
                if (gui == null)
                    FireCallbackInSeparateThread(e, OnContactGroupNrofcontactsInNewThread);
                else
                    gui.BeginInvoke(bd, sender, e);
            }

            internal void OnContactGroupNrofcontactsOnlineInNewThread(object o)
            {
                OnContactGroupNrofcontactsOnlineArgs e = (OnContactGroupNrofcontactsOnlineArgs)o;
                be(e.sender, e);
            }

            public event OnContactGroupNrofcontactsOnlineHandler OnContactGroupNrofcontactsOnline
            {
                add
                {
                    OnContactGroupNrofcontactsOnlineHandler a, c;
                    a = this.be;
                    do
                    {
                        c = a;
                        OnContactGroupNrofcontactsOnlineHandler b = (OnContactGroupNrofcontactsOnlineHandler)System.Delegate.Combine(c, value);
                        a = System.Threading.Interlocked.CompareExchange<OnContactGroupNrofcontactsOnlineHandler>(ref this.be, (OnContactGroupNrofcontactsOnlineHandler)b, c);
                    } while ((object)a != (object)c);
                }
                remove
                {
                    OnContactGroupNrofcontactsOnlineHandler a, c;
                    a = this.be;
                    do
                    {
                        c = a;
                        OnContactGroupNrofcontactsOnlineHandler b = (OnContactGroupNrofcontactsOnlineHandler)System.Delegate.Remove(c, value);
                        a = System.Threading.Interlocked.CompareExchange<OnContactGroupNrofcontactsOnlineHandler>(ref this.be, (OnContactGroupNrofcontactsOnlineHandler)b, c);
                    } while ((object)a != (object)c);
                }
            }

            internal void FireOnContactGroupNrofcontactsOnline(SktContactGroup sender, uint value)
            {
                if (be == null) return;
                OnContactGroupNrofcontactsOnlineArgs e = new OnContactGroupNrofcontactsOnlineArgs(sender, value);
                if (gui == null)
                    FireCallbackInSeparateThread(e, OnContactGroupNrofcontactsOnlineInNewThread);
                else
                    gui.BeginInvoke(be, sender, e);
            }

            internal void OnContactGroupChangeConversationInNewThread(object e)
            {
                OnContactGroupChangeConversationArgs args = (OnContactGroupChangeConversationArgs)e;
                bf(args.senderobj, args);
            }

            public event OnContactGroupChangeConversationHandler OnContactGroupChangeConversation
            {
                add
                {
                    OnContactGroupChangeConversationHandler a, c;
                    a = this.bf;
                    do
                    {
                        c = a;
                        OnContactGroupChangeConversationHandler b = (OnContactGroupChangeConversationHandler)System.Delegate.Combine(c, value);
                        a = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeConversationHandler>(ref this.bf, (OnContactGroupChangeConversationHandler)b, c);
                    } while ((object)a != (object)c);
                }
                remove
                {
                    OnContactGroupChangeConversationHandler a, c;
                    a = this.bf;
                    do
                    {
                        c = a;
                        OnContactGroupChangeConversationHandler b = (OnContactGroupChangeConversationHandler)System.Delegate.Remove(c, value);
                        a = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeConversationHandler>(ref this.bf, (OnContactGroupChangeConversationHandler)b, c);
                    } while ((object)a != (object)c);
                }
            }

            internal void FireOnContactGroupChangeConversation(SktContactGroup sender, OnContactGroupChangeConversationArgs e)
            {
                if (bf == null) return;
                if (gui == null)
                    FireCallbackInSeparateThread(e, OnContactGroupChangeConversationInNewThread);
                else
                    gui.BeginInvoke(bf, sender, e);
            }

            internal void ProcessOnContactGroupChangeConversation(SktContactGroup sender)
            {
                if (this.cyvotraRef.logging) this.cyvotraRef.Log("Event -> OnContactGroupChangeConversation");

                OnContactGroupChangeConversationArgs e = new OnContactGroupChangeConversationArgs();
                int tag = 0;
int at = 0;
do 
{
at = cyvotraRef.transport.ReadByte();
if (at == 122)
break;
tag = cyvotraRef.transport.ReadByte();
switch (tag) 
{
case 1:
e.conversation = (SktConversation) cyvotraRef.decoder.DecodeObject(18);
                        break;
                    case 122: break;
                    default:
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in " + "OnContactGroupChangeConversation");
                        break;
                }
            } while (tag != 122);
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            e.senderobj = sender;
            FireOnContactGroupChangeConversation(sender, e);
        }

        internal void OnContactGroupChangeInNewThread(object e)
        {
            OnContactGroupChangeArgs args = (OnContactGroupChangeArgs)e;
            bg(args.senderobj, args);
        }

        public event OnContactGroupChangeHandler OnContactGroupChange
        {
            add
            {
                OnContactGroupChangeHandler a, c;
                a = this.bg;
                do
                {
                    c = a;
                    OnContactGroupChangeHandler b = (OnContactGroupChangeHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeHandler>(ref this.bg, (OnContactGroupChangeHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnContactGroupChangeHandler a, c;
                a = this.bg;
                do
                {
                    c = a;
                    OnContactGroupChangeHandler b = (OnContactGroupChangeHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeHandler>(ref this.bg, (OnContactGroupChangeHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void FireOnContactGroupChange(SktContactGroup sender, OnContactGroupChangeArgs e)
        {
            if (bg == null) return;
            if (gui == null)
                FireCallbackInSeparateThread(e, OnContactGroupChangeInNewThread);
            else
                gui.BeginInvoke(bg, sender, e);
        }

        internal void ProcessOnContactGroupChange(SktContactGroup sender)
        {
            if (this.cyvotraRef.logging) this.cyvotraRef.Log("Event -> OnContactGroupChange");

            OnContactGroupChangeArgs e = new OnContactGroupChangeArgs();
                int tag = 0;
int at = 0;
do 
{
at = cyvotraRef.transport.ReadByte();
if (at == 122)
break;
tag = cyvotraRef.transport.ReadByte();
switch (tag) 
{
case 1:
e.contact = (SktContact) cyvotraRef.decoder.DecodeObject(2);
                        break;
                    case 122: break;
                    default:
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in " + "OnContactGroupChange");
                        break;
                }
            } while (tag != 122);
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            e.senderobj = sender;
            FireOnContactGroupChange(sender, e);
        }

        public event OnVideoStatusHandler OnVideoStatus
        {
            add
            {
                OnVideoStatusHandler a, c;
                a = this.bh;
                do
                {
                    c = a;
                    OnVideoStatusHandler b = (OnVideoStatusHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoStatusHandler>(ref this.bh, (OnVideoStatusHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoStatusHandler a, c;
                a = this.bh;
                do
                {
                    c = a;
                    OnVideoStatusHandler b = (OnVideoStatusHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoStatusHandler>(ref this.bh, (OnVideoStatusHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoStatusInNewThread(object o)
        {
            OnVideoStatusArgs e = (OnVideoStatusArgs)o;
            bh(e.sender, e);
        }

        internal void FireOnVideoStatus(SktVideo sender, SktVideo.STATUS value)
        {
            if (bh == null) return;
            OnVideoStatusArgs e = new OnVideoStatusArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoStatusInNewThread);
            else
                gui.BeginInvoke(bh, sender, e);
        }

        public event OnVideoErrorHandler OnVideoError
        {
            add
            {
                OnVideoErrorHandler a, c;
                a = this.bi;
                do
                {
                    c = a;
                    OnVideoErrorHandler b = (OnVideoErrorHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoErrorHandler>(ref this.bi, (OnVideoErrorHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoErrorHandler a, c;
                a = this.bi;
                do
                {
                    c = a;
                    OnVideoErrorHandler b = (OnVideoErrorHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoErrorHandler>(ref this.bi, (OnVideoErrorHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoErrorInNewThread(object o)
        {
            OnVideoErrorArgs e = (OnVideoErrorArgs)o;
            bi(e.sender, e);
        }

        internal void FireOnVideoError(SktVideo sender, string value)
        {
            if (bi == null) return;
            OnVideoErrorArgs e = new OnVideoErrorArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoErrorInNewThread);
            else
                gui.BeginInvoke(bi, sender, e);
        }

        public event OnVideoDebuginfoHandler OnVideoDebuginfo
        {
            add
            {
                OnVideoDebuginfoHandler a, c;
                a = this.bj;
                do
                {
                    c = a;
                    OnVideoDebuginfoHandler b = (OnVideoDebuginfoHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDebuginfoHandler>(ref this.bj, (OnVideoDebuginfoHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoDebuginfoHandler a, c;
                a = this.bj;
                do
                {
                    c = a;
                    OnVideoDebuginfoHandler b = (OnVideoDebuginfoHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDebuginfoHandler>(ref this.bj, (OnVideoDebuginfoHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoDebuginfoInNewThread(object o)
        {
            OnVideoDebuginfoArgs e = (OnVideoDebuginfoArgs)o;
            bj(e.sender, e);
        }

        internal void FireOnVideoDebuginfo(SktVideo sender, string value)
        {
            if (bj == null) return;
            OnVideoDebuginfoArgs e = new OnVideoDebuginfoArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoDebuginfoInNewThread);
            else
                gui.BeginInvoke(bj, sender, e);
        }

        public event OnVideoDimensionsHandler OnVideoDimensions
        {
            add
            {
                OnVideoDimensionsHandler a, c;
                a = this.bk;
                do
                {
                    c = a;
                    OnVideoDimensionsHandler b = (OnVideoDimensionsHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDimensionsHandler>(ref this.bk, (OnVideoDimensionsHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoDimensionsHandler a, c;
                a = this.bk;
                do
                {
                    c = a;
                    OnVideoDimensionsHandler b = (OnVideoDimensionsHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDimensionsHandler>(ref this.bk, (OnVideoDimensionsHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoDimensionsInNewThread(object o)
        {
            OnVideoDimensionsArgs e = (OnVideoDimensionsArgs)o;
            bk(e.sender, e);
        }

        internal void FireOnVideoDimensions(SktVideo sender, string value)
        {
            if (bk == null) return;
            OnVideoDimensionsArgs e = new OnVideoDimensionsArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoDimensionsInNewThread);
            else
                gui.BeginInvoke(bk, sender, e);
        }

        public event OnVideoMediaTypeHandler OnVideoMediaType
        {
            add
            {
                OnVideoMediaTypeHandler a, c;
                a = this.bl;
                do
                {
                    c = a;
                    OnVideoMediaTypeHandler b = (OnVideoMediaTypeHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoMediaTypeHandler>(ref this.bl, (OnVideoMediaTypeHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoMediaTypeHandler a, c;
                a = this.bl;
                do
                {
                    c = a;
                    OnVideoMediaTypeHandler b = (OnVideoMediaTypeHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoMediaTypeHandler>(ref this.bl, (OnVideoMediaTypeHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoMediaTypeInNewThread(object o)
        {
            OnVideoMediaTypeArgs e = (OnVideoMediaTypeArgs)o;
            bl(e.sender, e);
        }

        internal void FireOnVideoMediaType(SktVideo sender, SktVideo.MEDIATYPE value)
        {
            if (bl == null) return;
            OnVideoMediaTypeArgs e = new OnVideoMediaTypeArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoMediaTypeInNewThread);
            else
                gui.BeginInvoke(bl, sender, e);
        }

        public event OnVideoConvoIdHandler OnVideoConvoId
        {
            add
            {
                OnVideoConvoIdHandler a, c;
                a = this.bm;
                do
                {
                    c = a;
                    OnVideoConvoIdHandler b = (OnVideoConvoIdHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoConvoIdHandler>(ref this.bm, (OnVideoConvoIdHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoConvoIdHandler a, c;
                a = this.bm;
                do
                {
                    c = a;
                    OnVideoConvoIdHandler b = (OnVideoConvoIdHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoConvoIdHandler>(ref this.bm, (OnVideoConvoIdHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoConvoIdInNewThread(object o)
        {
            OnVideoConvoIdArgs e = (OnVideoConvoIdArgs)o;
            bm(e.sender, e);
        }

        internal void FireOnVideoConvoId(SktVideo sender, SktConversation value)
        {
            if (bm == null) return;
            OnVideoConvoIdArgs e = new OnVideoConvoIdArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoConvoIdInNewThread);
            else
                gui.BeginInvoke(bm, sender, e);
        }

        public event OnVideoDevicePathHandler OnVideoDevicePath
        {
            add
            {
                OnVideoDevicePathHandler a, c;
                a = this.bn;
                do
                {
                    c = a;
                    OnVideoDevicePathHandler b = (OnVideoDevicePathHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDevicePathHandler>(ref this.bn, (OnVideoDevicePathHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoDevicePathHandler a, c;
                a = this.bn;
                do
                {
                    c = a;
                    OnVideoDevicePathHandler b = (OnVideoDevicePathHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDevicePathHandler>(ref this.bn, (OnVideoDevicePathHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoDevicePathInNewThread(object o)
        {
            OnVideoDevicePathArgs e = (OnVideoDevicePathArgs)o;
            bn(e.sender, e);
        }

        internal void FireOnVideoDevicePath(SktVideo sender, string value)
        {
            if (bn == null) return;
            OnVideoDevicePathArgs e = new OnVideoDevicePathArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoDevicePathInNewThread);
            else
                gui.BeginInvoke(bn, sender, e);
        }

        public event OnMessageConvoIdHandler OnMessageConvoId
        {
            add
            {
                OnMessageConvoIdHandler a, c;
                a = this.bo;
                do
                {
                    c = a;
                    OnMessageConvoIdHandler b = (OnMessageConvoIdHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageConvoIdHandler>(ref this.bo, (OnMessageConvoIdHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnMessageConvoIdHandler a, c;
                a = this.bo;
                do
                {
                    c = a;
                    OnMessageConvoIdHandler b = (OnMessageConvoIdHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageConvoIdHandler>(ref this.bo, (OnMessageConvoIdHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnMessageConvoIdInNewThread(object o)
        {
            OnMessageConvoIdArgs e = (OnMessageConvoIdArgs)o;
            bo(e.sender, e);
        }

        internal void FireOnMessageConvoId(SktMessage sender, SktConversation value)
        {
            if (bo == null) return;
            OnMessageConvoIdArgs e = new OnMessageConvoIdArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnMessageConvoIdInNewThread);
            else
                gui.BeginInvoke(bo, sender, e);
        }

        public event OnMessageConvoGuidHandler OnMessageConvoGuid
        {
            add
            {
                OnMessageConvoGuidHandler a, c;
                a = this.bp;
                do
                {
                    c = a;
                    OnMessageConvoGuidHandler b = (OnMessageConvoGuidHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageConvoGuidHandler>(ref this.bp, (OnMessageConvoGuidHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnMessageConvoGuidHandler a, c;
                a = this.bp;
                do
                {
                    c = a;
                    OnMessageConvoGuidHandler b = (OnMessageConvoGuidHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageConvoGuidHandler>(ref this.bp, (OnMessageConvoGuidHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnMessageConvoGuidInNewThread(object o)
        {
            OnMessageConvoGuidArgs e = (OnMessageConvoGuidArgs)o;
            bp(e.sender, e);
        }

        internal void FireOnMessageConvoGuid(SktMessage sender, string value)
        {
            if (bp == null) return;
            OnMessageConvoGuidArgs e = new OnMessageConvoGuidArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnMessageConvoGuidInNewThread);
            else
                gui.BeginInvoke(bp, sender, e);
        }

        public event OnMessageAuthorHandler OnMessageAuthor
        {
            add
            {
                OnMessageAuthorHandler a, c;
                a = this.bq;
                do
                {
                    c = a;
                    OnMessageAuthorHandler b = (OnMessageAuthorHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageAuthorHandler>(ref this.bq, (OnMessageAuthorHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnMessageAuthorHandler a, c;
                a = this.bq;
                do
                {
                    c = a;
                    OnMessageAuthorHandler b = (OnMessageAuthorHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageAuthorHandler>(ref this.bq, (OnMessageAuthorHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnMessageAuthorInNewThread(object o)
        {
            OnMessageAuthorArgs e = (OnMessageAuthorArgs)o;
            bq(e.sender, e);
        }

        internal void FireOnMessageAuthor(SktMessage sender, string value)
        {
            if (bq == null) return;
            OnMessageAuthorArgs e = new OnMessageAuthorArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnMessageAuthorInNewThread);
            else
                gui.BeginInvoke(bq, sender, e);
        }

        public event OnMessageAuthorDisplaynameHandler OnMessageAuthorDisplayname
        {
            add
            {
                OnMessageAuthorDisplaynameHandler a, c;
                a = this.br;
                do
                {
                    c = a;
                    OnMessageAuthorDisplaynameHandler b = (OnMessageAuthorDisplaynameHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageAuthorDisplaynameHandler>(ref this.br, (OnMessageAuthorDisplaynameHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnMessageAuthorDisplaynameHandler a, c;
                a = this.br;
                do
                {
                    c = a;
                    OnMessageAuthorDisplaynameHandler b = (OnMessageAuthorDisplaynameHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageAuthorDisplaynameHandler>(ref this.br, (OnMessageAuthorDisplaynameHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnMessageAuthorDisplaynameInNewThread(object o)
        {
            OnMessageAuthorDisplaynameArgs e = (OnMessageAuthorDisplaynameArgs)o;
            br(e.sender, e);
        }

        internal void FireOnMessageAuthorDisplayname(SktMessage sender, string value)
        {
            if (br == null) return;
            OnMessageAuthorDisplaynameArgs e = new OnMessageAuthorDisplaynameArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnMessageAuthorDisplaynameInNewThread);
            else
                gui.BeginInvoke(br, sender, e);
        }
    }
}
