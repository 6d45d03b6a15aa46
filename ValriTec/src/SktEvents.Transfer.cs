/*
 * Routes property-change notifications from SktTransfer and SktContact objects to subscribers of
 * per-property events on SktEvents. Each event keeps its subscribers in a delegate field, and the
 * add and remove accessors update that field with a lock-free compare-and-swap retry loop, so
 * handlers subscribed from several threads at once are not lost. A Fire method, called from inside
 * the assembly, returns at once when the field is null. Otherwise it wraps the sender and new
 * value in an args object and picks a delivery path. If gui is set, the args go to the form's UI
 * thread through BeginInvoke. If gui is null, they go to FireCallbackInSeparateThread, whose
 * thread entry is the event's InNewThread method, which rereads the field and invokes the
 * handlers.
 */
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

        #region OnTransferStatus event

        /// <summary>
        /// Delivers a transfer's new STATUS value to the handlers in ehForTransferOnStatus. Every
        /// Fire method in this class follows the same three steps: a null check, building the args,
        /// then choosing the UI-thread path or the separate-thread path.
        /// </summary>
        internal void FireOnTransferStatus(SktTransfer sender, SktTransfer.STATUS value)
        {
            // The field is checked before the args are allocated, so a change with no listeners
            // costs only this read. The field goes back to null once every handler is removed,
            // because Delegate.Remove of the only handler returns null.
            if (ehForTransferOnStatus == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            // The args carry both the sender and the value because the thread path can pass only
            // one object to its entry method. That method takes the sender back out of e.sender.
            SktEvents.OnTransferStatusArgs e = new OnTransferStatusArgs(sender, value);

            // The path is chosen on every call from whatever gui holds at that moment. An event
            // fired after gui changes takes the other path, and no subscriber has to re-subscribe.
            if (gui == null)
            {

                // The ParameterizedThreadStart wraps OnTransferStatusInNewThread, which casts its
                // object argument to OnTransferStatusArgs. The e given here must therefore be the
                // object that reaches that method, or the cast throws InvalidCastException.
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferStatusInNewThread));

            }
            else
            {

                // Control.BeginInvoke queues the call to the thread that owns gui's window handle
                // and returns without waiting for the handlers. The field is read here, so the
                // list as it stands now is queued: a handler added after this line misses this
                // event, and one removed after it still receives it. The array supplies the
                // handler's two parameters, sender then e.
                gui.BeginInvoke(ehForTransferOnStatus, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnTransferFailurereason event

        /// <summary>
        /// The custom add and remove accessors replace the compiler-generated ones with an explicit
        /// compare-and-swap loop on ehForTransferOnFailurereason. That same field is read by
        /// FireOnTransferFailurereason and OnTransferFailurereasonInNewThread.
        /// </summary>
        public event OnTransferFailurereasonHandler OnTransferFailurereason
        {
            add
            {

                OnTransferFailurereasonHandler oldEventHandler;
                // This is a plain read of the field. If another thread changes the field before
                // the exchange below, the loop detects the change and starts over from the newer
                // value.
                OnTransferFailurereasonHandler current = ehForTransferOnFailurereason;

                do
                {

                    oldEventHandler = current;

                    // Delegate.Combine builds a new multicast delegate and leaves oldEventHandler
                    // untouched, so a failed exchange has nothing to undo. Combining with a null
                    // oldEventHandler returns value itself, which is how the first subscriber gets
                    // stored.
                    OnTransferFailurereasonHandler newEventHandler = (OnTransferFailurereasonHandler)Delegate.Combine(oldEventHandler, value);

                    // CompareExchange stores newEventHandler only if the field still holds
                    // oldEventHandler, and it returns what the field held. Example: this thread
                    // reads null, then another thread stores handler B. This exchange finds B,
                    // stores nothing and returns B. The loop then retries with B and stores B+A.
                    current = System.Threading.Interlocked.CompareExchange<OnTransferFailurereasonHandler>(ref ehForTransferOnFailurereason, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            // This accessor mirrors add, using Delegate.Remove in place of Delegate.Combine inside
            // the same retry loop.
            remove
            {

                OnTransferFailurereasonHandler oldEventHandler;
                OnTransferFailurereasonHandler current = ehForTransferOnFailurereason;

                do
                {

                    oldEventHandler = current;

                    // Delegate.Remove drops the last occurrence of value from the invocation list.
                    // If value is not in the list, the original delegate comes back unchanged and
                    // the exchange writes the same object back, so removing a handler that was
                    // never added does nothing.
                    OnTransferFailurereasonHandler newEventHandler = (OnTransferFailurereasonHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferFailurereasonHandler>(ref ehForTransferOnFailurereason, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        /// <summary>
        /// This is the thread entry for the separate-thread path. It reads
        /// ehForTransferOnFailurereason when it runs, not when the event fired, so handlers added
        /// or removed in between are taken into account.
        /// </summary>
        internal void OnTransferFailurereasonInNewThread(object o)
        {
            SktEvents.OnTransferFailurereasonArgs e = (SktEvents.OnTransferFailurereasonArgs)o;

            // The null-conditional call covers the case where every handler was removed after the
            // Fire call. The handlers run on this thread in subscription order, and an exception
            // from one stops the rest of the invocation list.
            ehForTransferOnFailurereason?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Delivers a transfer's FAILUREREASON value in the same way as FireOnTransferStatus, using
        /// the failure-reason field and thread entry.
        /// </summary>
        internal void FireOnTransferFailurereason(SktTransfer sender, SktTransfer.FAILUREREASON value)
        {
            if (ehForTransferOnFailurereason == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferFailurereasonArgs e = new OnTransferFailurereasonArgs(sender, value);

            if (gui == null)
            {

                // A fresh args object is built on each call, so two quick failure-reason changes
                // produce two independent deliveries. Nothing in this method orders them against
                // each other on the thread path.
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferFailurereasonInNewThread));

            }
            else
            {

                // Control.BeginInvoke throws InvalidOperationException if gui's window handle has
                // not been created yet. The exception then surfaces in whoever called this Fire
                // method.
                gui.BeginInvoke(ehForTransferOnFailurereason, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnTransferStarttime event

        /// <summary>
        /// Holds the subscribers for the transfer start time. FireOnTransferStarttime and
        /// OnTransferStarttimeInNewThread both read ehForTransferOnStarttime.
        /// </summary>
        public event OnTransferStarttimeHandler OnTransferStarttime
        {
            add
            {

                OnTransferStarttimeHandler oldEventHandler;
                OnTransferStarttimeHandler current = ehForTransferOnStarttime;

                do
                {

                    oldEventHandler = current;

                    // value is not checked for null. Delegate.Combine with a null value returns
                    // oldEventHandler, so adding null leaves the list as it was, and the exchange
                    // simply rewrites it.
                    OnTransferStarttimeHandler newEventHandler = (OnTransferStarttimeHandler)Delegate.Combine(oldEventHandler, value);

                    // The generic CompareExchange compares by reference. A retry happens only when
                    // another thread has stored a different delegate object in the field.
                    current = System.Threading.Interlocked.CompareExchange<OnTransferStarttimeHandler>(ref ehForTransferOnStarttime, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnTransferStarttimeHandler oldEventHandler;
                OnTransferStarttimeHandler current = ehForTransferOnStarttime;

                do
                {

                    oldEventHandler = current;

                    // Delegate.Remove with a null value returns oldEventHandler, so removing null
                    // also leaves the list unchanged.
                    OnTransferStarttimeHandler newEventHandler = (OnTransferStarttimeHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferStarttimeHandler>(ref ehForTransferOnStarttime, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        /// <summary>
        /// Runs the start-time handlers with the DateTime captured in the args when the event
        /// fired, not with a fresh value read from the transfer.
        /// </summary>
        internal void OnTransferStarttimeInNewThread(object o)
        {
            SktEvents.OnTransferStarttimeArgs e = (SktEvents.OnTransferStarttimeArgs)o;

            ehForTransferOnStarttime?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Delivers a transfer's start time. DateTime is a value type, so the value passed here is
        /// a copy that later changes on the sender cannot alter.
        /// </summary>
        internal void FireOnTransferStarttime(SktTransfer sender, System.DateTime value)
        {
            if (ehForTransferOnStarttime == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferStarttimeArgs e = new OnTransferStarttimeArgs(sender, value);

            if (gui == null)
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferStarttimeInNewThread));

            }
            else
            {

                // Every handler in the queued list receives the same args instance e and the same
                // sender.
                gui.BeginInvoke(ehForTransferOnStarttime, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnTransferFinishtime event

        /// <summary>
        /// Holds the subscribers for the transfer finish time, updated through the same lock-free
        /// accessor pattern.
        /// </summary>
        public event OnTransferFinishtimeHandler OnTransferFinishtime
        {
            add
            {

                OnTransferFinishtimeHandler oldEventHandler;
                OnTransferFinishtimeHandler current = ehForTransferOnFinishtime;

                // The do-while always runs at least once. Without contention it exits after one
                // Combine and one exchange.
                do
                {

                    oldEventHandler = current;

                    OnTransferFinishtimeHandler newEventHandler = (OnTransferFinishtimeHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferFinishtimeHandler>(ref ehForTransferOnFinishtime, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnTransferFinishtimeHandler oldEventHandler;
                OnTransferFinishtimeHandler current = ehForTransferOnFinishtime;

                // Under contention each retry builds a new delegate, but no lock is taken, so the
                // accessor never blocks waiting on another thread.
                do
                {

                    oldEventHandler = current;

                    OnTransferFinishtimeHandler newEventHandler = (OnTransferFinishtimeHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferFinishtimeHandler>(ref ehForTransferOnFinishtime, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnTransferFinishtimeInNewThread(object o)
        {
            SktEvents.OnTransferFinishtimeArgs e = (SktEvents.OnTransferFinishtimeArgs)o;

            // The field may hold several handlers. They run one after another on this thread, each
            // with the finish-time args built by FireOnTransferFinishtime.
            ehForTransferOnFinishtime?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Delivers a transfer's finish time as a DateTime, using the same null check and two
        /// delivery paths as the other Fire methods.
        /// </summary>
        internal void FireOnTransferFinishtime(SktTransfer sender, System.DateTime value)
        {
            if (ehForTransferOnFinishtime == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferFinishtimeArgs e = new OnTransferFinishtimeArgs(sender, value);

            if (gui == null)
            {

                // The entry method given here casts its argument to OnTransferFinishtimeArgs, so
                // pairing this args type with another event's thread entry would throw at the
                // cast.
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferFinishtimeInNewThread));

            }
            else
            {

                gui.BeginInvoke(ehForTransferOnFinishtime, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnTransferFilepath event

        /// <summary>
        /// Holds the subscribers for the transfer file path.
        /// </summary>
        public event OnTransferFilepathHandler OnTransferFilepath
        {
            add
            {

                OnTransferFilepathHandler oldEventHandler;
                OnTransferFilepathHandler current = ehForTransferOnFilepath;

                do
                {

                    oldEventHandler = current;

                    OnTransferFilepathHandler newEventHandler = (OnTransferFilepathHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferFilepathHandler>(ref ehForTransferOnFilepath, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnTransferFilepathHandler oldEventHandler;
                OnTransferFilepathHandler current = ehForTransferOnFilepath;

                do
                {

                    oldEventHandler = current;

                    OnTransferFilepathHandler newEventHandler = (OnTransferFilepathHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferFilepathHandler>(ref ehForTransferOnFilepath, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnTransferFilepathInNewThread(object o)
        {
            SktEvents.OnTransferFilepathArgs e = (SktEvents.OnTransferFilepathArgs)o;

            // Handlers get the path string exactly as it was passed to FireOnTransferFilepath.
            ehForTransferOnFilepath?.Invoke(e.sender, e);
        }

        /// <summary>
        /// value is a string passed through without any check, so handlers may receive null or an
        /// empty path.
        /// </summary>
        internal void FireOnTransferFilepath(SktTransfer sender, string value)
        {
            if (ehForTransferOnFilepath == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferFilepathArgs e = new OnTransferFilepathArgs(sender, value);

            if (gui == null)
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferFilepathInNewThread));

            }
            else
            {

                // On the UI-thread path, handlers that touch form controls run on the thread that
                // owns gui. That is the point of this branch, and the thread path does not give
                // that.
                gui.BeginInvoke(ehForTransferOnFilepath, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnTransferFilename event

        /// <summary>
        /// Holds the subscribers for the transfer file name, using the same lock-free accessor
        /// pattern as the other events.
        /// </summary>
        public event OnTransferFilenameHandler OnTransferFilename
        {
            add
            {

                OnTransferFilenameHandler oldEventHandler;
                OnTransferFilenameHandler current = ehForTransferOnFilename;

                do
                {

                    oldEventHandler = current;

                    OnTransferFilenameHandler newEventHandler = (OnTransferFilenameHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferFilenameHandler>(ref ehForTransferOnFilename, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnTransferFilenameHandler oldEventHandler;
                OnTransferFilenameHandler current = ehForTransferOnFilename;

                do
                {

                    oldEventHandler = current;

                    OnTransferFilenameHandler newEventHandler = (OnTransferFilenameHandler)Delegate.Remove(oldEventHandler, value);

                    // If the exchange returns a different delegate, another thread changed the
                    // list meanwhile. Remove is then redone against that newer list, so the other
                    // thread's change is kept.
                    current = System.Threading.Interlocked.CompareExchange<OnTransferFilenameHandler>(ref ehForTransferOnFilename, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnTransferFilenameInNewThread(object o)
        {
            SktEvents.OnTransferFilenameArgs e = (SktEvents.OnTransferFilenameArgs)o;

            ehForTransferOnFilename?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Delivers a transfer's file name string without checking it. Only the presence of
        /// subscribers is tested.
        /// </summary>
        internal void FireOnTransferFilename(SktTransfer sender, string value)
        {
            if (ehForTransferOnFilename == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferFilenameArgs e = new OnTransferFilenameArgs(sender, value);

            if (gui == null)
            {

                // The thread path passes the file-name args to OnTransferFilenameInNewThread,
                // which hands e.sender and e to each handler.
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferFilenameInNewThread));

            }
            else
            {

                gui.BeginInvoke(ehForTransferOnFilename, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnTransferFilesize event

        /// <summary>
        /// Holds the subscribers for the transfer file size.
        /// </summary>
        public event OnTransferFilesizeHandler OnTransferFilesize
        {
            add
            {

                OnTransferFilesizeHandler oldEventHandler;
                OnTransferFilesizeHandler current = ehForTransferOnFilesize;

                do
                {

                    oldEventHandler = current;

                    OnTransferFilesizeHandler newEventHandler = (OnTransferFilesizeHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferFilesizeHandler>(ref ehForTransferOnFilesize, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnTransferFilesizeHandler oldEventHandler;
                OnTransferFilesizeHandler current = ehForTransferOnFilesize;

                do
                {

                    oldEventHandler = current;

                    OnTransferFilesizeHandler newEventHandler = (OnTransferFilesizeHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferFilesizeHandler>(ref ehForTransferOnFilesize, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnTransferFilesizeInNewThread(object o)
        {
            SktEvents.OnTransferFilesizeArgs e = (SktEvents.OnTransferFilesizeArgs)o;

            ehForTransferOnFilesize?.Invoke(e.sender, e);
        }

        /// <summary>
        /// The file size arrives as a string, not a number, and is forwarded unchanged. Handlers
        /// that need a numeric size must parse it themselves.
        /// </summary>
        internal void FireOnTransferFilesize(SktTransfer sender, string value)
        {
            if (ehForTransferOnFilesize == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferFilesizeArgs e = new OnTransferFilesizeArgs(sender, value);

            if (gui == null)
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferFilesizeInNewThread));

            }
            else
            {

                // The delegate read from the field here is the one invoked, even if the list is
                // replaced before the UI thread processes the queued call.
                gui.BeginInvoke(ehForTransferOnFilesize, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnTransferBytestransferred event

        /// <summary>
        /// Holds the subscribers for the count of transferred bytes.
        /// </summary>
        public event OnTransferBytestransferredHandler OnTransferBytestransferred
        {
            add
            {

                OnTransferBytestransferredHandler oldEventHandler;
                OnTransferBytestransferredHandler current = ehForTransferOnBytestransferred;

                do
                {

                    oldEventHandler = current;

                    OnTransferBytestransferredHandler newEventHandler = (OnTransferBytestransferredHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferBytestransferredHandler>(ref ehForTransferOnBytestransferred, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnTransferBytestransferredHandler oldEventHandler;
                OnTransferBytestransferredHandler current = ehForTransferOnBytestransferred;

                do
                {

                    oldEventHandler = current;

                    OnTransferBytestransferredHandler newEventHandler = (OnTransferBytestransferredHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferBytestransferredHandler>(ref ehForTransferOnBytestransferred, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnTransferBytestransferredInNewThread(object o)
        {
            SktEvents.OnTransferBytestransferredArgs e = (SktEvents.OnTransferBytestransferredArgs)o;

            ehForTransferOnBytestransferred?.Invoke(e.sender, e);
        }

        /// <summary>
        /// The byte count also arrives as a string and is forwarded without parsing or checks.
        /// </summary>
        internal void FireOnTransferBytestransferred(SktTransfer sender, string value)
        {
            if (ehForTransferOnBytestransferred == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferBytestransferredArgs e = new OnTransferBytestransferredArgs(sender, value);

            if (gui == null)
            {

                // The handlers are not run on the calling thread here; they run later from
                // OnTransferBytestransferredInNewThread.
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferBytestransferredInNewThread));

            }
            else
            {

                gui.BeginInvoke(ehForTransferOnBytestransferred, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnTransferBytespersecond event

        /// <summary>
        /// Holds the subscribers for the transfer rate.
        /// </summary>
        public event OnTransferBytespersecondHandler OnTransferBytespersecond
        {
            add
            {

                OnTransferBytespersecondHandler oldEventHandler;
                OnTransferBytespersecondHandler current = ehForTransferOnBytespersecond;

                do
                {

                    oldEventHandler = current;

                    OnTransferBytespersecondHandler newEventHandler = (OnTransferBytespersecondHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferBytespersecondHandler>(ref ehForTransferOnBytespersecond, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnTransferBytespersecondHandler oldEventHandler;
                OnTransferBytespersecondHandler current = ehForTransferOnBytespersecond;

                do
                {

                    oldEventHandler = current;

                    OnTransferBytespersecondHandler newEventHandler = (OnTransferBytespersecondHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferBytespersecondHandler>(ref ehForTransferOnBytespersecond, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnTransferBytespersecondInNewThread(object o)
        {
            SktEvents.OnTransferBytespersecondArgs e = (SktEvents.OnTransferBytespersecondArgs)o;

            ehForTransferOnBytespersecond?.Invoke(e.sender, e);
        }

        /// <summary>
        /// value is a uint, so the rate handlers see ranges from 0 to 4294967295 and is never
        /// negative.
        /// </summary>
        internal void FireOnTransferBytespersecond(SktTransfer sender, uint value)
        {
            if (ehForTransferOnBytespersecond == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferBytespersecondArgs e = new OnTransferBytespersecondArgs(sender, value);

            if (gui == null)
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferBytespersecondInNewThread));

            }
            else
            {

                // BeginInvoke's array has to match the handler's parameter list, here the
                // SktTransfer sender and the rate args, in that order.
                gui.BeginInvoke(ehForTransferOnBytespersecond, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnTransferChatmsgGuid event

        /// <summary>
        /// Holds the subscribers for the chat-message GUID of a transfer.
        /// </summary>
        public event OnTransferChatmsgGuidHandler OnTransferChatmsgGuid
        {
            add
            {

                OnTransferChatmsgGuidHandler oldEventHandler;
                OnTransferChatmsgGuidHandler current = ehForTransferOnChatmsgGuid;

                do
                {

                    oldEventHandler = current;

                    OnTransferChatmsgGuidHandler newEventHandler = (OnTransferChatmsgGuidHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferChatmsgGuidHandler>(ref ehForTransferOnChatmsgGuid, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnTransferChatmsgGuidHandler oldEventHandler;
                OnTransferChatmsgGuidHandler current = ehForTransferOnChatmsgGuid;

                do
                {

                    oldEventHandler = current;

                    OnTransferChatmsgGuidHandler newEventHandler = (OnTransferChatmsgGuidHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferChatmsgGuidHandler>(ref ehForTransferOnChatmsgGuid, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnTransferChatmsgGuidInNewThread(object o)
        {
            SktEvents.OnTransferChatmsgGuidArgs e = (SktEvents.OnTransferChatmsgGuidArgs)o;

            ehForTransferOnChatmsgGuid?.Invoke(e.sender, e);
        }

        /// <summary>
        /// value is a byte array reference, and this method does not check it for null or length
        /// before building the args.
        /// </summary>
        internal void FireOnTransferChatmsgGuid(SktTransfer sender, byte [] value)
        {
            if (ehForTransferOnChatmsgGuid == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferChatmsgGuidArgs e = new OnTransferChatmsgGuidArgs(sender, value);

            if (gui == null)
            {

                // On the thread path, the args and the array reference inside them reach another
                // thread. Any code still writing to the array after this call runs alongside the
                // handlers.
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferChatmsgGuidInNewThread));

            }
            else
            {

                gui.BeginInvoke(ehForTransferOnChatmsgGuid, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnTransferChatmsgIndex event

        /// <summary>
        /// Holds the subscribers for the chat-message index of a transfer.
        /// </summary>
        public event OnTransferChatmsgIndexHandler OnTransferChatmsgIndex
        {
            add
            {

                OnTransferChatmsgIndexHandler oldEventHandler;
                OnTransferChatmsgIndexHandler current = ehForTransferOnChatmsgIndex;

                do
                {

                    oldEventHandler = current;

                    OnTransferChatmsgIndexHandler newEventHandler = (OnTransferChatmsgIndexHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferChatmsgIndexHandler>(ref ehForTransferOnChatmsgIndex, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnTransferChatmsgIndexHandler oldEventHandler;
                OnTransferChatmsgIndexHandler current = ehForTransferOnChatmsgIndex;

                do
                {

                    oldEventHandler = current;

                    OnTransferChatmsgIndexHandler newEventHandler = (OnTransferChatmsgIndexHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferChatmsgIndexHandler>(ref ehForTransferOnChatmsgIndex, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnTransferChatmsgIndexInNewThread(object o)
        {
            SktEvents.OnTransferChatmsgIndexArgs e = (SktEvents.OnTransferChatmsgIndexArgs)o;

            ehForTransferOnChatmsgIndex?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Delivers the index as a uint, ranging from 0 to 4294967295, with the usual null check
        /// and choice of delivery path.
        /// </summary>
        internal void FireOnTransferChatmsgIndex(SktTransfer sender, uint value)
        {
            if (ehForTransferOnChatmsgIndex == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferChatmsgIndexArgs e = new OnTransferChatmsgIndexArgs(sender, value);

            if (gui == null)
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferChatmsgIndexInNewThread));

            }
            else
            {

                gui.BeginInvoke(ehForTransferOnChatmsgIndex, new Object[] { sender, e });


            }

        }

    #endregion 


    #region OnTransferConvoId event

        /// <summary>
        /// Holds the subscribers for the conversation a transfer belongs to.
        /// </summary>
        public event OnTransferConvoIdHandler OnTransferConvoId
        {
            add
            {

                OnTransferConvoIdHandler oldEventHandler;
                OnTransferConvoIdHandler current = ehForTransferOnConvoId;

                do
                {

                    oldEventHandler = current;

                    OnTransferConvoIdHandler newEventHandler = (OnTransferConvoIdHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferConvoIdHandler>(ref ehForTransferOnConvoId, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnTransferConvoIdHandler oldEventHandler;
                OnTransferConvoIdHandler current = ehForTransferOnConvoId;

                do
                {

                    oldEventHandler = current;

                    OnTransferConvoIdHandler newEventHandler = (OnTransferConvoIdHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnTransferConvoIdHandler>(ref ehForTransferOnConvoId, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnTransferConvoIdInNewThread(object o)
        {
            SktEvents.OnTransferConvoIdArgs e = (SktEvents.OnTransferConvoIdArgs)o;

            ehForTransferOnConvoId?.Invoke(e.sender, e);
        }

        /// <summary>
        /// value is an SktConversation object reference, not an identifier number, and it is
        /// forwarded without a null check.
        /// </summary>
        internal void FireOnTransferConvoId(SktTransfer sender, SktConversation value)
        {
            if (ehForTransferOnConvoId == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnTransferConvoIdArgs e = new OnTransferConvoIdArgs(sender, value);

            if (gui == null)
            {

                // The thread entry rereads ehForTransferOnConvoId when it runs, so the handlers
                // invoked are those subscribed at that later moment.
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferConvoIdInNewThread));

            }
            else
            {

                gui.BeginInvoke(ehForTransferOnConvoId, new Object[] { sender, e });


            }

        }

    #endregion

        #region OnContactType event

        /// <summary>
        /// The contact events use the same accessor and dispatch pattern as the transfer events.
        /// Their sender is an SktContact, and their fields are named ehForContactOn and the
        /// property.
        /// </summary>
        public event OnContactTypeHandler OnContactType
        {
            add
            {

                OnContactTypeHandler oldEventHandler;
                OnContactTypeHandler current = ehForContactOnType;

                do
                {

                    oldEventHandler = current;

                    OnContactTypeHandler newEventHandler = (OnContactTypeHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnContactTypeHandler>(ref ehForContactOnType, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnContactTypeHandler oldEventHandler;
                OnContactTypeHandler current = ehForContactOnType;

                do
                {

                    oldEventHandler = current;

                    OnContactTypeHandler newEventHandler = (OnContactTypeHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnContactTypeHandler>(ref ehForContactOnType, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnContactTypeInNewThread(object o)
        {
            SktEvents.OnContactTypeArgs e = (SktEvents.OnContactTypeArgs)o;

            ehForContactOnType?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Delivers a contact's TYPE value, through gui when it is set and through a separate
        /// thread otherwise.
        /// </summary>
        internal void FireOnContactType(SktContact sender, SktContact.TYPE value)
        {
            if (ehForContactOnType == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnContactTypeArgs e = new OnContactTypeArgs(sender, value);

            if (gui == null)
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnContactTypeInNewThread));

            }
            else
            {

                // As with every Fire method here, the handler list is captured at this call, while
                // the thread path reads the field again later.
                gui.BeginInvoke(ehForContactOnType, new Object[] { sender, e });


            }

        }

    #endregion

        #region OnContactSkypename event

        /// <summary>
        /// Holds the subscribers for a contact's Skypename property.
        /// </summary>
        public event OnContactSkypenameHandler OnContactSkypename
        {
            add
            {

                OnContactSkypenameHandler oldEventHandler;
                OnContactSkypenameHandler current = ehForContactOnSkypename;

                do
                {

                    oldEventHandler = current;

                    OnContactSkypenameHandler newEventHandler = (OnContactSkypenameHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnContactSkypenameHandler>(ref ehForContactOnSkypename, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnContactSkypenameHandler oldEventHandler;
                OnContactSkypenameHandler current = ehForContactOnSkypename;

                do
                {

                    oldEventHandler = current;

                    OnContactSkypenameHandler newEventHandler = (OnContactSkypenameHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnContactSkypenameHandler>(ref ehForContactOnSkypename, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnContactSkypenameInNewThread(object o)
        {
            SktEvents.OnContactSkypenameArgs e = (SktEvents.OnContactSkypenameArgs)o;

            ehForContactOnSkypename?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Forwards the new Skypename string unchanged, with null and empty values passed through
        /// as they are.
        /// </summary>
        internal void FireOnContactSkypename(SktContact sender, string value)
        {
            if (ehForContactOnSkypename == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnContactSkypenameArgs e = new OnContactSkypenameArgs(sender, value);

            if (gui == null)
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnContactSkypenameInNewThread));

            }
            else
            {

                gui.BeginInvoke(ehForContactOnSkypename, new Object[] { sender, e });


            }

        }

    #endregion

        #region OnContactPstnnumber event

        /// <summary>
        /// Holds the subscribers for a contact's Pstnnumber property.
        /// </summary>
        public event OnContactPstnnumberHandler OnContactPstnnumber
        {
            add
            {

                OnContactPstnnumberHandler oldEventHandler;
                OnContactPstnnumberHandler current = ehForContactOnPstnnumber;

                do
                {

                    oldEventHandler = current;

                    OnContactPstnnumberHandler newEventHandler = (OnContactPstnnumberHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnContactPstnnumberHandler>(ref ehForContactOnPstnnumber, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnContactPstnnumberHandler oldEventHandler;
                OnContactPstnnumberHandler current = ehForContactOnPstnnumber;

                do
                {

                    oldEventHandler = current;

                    OnContactPstnnumberHandler newEventHandler = (OnContactPstnnumberHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnContactPstnnumberHandler>(ref ehForContactOnPstnnumber, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnContactPstnnumberInNewThread(object o)
        {
            SktEvents.OnContactPstnnumberArgs e = (SktEvents.OnContactPstnnumberArgs)o;

            ehForContactOnPstnnumber?.Invoke(e.sender, e);
        }

        /// <summary>
        /// The Pstnnumber value is a string, and no format check is made before it reaches the
        /// handlers.
        /// </summary>
        internal void FireOnContactPstnnumber(SktContact sender, string value)
        {
            if (ehForContactOnPstnnumber == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnContactPstnnumberArgs e = new OnContactPstnnumberArgs(sender, value);

            if (gui == null)
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnContactPstnnumberInNewThread));

            }
            else
            {

                gui.BeginInvoke(ehForContactOnPstnnumber, new Object[] { sender, e });


            }

        }

    #endregion

        #region OnContactFullname event

        /// <summary>
        /// Holds the subscribers for a contact's Fullname property.
        /// </summary>
        public event OnContactFullnameHandler OnContactFullname
        {
            add
            {

                OnContactFullnameHandler oldEventHandler;
                OnContactFullnameHandler current = ehForContactOnFullname;

                do
                {

                    oldEventHandler = current;

                    OnContactFullnameHandler newEventHandler = (OnContactFullnameHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnContactFullnameHandler>(ref ehForContactOnFullname, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnContactFullnameHandler oldEventHandler;
                OnContactFullnameHandler current = ehForContactOnFullname;

                do
                {

                    oldEventHandler = current;

                    OnContactFullnameHandler newEventHandler = (OnContactFullnameHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnContactFullnameHandler>(ref ehForContactOnFullname, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        internal void OnContactFullnameInNewThread(object o)
        {
            SktEvents.OnContactFullnameArgs e = (SktEvents.OnContactFullnameArgs)o;

            ehForContactOnFullname?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Delivers the new full name string, returning early when ehForContactOnFullname is null.
        /// </summary>
        internal void FireOnContactFullname(SktContact sender, string value)
        {
            if (ehForContactOnFullname == null)
            {
                // No one subscribed, hence nothing to do...
                return;

            }

            SktEvents.OnContactFullnameArgs e = new OnContactFullnameArgs(sender, value);

            if (gui == null)
            {

                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnContactFullnameInNewThread));

            }
            else
            {

                gui.BeginInvoke(ehForContactOnFullname, new Object[] { sender, e });


            }

        }

    #endregion

        #region OnContactBirthday event

        /// <summary>
        /// Holds the subscribers for a contact's Birthday property, managed by the same
        /// compare-and-swap accessors as every other event in this class.
        /// </summary>
        public event OnContactBirthdayHandler OnContactBirthday
        {
            add
            {

                OnContactBirthdayHandler oldEventHandler;
                OnContactBirthdayHandler current = ehForContactOnBirthday;

                do
                {

                    oldEventHandler = current;

                    OnContactBirthdayHandler newEventHandler = (OnContactBirthdayHandler)Delegate.Combine(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnContactBirthdayHandler>(ref ehForContactOnBirthday, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
            remove
            {

                OnContactBirthdayHandler oldEventHandler;
                OnContactBirthdayHandler current = ehForContactOnBirthday;

                do
                {

                    oldEventHandler = current;

                    OnContactBirthdayHandler newEventHandler = (OnContactBirthdayHandler)Delegate.Remove(oldEventHandler, value);

                    current = System.Threading.Interlocked.CompareExchange<OnContactBirthdayHandler>(ref ehForContactOnBirthday, newEventHandler, oldEventHandler);

                } while (current != oldEventHandler);

            }
        }


        /// <summary>
        /// This is the thread entry for the birthday event. It casts o to OnContactBirthdayArgs, so
        /// the object passed to it must be of that type, and then it invokes the current birthday
        /// handlers with the sender stored in the args.
        /// </summary>
        internal void OnContactBirthdayInNewThread(object o)
        {
            SktEvents.OnContactBirthdayArgs e = (SktEvents.OnContactBirthdayArgs)o;

            ehForContactOnBirthday?.Invoke(e.sender, e);
        }

    #endregion

        #endregion
    }
}
