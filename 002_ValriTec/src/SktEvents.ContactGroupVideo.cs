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
                ehForContactGroupOnNrofcontacts?.Invoke(e.sender, e);
            }

            internal void FireOnContactGroupNrofcontacts(SktContactGroup sender, uint value)
            {
                if (ehForContactGroupOnNrofcontacts == null) return;
                OnContactGroupNrofcontactsArgs e = new OnContactGroupNrofcontactsArgs(sender, value);
                if (gui == null)
                    FireCallbackInSeparateThread(e, OnContactGroupNrofcontactsInNewThread);
                else
                    gui.BeginInvoke(ehForContactGroupOnNrofcontacts, sender, e);
            }

            internal void OnContactGroupNrofcontactsOnlineInNewThread(object o)
            {
                OnContactGroupNrofcontactsOnlineArgs e = (OnContactGroupNrofcontactsOnlineArgs)o;
                ehForContactGroupOnNrofcontactsOnline?.Invoke(e.sender, e);
            }

            public event OnContactGroupNrofcontactsOnlineHandler OnContactGroupNrofcontactsOnline
            {
                add
                {
                    OnContactGroupNrofcontactsOnlineHandler a, c;
                    a = this.ehForContactGroupOnNrofcontactsOnline;
                    do
                    {
                        c = a;
                        OnContactGroupNrofcontactsOnlineHandler b = (OnContactGroupNrofcontactsOnlineHandler)System.Delegate.Combine(c, value);
                        a = System.Threading.Interlocked.CompareExchange<OnContactGroupNrofcontactsOnlineHandler>(ref this.ehForContactGroupOnNrofcontactsOnline, (OnContactGroupNrofcontactsOnlineHandler)b, c);
                    } while ((object)a != (object)c);
                }
                remove
                {
                    OnContactGroupNrofcontactsOnlineHandler a, c;
                    a = this.ehForContactGroupOnNrofcontactsOnline;
                    do
                    {
                        c = a;
                        OnContactGroupNrofcontactsOnlineHandler b = (OnContactGroupNrofcontactsOnlineHandler)System.Delegate.Remove(c, value);
                        a = System.Threading.Interlocked.CompareExchange<OnContactGroupNrofcontactsOnlineHandler>(ref this.ehForContactGroupOnNrofcontactsOnline, (OnContactGroupNrofcontactsOnlineHandler)b, c);
                    } while ((object)a != (object)c);
                }
            }

            internal void FireOnContactGroupNrofcontactsOnline(SktContactGroup sender, uint value)
            {
                if (ehForContactGroupOnNrofcontactsOnline == null) return;
                OnContactGroupNrofcontactsOnlineArgs e = new OnContactGroupNrofcontactsOnlineArgs(sender, value);
                if (gui == null)
                    FireCallbackInSeparateThread(e, OnContactGroupNrofcontactsOnlineInNewThread);
                else
                    gui.BeginInvoke(ehForContactGroupOnNrofcontactsOnline, sender, e);
            }

            internal void OnContactGroupChangeConversationInNewThread(object e)
            {
                OnContactGroupChangeConversationArgs args = (OnContactGroupChangeConversationArgs)e;
                ehForContactGroupOnChangeConversation?.Invoke(args.senderobj, args);
            }

            public event OnContactGroupChangeConversationHandler OnContactGroupChangeConversation
            {
                add
                {
                    OnContactGroupChangeConversationHandler a, c;
                    a = this.ehForContactGroupOnChangeConversation;
                    do
                    {
                        c = a;
                        OnContactGroupChangeConversationHandler b = (OnContactGroupChangeConversationHandler)System.Delegate.Combine(c, value);
                        a = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeConversationHandler>(ref this.ehForContactGroupOnChangeConversation, (OnContactGroupChangeConversationHandler)b, c);
                    } while ((object)a != (object)c);
                }
                remove
                {
                    OnContactGroupChangeConversationHandler a, c;
                    a = this.ehForContactGroupOnChangeConversation;
                    do
                    {
                        c = a;
                        OnContactGroupChangeConversationHandler b = (OnContactGroupChangeConversationHandler)System.Delegate.Remove(c, value);
                        a = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeConversationHandler>(ref this.ehForContactGroupOnChangeConversation, (OnContactGroupChangeConversationHandler)b, c);
                    } while ((object)a != (object)c);
                }
            }

            internal void FireOnContactGroupChangeConversation(SktContactGroup sender, OnContactGroupChangeConversationArgs e)
            {
                if (ehForContactGroupOnChangeConversation == null) return;
                if (gui == null)
                    FireCallbackInSeparateThread(e, OnContactGroupChangeConversationInNewThread);
                else
                    gui.BeginInvoke(ehForContactGroupOnChangeConversation, sender, e);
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
            ehForContactGroupOnChange?.Invoke(args.senderobj, args);
        }

        public event OnContactGroupChangeHandler OnContactGroupChange
        {
            add
            {
                OnContactGroupChangeHandler a, c;
                a = this.ehForContactGroupOnChange;
                do
                {
                    c = a;
                    OnContactGroupChangeHandler b = (OnContactGroupChangeHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeHandler>(ref this.ehForContactGroupOnChange, (OnContactGroupChangeHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnContactGroupChangeHandler a, c;
                a = this.ehForContactGroupOnChange;
                do
                {
                    c = a;
                    OnContactGroupChangeHandler b = (OnContactGroupChangeHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeHandler>(ref this.ehForContactGroupOnChange, (OnContactGroupChangeHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void FireOnContactGroupChange(SktContactGroup sender, OnContactGroupChangeArgs e)
        {
            if (ehForContactGroupOnChange == null) return;
            if (gui == null)
                FireCallbackInSeparateThread(e, OnContactGroupChangeInNewThread);
            else
                gui.BeginInvoke(ehForContactGroupOnChange, sender, e);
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
                a = this.ehForVideoOnStatus;
                do
                {
                    c = a;
                    OnVideoStatusHandler b = (OnVideoStatusHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoStatusHandler>(ref this.ehForVideoOnStatus, (OnVideoStatusHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoStatusHandler a, c;
                a = this.ehForVideoOnStatus;
                do
                {
                    c = a;
                    OnVideoStatusHandler b = (OnVideoStatusHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoStatusHandler>(ref this.ehForVideoOnStatus, (OnVideoStatusHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoStatusInNewThread(object o)
        {
            OnVideoStatusArgs e = (OnVideoStatusArgs)o;
            ehForVideoOnStatus?.Invoke(e.sender, e);
        }

        internal void FireOnVideoStatus(SktVideo sender, SktVideo.STATUS value)
        {
            if (ehForVideoOnStatus == null) return;
            OnVideoStatusArgs e = new OnVideoStatusArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoStatusInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnStatus, sender, e);
        }

        public event OnVideoErrorHandler OnVideoError
        {
            add
            {
                OnVideoErrorHandler a, c;
                a = this.ehForVideoOnError;
                do
                {
                    c = a;
                    OnVideoErrorHandler b = (OnVideoErrorHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoErrorHandler>(ref this.ehForVideoOnError, (OnVideoErrorHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoErrorHandler a, c;
                a = this.ehForVideoOnError;
                do
                {
                    c = a;
                    OnVideoErrorHandler b = (OnVideoErrorHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoErrorHandler>(ref this.ehForVideoOnError, (OnVideoErrorHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoErrorInNewThread(object o)
        {
            OnVideoErrorArgs e = (OnVideoErrorArgs)o;
            ehForVideoOnError?.Invoke(e.sender, e);
        }

        internal void FireOnVideoError(SktVideo sender, string value)
        {
            if (ehForVideoOnError == null) return;
            OnVideoErrorArgs e = new OnVideoErrorArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoErrorInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnError, sender, e);
        }

        public event OnVideoDebuginfoHandler OnVideoDebuginfo
        {
            add
            {
                OnVideoDebuginfoHandler a, c;
                a = this.ehForVideoOnDebuginfo;
                do
                {
                    c = a;
                    OnVideoDebuginfoHandler b = (OnVideoDebuginfoHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDebuginfoHandler>(ref this.ehForVideoOnDebuginfo, (OnVideoDebuginfoHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoDebuginfoHandler a, c;
                a = this.ehForVideoOnDebuginfo;
                do
                {
                    c = a;
                    OnVideoDebuginfoHandler b = (OnVideoDebuginfoHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDebuginfoHandler>(ref this.ehForVideoOnDebuginfo, (OnVideoDebuginfoHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoDebuginfoInNewThread(object o)
        {
            OnVideoDebuginfoArgs e = (OnVideoDebuginfoArgs)o;
            ehForVideoOnDebuginfo?.Invoke(e.sender, e);
        }

        internal void FireOnVideoDebuginfo(SktVideo sender, string value)
        {
            if (ehForVideoOnDebuginfo == null) return;
            OnVideoDebuginfoArgs e = new OnVideoDebuginfoArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoDebuginfoInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnDebuginfo, sender, e);
        }

        public event OnVideoDimensionsHandler OnVideoDimensions
        {
            add
            {
                OnVideoDimensionsHandler a, c;
                a = this.ehForVideoOnDimensions;
                do
                {
                    c = a;
                    OnVideoDimensionsHandler b = (OnVideoDimensionsHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDimensionsHandler>(ref this.ehForVideoOnDimensions, (OnVideoDimensionsHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoDimensionsHandler a, c;
                a = this.ehForVideoOnDimensions;
                do
                {
                    c = a;
                    OnVideoDimensionsHandler b = (OnVideoDimensionsHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDimensionsHandler>(ref this.ehForVideoOnDimensions, (OnVideoDimensionsHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoDimensionsInNewThread(object o)
        {
            OnVideoDimensionsArgs e = (OnVideoDimensionsArgs)o;
            ehForVideoOnDimensions?.Invoke(e.sender, e);
        }

        internal void FireOnVideoDimensions(SktVideo sender, string value)
        {
            if (ehForVideoOnDimensions == null) return;
            OnVideoDimensionsArgs e = new OnVideoDimensionsArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoDimensionsInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnDimensions, sender, e);
        }

        public event OnVideoMediaTypeHandler OnVideoMediaType
        {
            add
            {
                OnVideoMediaTypeHandler a, c;
                a = this.ehForVideoOnMediaType;
                do
                {
                    c = a;
                    OnVideoMediaTypeHandler b = (OnVideoMediaTypeHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoMediaTypeHandler>(ref this.ehForVideoOnMediaType, (OnVideoMediaTypeHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoMediaTypeHandler a, c;
                a = this.ehForVideoOnMediaType;
                do
                {
                    c = a;
                    OnVideoMediaTypeHandler b = (OnVideoMediaTypeHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoMediaTypeHandler>(ref this.ehForVideoOnMediaType, (OnVideoMediaTypeHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoMediaTypeInNewThread(object o)
        {
            OnVideoMediaTypeArgs e = (OnVideoMediaTypeArgs)o;
            ehForVideoOnMediaType?.Invoke(e.sender, e);
        }

        internal void FireOnVideoMediaType(SktVideo sender, SktVideo.MEDIATYPE value)
        {
            if (ehForVideoOnMediaType == null) return;
            OnVideoMediaTypeArgs e = new OnVideoMediaTypeArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoMediaTypeInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnMediaType, sender, e);
        }

        public event OnVideoConvoIdHandler OnVideoConvoId
        {
            add
            {
                OnVideoConvoIdHandler a, c;
                a = this.ehForVideoOnConvoId;
                do
                {
                    c = a;
                    OnVideoConvoIdHandler b = (OnVideoConvoIdHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoConvoIdHandler>(ref this.ehForVideoOnConvoId, (OnVideoConvoIdHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoConvoIdHandler a, c;
                a = this.ehForVideoOnConvoId;
                do
                {
                    c = a;
                    OnVideoConvoIdHandler b = (OnVideoConvoIdHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoConvoIdHandler>(ref this.ehForVideoOnConvoId, (OnVideoConvoIdHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoConvoIdInNewThread(object o)
        {
            OnVideoConvoIdArgs e = (OnVideoConvoIdArgs)o;
            ehForVideoOnConvoId?.Invoke(e.sender, e);
        }

        internal void FireOnVideoConvoId(SktVideo sender, SktConversation value)
        {
            if (ehForVideoOnConvoId == null) return;
            OnVideoConvoIdArgs e = new OnVideoConvoIdArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoConvoIdInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnConvoId, sender, e);
        }

        public event OnVideoDevicePathHandler OnVideoDevicePath
        {
            add
            {
                OnVideoDevicePathHandler a, c;
                a = this.ehForVideoOnDevicePath;
                do
                {
                    c = a;
                    OnVideoDevicePathHandler b = (OnVideoDevicePathHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDevicePathHandler>(ref this.ehForVideoOnDevicePath, (OnVideoDevicePathHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnVideoDevicePathHandler a, c;
                a = this.ehForVideoOnDevicePath;
                do
                {
                    c = a;
                    OnVideoDevicePathHandler b = (OnVideoDevicePathHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnVideoDevicePathHandler>(ref this.ehForVideoOnDevicePath, (OnVideoDevicePathHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnVideoDevicePathInNewThread(object o)
        {
            OnVideoDevicePathArgs e = (OnVideoDevicePathArgs)o;
            ehForVideoOnDevicePath?.Invoke(e.sender, e);
        }

        internal void FireOnVideoDevicePath(SktVideo sender, string value)
        {
            if (ehForVideoOnDevicePath == null) return;
            OnVideoDevicePathArgs e = new OnVideoDevicePathArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoDevicePathInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnDevicePath, sender, e);
        }

        public event OnMessageConvoIdHandler OnMessageConvoId
        {
            add
            {
                OnMessageConvoIdHandler a, c;
                a = this.ehForMessageOnConvoId;
                do
                {
                    c = a;
                    OnMessageConvoIdHandler b = (OnMessageConvoIdHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageConvoIdHandler>(ref this.ehForMessageOnConvoId, (OnMessageConvoIdHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnMessageConvoIdHandler a, c;
                a = this.ehForMessageOnConvoId;
                do
                {
                    c = a;
                    OnMessageConvoIdHandler b = (OnMessageConvoIdHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageConvoIdHandler>(ref this.ehForMessageOnConvoId, (OnMessageConvoIdHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnMessageConvoIdInNewThread(object o)
        {
            OnMessageConvoIdArgs e = (OnMessageConvoIdArgs)o;
            ehForMessageOnConvoId?.Invoke(e.sender, e);
        }

        internal void FireOnMessageConvoId(SktMessage sender, SktConversation value)
        {
            if (ehForMessageOnConvoId == null) return;
            OnMessageConvoIdArgs e = new OnMessageConvoIdArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnMessageConvoIdInNewThread);
            else
                gui.BeginInvoke(ehForMessageOnConvoId, sender, e);
        }

        public event OnMessageConvoGuidHandler OnMessageConvoGuid
        {
            add
            {
                OnMessageConvoGuidHandler a, c;
                a = this.ehForMessageOnConvoGuid;
                do
                {
                    c = a;
                    OnMessageConvoGuidHandler b = (OnMessageConvoGuidHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageConvoGuidHandler>(ref this.ehForMessageOnConvoGuid, (OnMessageConvoGuidHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnMessageConvoGuidHandler a, c;
                a = this.ehForMessageOnConvoGuid;
                do
                {
                    c = a;
                    OnMessageConvoGuidHandler b = (OnMessageConvoGuidHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageConvoGuidHandler>(ref this.ehForMessageOnConvoGuid, (OnMessageConvoGuidHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnMessageConvoGuidInNewThread(object o)
        {
            OnMessageConvoGuidArgs e = (OnMessageConvoGuidArgs)o;
            ehForMessageOnConvoGuid?.Invoke(e.sender, e);
        }

        internal void FireOnMessageConvoGuid(SktMessage sender, string value)
        {
            if (ehForMessageOnConvoGuid == null) return;
            OnMessageConvoGuidArgs e = new OnMessageConvoGuidArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnMessageConvoGuidInNewThread);
            else
                gui.BeginInvoke(ehForMessageOnConvoGuid, sender, e);
        }

        public event OnMessageAuthorHandler OnMessageAuthor
        {
            add
            {
                OnMessageAuthorHandler a, c;
                a = this.ehForMessageOnAuthor;
                do
                {
                    c = a;
                    OnMessageAuthorHandler b = (OnMessageAuthorHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageAuthorHandler>(ref this.ehForMessageOnAuthor, (OnMessageAuthorHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnMessageAuthorHandler a, c;
                a = this.ehForMessageOnAuthor;
                do
                {
                    c = a;
                    OnMessageAuthorHandler b = (OnMessageAuthorHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageAuthorHandler>(ref this.ehForMessageOnAuthor, (OnMessageAuthorHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnMessageAuthorInNewThread(object o)
        {
            OnMessageAuthorArgs e = (OnMessageAuthorArgs)o;
            ehForMessageOnAuthor?.Invoke(e.sender, e);
        }

        internal void FireOnMessageAuthor(SktMessage sender, string value)
        {
            if (ehForMessageOnAuthor == null) return;
            OnMessageAuthorArgs e = new OnMessageAuthorArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnMessageAuthorInNewThread);
            else
                gui.BeginInvoke(ehForMessageOnAuthor, sender, e);
        }

        public event OnMessageAuthorDisplaynameHandler OnMessageAuthorDisplayname
        {
            add
            {
                OnMessageAuthorDisplaynameHandler a, c;
                a = this.ehForMessageOnAuthorDisplayname;
                do
                {
                    c = a;
                    OnMessageAuthorDisplaynameHandler b = (OnMessageAuthorDisplaynameHandler)System.Delegate.Combine(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageAuthorDisplaynameHandler>(ref this.ehForMessageOnAuthorDisplayname, (OnMessageAuthorDisplaynameHandler)b, c);
                } while ((object)a != (object)c);
            }
            remove
            {
                OnMessageAuthorDisplaynameHandler a, c;
                a = this.ehForMessageOnAuthorDisplayname;
                do
                {
                    c = a;
                    OnMessageAuthorDisplaynameHandler b = (OnMessageAuthorDisplaynameHandler)System.Delegate.Remove(c, value);
                    a = System.Threading.Interlocked.CompareExchange<OnMessageAuthorDisplaynameHandler>(ref this.ehForMessageOnAuthorDisplayname, (OnMessageAuthorDisplaynameHandler)b, c);
                } while ((object)a != (object)c);
            }
        }

        internal void OnMessageAuthorDisplaynameInNewThread(object o)
        {
            OnMessageAuthorDisplaynameArgs e = (OnMessageAuthorDisplaynameArgs)o;
            ehForMessageOnAuthorDisplayname?.Invoke(e.sender, e);
        }

        internal void FireOnMessageAuthorDisplayname(SktMessage sender, string value)
        {
            if (ehForMessageOnAuthorDisplayname == null) return;
            OnMessageAuthorDisplaynameArgs e = new OnMessageAuthorDisplaynameArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnMessageAuthorDisplaynameInNewThread);
            else
                gui.BeginInvoke(ehForMessageOnAuthorDisplayname, sender, e);
        }
    }
}
