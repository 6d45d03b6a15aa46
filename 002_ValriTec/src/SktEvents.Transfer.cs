namespace ValriTec
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    using System.Threading;
    using System.Windows.Forms;

    /**
    Note that a form (or an inherited class) instance where the
    events are used must be set by the SetGUI function. In this case,
    callbacks are performed directly in the GUI thread, and therefore it
    is ok to manipulate GUI elements in callbacks.
    If SetGUI was not called before using SktEvents, callbacks are
    performed in separate threads and "range checking" might need to
    be implemented if GUI objects are modified (or some other approach
    might be used to limit the scope of the threading problems).
  **/
    public partial class SktEvents : SktEventsBase
    {
        #region Event class members

        #region OnFileTransferStatus event

        internal void FireOnTransferStatus(SktTransfer sender, SktTransfer.STATUS value)
        {
            if (((ehForTransferOnStatus == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferStatusArgs e = new OnTransferStatusArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferStatusInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnStatus, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnFileTransferFailurereason event

        public event OnTransferFailurereasonHandler OnTransferFailurereason
        {
            add
            {

                OnTransferFailurereasonHandler oldEventHandler;
                OnTransferFailurereasonHandler startValue = ehForTransferOnFailurereason;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferFailurereasonHandler newEventHandler = (OnTransferFailurereasonHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferFailurereasonHandler>(ref ehForTransferOnFailurereason, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnTransferFailurereasonHandler oldEventHandler;
                OnTransferFailurereasonHandler startValue = ehForTransferOnFailurereason;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferFailurereasonHandler newEventHandler = (OnTransferFailurereasonHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferFailurereasonHandler>(ref ehForTransferOnFailurereason, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnTransferFailurereasonInNewThread(object o)
        {
            SktEvents.OnTransferFailurereasonArgs e = (SktEvents.OnTransferFailurereasonArgs)o;

            ehForTransferOnFailurereason?.Invoke(e.sender, e);
        }

        internal void FireOnTransferFailurereason(SktTransfer sender, SktTransfer.FAILUREREASON value)
        {
            if (((ehForTransferOnFailurereason == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferFailurereasonArgs e = new OnTransferFailurereasonArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferFailurereasonInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnFailurereason, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnFileTransferStarttime event

        public event OnTransferStarttimeHandler OnTransferStarttime
        {
            add
            {

                OnTransferStarttimeHandler oldEventHandler;
                OnTransferStarttimeHandler startValue = ehForTransferOnStarttime;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferStarttimeHandler newEventHandler = (OnTransferStarttimeHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferStarttimeHandler>(ref ehForTransferOnStarttime, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnTransferStarttimeHandler oldEventHandler;
                OnTransferStarttimeHandler startValue = ehForTransferOnStarttime;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferStarttimeHandler newEventHandler = (OnTransferStarttimeHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferStarttimeHandler>(ref ehForTransferOnStarttime, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnTransferStarttimeInNewThread(object o)
        {
            SktEvents.OnTransferStarttimeArgs e = (SktEvents.OnTransferStarttimeArgs)o;

            ehForTransferOnStarttime?.Invoke(e.sender, e);
        }

        internal void FireOnTransferStarttime(SktTransfer sender, System.DateTime value)
        {
            if (((ehForTransferOnStarttime == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferStarttimeArgs e = new OnTransferStarttimeArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferStarttimeInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnStarttime, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnFileTransferFinishtime event

        public event OnTransferFinishtimeHandler OnTransferFinishtime
        {
            add
            {

                OnTransferFinishtimeHandler oldEventHandler;
                OnTransferFinishtimeHandler startValue = ehForTransferOnFinishtime;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferFinishtimeHandler newEventHandler = (OnTransferFinishtimeHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferFinishtimeHandler>(ref ehForTransferOnFinishtime, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnTransferFinishtimeHandler oldEventHandler;
                OnTransferFinishtimeHandler startValue = ehForTransferOnFinishtime;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferFinishtimeHandler newEventHandler = (OnTransferFinishtimeHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferFinishtimeHandler>(ref ehForTransferOnFinishtime, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnTransferFinishtimeInNewThread(object o)
        {
            SktEvents.OnTransferFinishtimeArgs e = (SktEvents.OnTransferFinishtimeArgs)o;

            ehForTransferOnFinishtime?.Invoke(e.sender, e);
        }

        internal void FireOnTransferFinishtime(SktTransfer sender, System.DateTime value)
        {
            if (((ehForTransferOnFinishtime == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferFinishtimeArgs e = new OnTransferFinishtimeArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferFinishtimeInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnFinishtime, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnFileTransferFilepath event

        public event OnTransferFilepathHandler OnTransferFilepath
        {
            add
            {

                OnTransferFilepathHandler oldEventHandler;
                OnTransferFilepathHandler startValue = ehForTransferOnFilepath;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferFilepathHandler newEventHandler = (OnTransferFilepathHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferFilepathHandler>(ref ehForTransferOnFilepath, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnTransferFilepathHandler oldEventHandler;
                OnTransferFilepathHandler startValue = ehForTransferOnFilepath;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferFilepathHandler newEventHandler = (OnTransferFilepathHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferFilepathHandler>(ref ehForTransferOnFilepath, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnTransferFilepathInNewThread(object o)
        {
            SktEvents.OnTransferFilepathArgs e = (SktEvents.OnTransferFilepathArgs)o;

            ehForTransferOnFilepath?.Invoke(e.sender, e);
        }

        internal void FireOnTransferFilepath(SktTransfer sender, string value)
        {
            if (((ehForTransferOnFilepath == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferFilepathArgs e = new OnTransferFilepathArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferFilepathInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnFilepath, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnFileTransferFilename event

        public event OnTransferFilenameHandler OnTransferFilename
        {
            add
            {

                OnTransferFilenameHandler oldEventHandler;
                OnTransferFilenameHandler startValue = ehForTransferOnFilename;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferFilenameHandler newEventHandler = (OnTransferFilenameHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferFilenameHandler>(ref ehForTransferOnFilename, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnTransferFilenameHandler oldEventHandler;
                OnTransferFilenameHandler startValue = ehForTransferOnFilename;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferFilenameHandler newEventHandler = (OnTransferFilenameHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferFilenameHandler>(ref ehForTransferOnFilename, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnTransferFilenameInNewThread(object o)
        {
            SktEvents.OnTransferFilenameArgs e = (SktEvents.OnTransferFilenameArgs)o;

            ehForTransferOnFilename?.Invoke(e.sender, e);
        }

        internal void FireOnTransferFilename(SktTransfer sender, string value)
        {
            if (((ehForTransferOnFilename == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferFilenameArgs e = new OnTransferFilenameArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferFilenameInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnFilename, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnFileTransferFilesize event

        public event OnTransferFilesizeHandler OnTransferFilesize
        {
            add
            {

                OnTransferFilesizeHandler oldEventHandler;
                OnTransferFilesizeHandler startValue = ehForTransferOnFilesize;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferFilesizeHandler newEventHandler = (OnTransferFilesizeHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferFilesizeHandler>(ref ehForTransferOnFilesize, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnTransferFilesizeHandler oldEventHandler;
                OnTransferFilesizeHandler startValue = ehForTransferOnFilesize;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferFilesizeHandler newEventHandler = (OnTransferFilesizeHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferFilesizeHandler>(ref ehForTransferOnFilesize, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnTransferFilesizeInNewThread(object o)
        {
            SktEvents.OnTransferFilesizeArgs e = (SktEvents.OnTransferFilesizeArgs)o;

            ehForTransferOnFilesize?.Invoke(e.sender, e);
        }

        internal void FireOnTransferFilesize(SktTransfer sender, string value)
        {
            if (((ehForTransferOnFilesize == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferFilesizeArgs e = new OnTransferFilesizeArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferFilesizeInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnFilesize, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnFileTransferBytestransferred event

        public event OnTransferBytestransferredHandler OnTransferBytestransferred
        {
            add
            {

                OnTransferBytestransferredHandler oldEventHandler;
                OnTransferBytestransferredHandler startValue = ehForTransferOnBytestransferred;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferBytestransferredHandler newEventHandler = (OnTransferBytestransferredHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferBytestransferredHandler>(ref ehForTransferOnBytestransferred, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnTransferBytestransferredHandler oldEventHandler;
                OnTransferBytestransferredHandler startValue = ehForTransferOnBytestransferred;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferBytestransferredHandler newEventHandler = (OnTransferBytestransferredHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferBytestransferredHandler>(ref ehForTransferOnBytestransferred, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnTransferBytestransferredInNewThread(object o)
        {
            SktEvents.OnTransferBytestransferredArgs e = (SktEvents.OnTransferBytestransferredArgs)o;

            ehForTransferOnBytestransferred?.Invoke(e.sender, e);
        }

        internal void FireOnTransferBytestransferred(SktTransfer sender, string value)
        {
            if (((ehForTransferOnBytestransferred == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferBytestransferredArgs e = new OnTransferBytestransferredArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferBytestransferredInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnBytestransferred, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnFileTransferBytespersecond event

        public event OnTransferBytespersecondHandler OnTransferBytespersecond
        {
            add
            {

                OnTransferBytespersecondHandler oldEventHandler;
                OnTransferBytespersecondHandler startValue = ehForTransferOnBytespersecond;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferBytespersecondHandler newEventHandler = (OnTransferBytespersecondHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferBytespersecondHandler>(ref ehForTransferOnBytespersecond, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnTransferBytespersecondHandler oldEventHandler;
                OnTransferBytespersecondHandler startValue = ehForTransferOnBytespersecond;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferBytespersecondHandler newEventHandler = (OnTransferBytespersecondHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferBytespersecondHandler>(ref ehForTransferOnBytespersecond, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnTransferBytespersecondInNewThread(object o)
        {
            SktEvents.OnTransferBytespersecondArgs e = (SktEvents.OnTransferBytespersecondArgs)o;

            ehForTransferOnBytespersecond?.Invoke(e.sender, e);
        }

        internal void FireOnTransferBytespersecond(SktTransfer sender, uint value)
        {
            if (((ehForTransferOnBytespersecond == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferBytespersecondArgs e = new OnTransferBytespersecondArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferBytespersecondInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnBytespersecond, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnFileTransferChatmsgGuid event

        public event OnTransferChatmsgGuidHandler OnTransferChatmsgGuid
        {
            add
            {

                OnTransferChatmsgGuidHandler oldEventHandler;
                OnTransferChatmsgGuidHandler startValue = ehForTransferOnChatmsgGuid;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferChatmsgGuidHandler newEventHandler = (OnTransferChatmsgGuidHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferChatmsgGuidHandler>(ref ehForTransferOnChatmsgGuid, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnTransferChatmsgGuidHandler oldEventHandler;
                OnTransferChatmsgGuidHandler startValue = ehForTransferOnChatmsgGuid;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferChatmsgGuidHandler newEventHandler = (OnTransferChatmsgGuidHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferChatmsgGuidHandler>(ref ehForTransferOnChatmsgGuid, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnTransferChatmsgGuidInNewThread(object o)
        {
            SktEvents.OnTransferChatmsgGuidArgs e = (SktEvents.OnTransferChatmsgGuidArgs)o;

            ehForTransferOnChatmsgGuid?.Invoke(e.sender, e);
        }

        internal void FireOnTransferChatmsgGuid(SktTransfer sender, byte [] value)
        {
            if (((ehForTransferOnChatmsgGuid == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferChatmsgGuidArgs e = new OnTransferChatmsgGuidArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferChatmsgGuidInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnChatmsgGuid, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnFileTransferChatmsgIndex event

        public event OnTransferChatmsgIndexHandler OnTransferChatmsgIndex
        {
            add
            {

                OnTransferChatmsgIndexHandler oldEventHandler;
                OnTransferChatmsgIndexHandler startValue = ehForTransferOnChatmsgIndex;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferChatmsgIndexHandler newEventHandler = (OnTransferChatmsgIndexHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferChatmsgIndexHandler>(ref ehForTransferOnChatmsgIndex, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnTransferChatmsgIndexHandler oldEventHandler;
                OnTransferChatmsgIndexHandler startValue = ehForTransferOnChatmsgIndex;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferChatmsgIndexHandler newEventHandler = (OnTransferChatmsgIndexHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferChatmsgIndexHandler>(ref ehForTransferOnChatmsgIndex, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnTransferChatmsgIndexInNewThread(object o)
        {
            SktEvents.OnTransferChatmsgIndexArgs e = (SktEvents.OnTransferChatmsgIndexArgs)o;

            ehForTransferOnChatmsgIndex?.Invoke(e.sender, e);
        }

        internal void FireOnTransferChatmsgIndex(SktTransfer sender, uint value)
        {
            if (((ehForTransferOnChatmsgIndex == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferChatmsgIndexArgs e = new OnTransferChatmsgIndexArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferChatmsgIndexInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnChatmsgIndex, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnFileTransferConvoId event

        public event OnTransferConvoIdHandler OnTransferConvoId
        {
            add
            {

                OnTransferConvoIdHandler oldEventHandler;
                OnTransferConvoIdHandler startValue = ehForTransferOnConvoId;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferConvoIdHandler newEventHandler = (OnTransferConvoIdHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferConvoIdHandler>(ref ehForTransferOnConvoId, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnTransferConvoIdHandler oldEventHandler;
                OnTransferConvoIdHandler startValue = ehForTransferOnConvoId;

                do
                {

                    oldEventHandler = startValue;

                    OnTransferConvoIdHandler newEventHandler = (OnTransferConvoIdHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnTransferConvoIdHandler>(ref ehForTransferOnConvoId, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnTransferConvoIdInNewThread(object o)
        {
            SktEvents.OnTransferConvoIdArgs e = (SktEvents.OnTransferConvoIdArgs)o;

            ehForTransferOnConvoId?.Invoke(e.sender, e);
        }

        internal void FireOnTransferConvoId(SktTransfer sender, SktConversation value)
        {
            if (((ehForTransferOnConvoId == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferConvoIdArgs e = new OnTransferConvoIdArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferConvoIdInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForTransferOnConvoId, new Object[] { sender, e });


            }

        }

    #endregion

        #region OnContactType event

        public event OnContactTypeHandler OnContactType
        {
            add
            {

                OnContactTypeHandler oldEventHandler;
                OnContactTypeHandler startValue = ehForContactOnType;

                do
                {

                    oldEventHandler = startValue;

                    OnContactTypeHandler newEventHandler = (OnContactTypeHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnContactTypeHandler>(ref ehForContactOnType, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnContactTypeHandler oldEventHandler;
                OnContactTypeHandler startValue = ehForContactOnType;

                do
                {

                    oldEventHandler = startValue;

                    OnContactTypeHandler newEventHandler = (OnContactTypeHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnContactTypeHandler>(ref ehForContactOnType, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnContactTypeInNewThread(object o)
        {
            SktEvents.OnContactTypeArgs e = (SktEvents.OnContactTypeArgs)o;

            ehForContactOnType?.Invoke(e.sender, e);
        }

        internal void FireOnContactType(SktContact sender, SktContact.TYPE value)
        {
            if (((ehForContactOnType == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnContactTypeArgs e = new OnContactTypeArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnContactTypeInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForContactOnType, new Object[] { sender, e });


            }

        }

    #endregion

        #region OnContactSkypename event

        public event OnContactSkypenameHandler OnContactSkypename
        {
            add
            {

                OnContactSkypenameHandler oldEventHandler;
                OnContactSkypenameHandler startValue = ehForContactOnSkypename;

                do
                {

                    oldEventHandler = startValue;

                    OnContactSkypenameHandler newEventHandler = (OnContactSkypenameHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnContactSkypenameHandler>(ref ehForContactOnSkypename, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnContactSkypenameHandler oldEventHandler;
                OnContactSkypenameHandler startValue = ehForContactOnSkypename;

                do
                {

                    oldEventHandler = startValue;

                    OnContactSkypenameHandler newEventHandler = (OnContactSkypenameHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnContactSkypenameHandler>(ref ehForContactOnSkypename, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnContactSkypenameInNewThread(object o)
        {
            SktEvents.OnContactSkypenameArgs e = (SktEvents.OnContactSkypenameArgs)o;

            ehForContactOnSkypename?.Invoke(e.sender, e);
        }

        internal void FireOnContactSkypename(SktContact sender, string value)
        {
            if (((ehForContactOnSkypename == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnContactSkypenameArgs e = new OnContactSkypenameArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnContactSkypenameInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForContactOnSkypename, new Object[] { sender, e });


            }

        }

    #endregion

        #region OnContactPstnnumber event

        public event OnContactPstnnumberHandler OnContactPstnnumber
        {
            add
            {

                OnContactPstnnumberHandler oldEventHandler;
                OnContactPstnnumberHandler startValue = ehForContactOnPstnnumber;

                do
                {

                    oldEventHandler = startValue;

                    OnContactPstnnumberHandler newEventHandler = (OnContactPstnnumberHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnContactPstnnumberHandler>(ref ehForContactOnPstnnumber, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnContactPstnnumberHandler oldEventHandler;
                OnContactPstnnumberHandler startValue = ehForContactOnPstnnumber;

                do
                {

                    oldEventHandler = startValue;

                    OnContactPstnnumberHandler newEventHandler = (OnContactPstnnumberHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnContactPstnnumberHandler>(ref ehForContactOnPstnnumber, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnContactPstnnumberInNewThread(object o)
        {
            SktEvents.OnContactPstnnumberArgs e = (SktEvents.OnContactPstnnumberArgs)o;

            ehForContactOnPstnnumber?.Invoke(e.sender, e);
        }

        internal void FireOnContactPstnnumber(SktContact sender, string value)
        {
            if (((ehForContactOnPstnnumber == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnContactPstnnumberArgs e = new OnContactPstnnumberArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnContactPstnnumberInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForContactOnPstnnumber, new Object[] { sender, e });


            }

        }

    #endregion

        #region OnContactFullname event

        public event OnContactFullnameHandler OnContactFullname
        {
            add
            {

                OnContactFullnameHandler oldEventHandler;
                OnContactFullnameHandler startValue = ehForContactOnFullname;

                do
                {

                    oldEventHandler = startValue;

                    OnContactFullnameHandler newEventHandler = (OnContactFullnameHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnContactFullnameHandler>(ref ehForContactOnFullname, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnContactFullnameHandler oldEventHandler;
                OnContactFullnameHandler startValue = ehForContactOnFullname;

                do
                {

                    oldEventHandler = startValue;

                    OnContactFullnameHandler newEventHandler = (OnContactFullnameHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnContactFullnameHandler>(ref ehForContactOnFullname, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnContactFullnameInNewThread(object o)
        {
            SktEvents.OnContactFullnameArgs e = (SktEvents.OnContactFullnameArgs)o;

            ehForContactOnFullname?.Invoke(e.sender, e);
        }

        internal void FireOnContactFullname(SktContact sender, string value)
        {
            if (((ehForContactOnFullname == null)))
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnContactFullnameArgs e = new OnContactFullnameArgs(sender, value);

            if ((gui == null))
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnContactFullnameInNewThread));

            }
            else
            {

                ((Form)(gui)).BeginInvoke(ehForContactOnFullname, new Object[] { sender, e });


            }

        }

    #endregion

        #region OnContactBirthday event

        public event OnContactBirthdayHandler OnContactBirthday
        {
            add
            {

                OnContactBirthdayHandler oldEventHandler;
                OnContactBirthdayHandler startValue = ehForContactOnBirthday;

                do
                {

                    oldEventHandler = startValue;

                    OnContactBirthdayHandler newEventHandler = (OnContactBirthdayHandler)Delegate.Combine(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnContactBirthdayHandler>(ref ehForContactOnBirthday, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
            remove
            {

                OnContactBirthdayHandler oldEventHandler;
                OnContactBirthdayHandler startValue = ehForContactOnBirthday;

                do
                {

                    oldEventHandler = startValue;

                    OnContactBirthdayHandler newEventHandler = (OnContactBirthdayHandler)Delegate.Remove(oldEventHandler, value);

                    startValue = System.Threading.Interlocked.CompareExchange<OnContactBirthdayHandler>(ref ehForContactOnBirthday, newEventHandler, oldEventHandler);

                } while ((startValue != oldEventHandler));

            }
        }


        internal void OnContactBirthdayInNewThread(object o)
        {
            SktEvents.OnContactBirthdayArgs e = (SktEvents.OnContactBirthdayArgs)o;

            ehForContactOnBirthday?.Invoke(e.sender, e);
        }

    #endregion

        #endregion
    }
}
