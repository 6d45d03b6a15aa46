/*
 * Turns event records read from the shared transport into .NET events on participant and Cyvotra
 * objects, with one region per event built from the same four parts. A Process method logs the
 * event, reads tagged parameters from cyvotraRef.transport until the end marker, calls
 * ResumeSocketReaderFromEvent, stores the sender in the args and passes them to the matching Fire
 * method. Fire returns when no handler is registered. Otherwise it queues the handler list on gui
 * through BeginInvoke, or, when gui is null, passes the args to FireCallbackInSeparateThread
 * together with the event's InNewThread method. Each public event keeps its handlers in an ehFor
 * field that its add and remove accessors change only through a compare-and-swap retry loop.
 * OnCyvotraMessage also forwards each message to the conversation message event.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ValriTec
{
    public partial class SktEvents : SktEventsBase
    {

        #region Event OnParticipantLiveSessionVideosChanged FireEvents etc.

        /// <summary>
        /// Explicit accessors store subscribers in ehForParticipantOnLiveSessionVideosChanged, the
        /// same field that FireOnParticipantLiveSessionVideosChanged and the InNewThread method
        /// read directly.
        /// </summary>
        public event OnParticipantLiveSessionVideosChangedHandler OnParticipantLiveSessionVideosChanged
        {
            // Adds a handler without a lock. A swap succeeds only if no other thread changed the
            // field between the read and the write; otherwise the whole step is retried with the
            // fresh value.
            add
            {
                // originalHandle receives the field's value at the moment of the swap, and it is
                // compared with curHandle to tell whether the swap took effect.
                OnParticipantLiveSessionVideosChangedHandler curHandle;
                OnParticipantLiveSessionVideosChangedHandler originalHandle;
                do
                {
                    // This snapshot is both the base for the new list and the value the swap below
                    // expects to find.
                    curHandle = ehForParticipantOnLiveSessionVideosChanged;
                    // Delegate.Combine builds a new delegate and leaves curHandle unchanged, so a
                    // failed swap discards nothing shared. When curHandle is null, the result is
                    // value itself.
                    OnParticipantLiveSessionVideosChangedHandler newHandle = (OnParticipantLiveSessionVideosChangedHandler)Delegate.Combine(curHandle, value);
                    // The field is replaced by newHandle only if it still holds curHandle. Suppose
                    // two threads add A and B to list H: both read H, the first stores H+A, and
                    // the second gets H+A back. Because H+A differs from H, the second thread
                    // loops, rereads H+A and stores H+A+B.
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnParticipantLiveSessionVideosChangedHandler>(
                        ref ehForParticipantOnLiveSessionVideosChanged, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            // Uses the same retry loop as add. Delegate.Remove drops the last occurrence of value
            // and returns the list unchanged if value is absent. Removing the only handler yields
            // null, which makes the Fire method return early.
            remove
            {
                OnParticipantLiveSessionVideosChangedHandler curHandle;
                OnParticipantLiveSessionVideosChangedHandler originalHandle;
                do
                {
                    curHandle = ehForParticipantOnLiveSessionVideosChanged;
                    // Delegate.Remove also returns a new delegate, so curHandle stays intact for
                    // the comparison below.
                    OnParticipantLiveSessionVideosChangedHandler newHandle = (OnParticipantLiveSessionVideosChangedHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnParticipantLiveSessionVideosChangedHandler>(
                        ref ehForParticipantOnLiveSessionVideosChanged, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Worker-thread entry point handed to FireCallbackInSeparateThread. Its single object
        /// parameter matches ParameterizedThreadStart, so the args arrive untyped and are cast back
        /// here.
        /// </summary>
        internal void OnParticipantLiveSessionVideosChangedInNewThread(Object e) {
            OnParticipantLiveSessionVideosChangedArgs args = (OnParticipantLiveSessionVideosChangedArgs)e;
            // The field is read again on this thread. Handlers added or removed after Fire ran but
            // before this line are therefore included or skipped, and ?. skips the call if the
            // list has become null. The sender is taken from args.senderobj.
            ehForParticipantOnLiveSessionVideosChanged?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Returns immediately when nobody is subscribed, so an unwatched event starts no thread
        /// and queues no call.
        /// </summary>
        internal void FireOnParticipantLiveSessionVideosChanged(SktParticipant sender, OnParticipantLiveSessionVideosChangedArgs e) {
            if (ehForParticipantOnLiveSessionVideosChanged == null) { return; }
            // When gui is set, BeginInvoke queues the handler list with sender and e as its two
            // arguments and does not wait for it. When gui is null, only e is handed over, and the
            // sender is recovered later from e.senderobj.
            if (gui == null) 
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnParticipantLiveSessionVideosChangedInNewThread));
            else 
                gui.BeginInvoke(ehForParticipantOnLiveSessionVideosChanged, new object[] { sender, e });
        }

        /// <summary>
        /// Consumes this event's parameter list, which carries no known parameters. The sender
        /// arrives as an argument, not from the stream.
        /// </summary>
        internal void ProcessOnParticipantLiveSessionVideosChanged(SktParticipant sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnParticipantLiveSessionVideosChanged");
            OnParticipantLiveSessionVideosChangedArgs args = new OnParticipantLiveSessionVideosChangedArgs();
            
            // tag is initialised because the do-while condition reads it. The body always runs at
            // least once.
            int tag = 0;
            int next;
            do {
                // Each parameter starts with a leading byte in next. That byte alone may be the
                // end marker, in which case no tag byte follows and the loop stops.
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                // The second byte is the parameter tag, and an end marker in this position also
                // ends the list.
                tag = cyvotraRef.transport.ReadByte();
                
                // This event defines no tags, so any tag other than the end marker goes to
                // FatalError. If FatalError returns, the loop continues with the next pair.
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                
                //no args
                cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnParticipantLiveSessionVideosChanged");
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Called only after the last parameter byte has been read and before any handler is
            // dispatched, so handlers never run while this method is still reading the event from
            // the transport.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            
            // Must be set before firing, because the thread path reads the sender only from
            // args.senderobj.
            args.senderobj = sender;
            
            // Dispatch comes last, after the transport has been handed back.
            FireOnParticipantLiveSessionVideosChanged(sender, args);
        }
        #endregion

        #region Event OnCyvotraNewCustomContactGroup FireEvents etc.

        /// <summary>
        /// Subscribers reach this event through FireOnCyvotraNewCustomContactGroup. The accessors
        /// use the same compare-and-swap loop as the participant event above, on
        /// ehForCyvotraOnNewCustomContactGroup.
        /// </summary>
        public event OnCyvotraNewCustomContactGroupHandler OnCyvotraNewCustomContactGroup
        {
            add
            {
                OnCyvotraNewCustomContactGroupHandler curHandle;
                OnCyvotraNewCustomContactGroupHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnNewCustomContactGroup;
                    // Combine with a null list returns value, so the first subscriber needs no
                    // special case.
                    OnCyvotraNewCustomContactGroupHandler newHandle = (OnCyvotraNewCustomContactGroupHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraNewCustomContactGroupHandler>(
                        ref ehForCyvotraOnNewCustomContactGroup, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraNewCustomContactGroupHandler curHandle;
                OnCyvotraNewCustomContactGroupHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnNewCustomContactGroup;
                    // If value was never added, Remove returns curHandle itself and the swap
                    // stores the same list.
                    OnCyvotraNewCustomContactGroupHandler newHandle = (OnCyvotraNewCustomContactGroupHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraNewCustomContactGroupHandler>(
                        ref ehForCyvotraOnNewCustomContactGroup, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Runs on the worker thread and takes its sender from args.senderobj, as set by
        /// ProcessOnCyvotraNewCustomContactGroup.
        /// </summary>
        internal void OnCyvotraNewCustomContactGroupInNewThread(Object e) {
            OnCyvotraNewCustomContactGroupArgs args = (OnCyvotraNewCustomContactGroupArgs)e;
            ehForCyvotraOnNewCustomContactGroup?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// The sender here is the Cyvotra object, not a participant. Otherwise the dispatch rules
        /// are those of the participant event.
        /// </summary>
        internal void FireOnCyvotraNewCustomContactGroup(SktCyvotra sender, OnCyvotraNewCustomContactGroupArgs e) {
            if (ehForCyvotraOnNewCustomContactGroup == null) { return; }
            if (gui == null) 
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraNewCustomContactGroupInNewThread));
            else 
                gui.BeginInvoke(ehForCyvotraOnNewCustomContactGroup, new object[] { sender, e });
        }

        /// <summary>
        /// Reads the parameters of a new custom contact group event, where tag 1 is the only known
        /// one.
        /// </summary>
        internal void ProcessOnCyvotraNewCustomContactGroup(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraNewCustomContactGroup");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 group , */
            OnCyvotraNewCustomContactGroupArgs args = new OnCyvotraNewCustomContactGroupArgs();
            
            int tag = 0;
            int next;
            // Each pass consumes one leading byte and one tag byte, except when the leading byte
            // is the end marker.
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();
                
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                // Each case sets only its own field, so tags may arrive in any order. A repeated
                // tag keeps the last decoded value, and a tag that never arrives leaves the field
                // as the args constructor set it.
                switch (tag){
                    case 1:
                        // The explicit cast throws InvalidCastException if the decoder returns a
                        // non-null object of another type, while a null result passes through.
                        args.group = (SktContactGroup)cyvotraRef.decoder.DecodeObject(10);
                        break;

                    default:
                        // Any tag other than 1 is reported here, including tags this code does not
                        // know.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraNewCustomContactGroup");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Resumes the socket reader only once the group object has been decoded from the
            // stream.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            
            args.senderobj = sender;
            
            // Handlers receive the Cyvotra object as sender and the decoded group in args.group.
            FireOnCyvotraNewCustomContactGroup(sender, args);
        }
        #endregion

        #region Event OnCyvotraContactOnlineAppearance FireEvents etc.

        /// <summary>
        /// Accessors on ehForCyvotraOnContactOnlineAppearance use the same lock-free retry loop as
        /// the other events in this class.
        /// </summary>
        public event OnCyvotraContactOnlineAppearanceHandler OnCyvotraContactOnlineAppearance
        {
            add
            {
                OnCyvotraContactOnlineAppearanceHandler curHandle;
                OnCyvotraContactOnlineAppearanceHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnContactOnlineAppearance;
                    // Builds the candidate list from the snapshot, and the swap below either
                    // installs it or forces a retry.
                    OnCyvotraContactOnlineAppearanceHandler newHandle = (OnCyvotraContactOnlineAppearanceHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraContactOnlineAppearanceHandler>(
                        ref ehForCyvotraOnContactOnlineAppearance, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraContactOnlineAppearanceHandler curHandle;
                OnCyvotraContactOnlineAppearanceHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnContactOnlineAppearance;
                    OnCyvotraContactOnlineAppearanceHandler newHandle = (OnCyvotraContactOnlineAppearanceHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraContactOnlineAppearanceHandler>(
                        ref ehForCyvotraOnContactOnlineAppearance, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Thread-path dispatch for the online-appearance event. The handler list is read at call
        /// time, not when Fire ran.
        /// </summary>
        internal void OnCyvotraContactOnlineAppearanceInNewThread(Object e) {
            OnCyvotraContactOnlineAppearanceArgs args = (OnCyvotraContactOnlineAppearanceArgs)e;
            ehForCyvotraOnContactOnlineAppearance?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Returns early when there are no subscribers. Otherwise it dispatches through gui or a
        /// separate thread as described for the other events.
        /// </summary>
        internal void FireOnCyvotraContactOnlineAppearance(SktCyvotra sender, OnCyvotraContactOnlineAppearanceArgs e) {
            if (ehForCyvotraOnContactOnlineAppearance == null) { return; }
            if (gui == null) 
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraContactOnlineAppearanceInNewThread));
            else 
                gui.BeginInvoke(ehForCyvotraOnContactOnlineAppearance, new object[] { sender, e });
        }

        /// <summary>
        /// Reads the single contact parameter of an online-appearance event.
        /// </summary>
        internal void ProcessOnCyvotraContactOnlineAppearance(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraContactOnlineAppearance");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 contact , */
            OnCyvotraContactOnlineAppearanceArgs args = new OnCyvotraContactOnlineAppearanceArgs();
            
            int tag = 0;
            int next;
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();
                
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                switch (tag){
                    case 1:
                        // Tag 1 is decoded with argument 2 and cast to SktContact.
                        // ProcessOnCyvotraContactGoneOffline decodes its contact the same way.
                        args.contact = (SktContact)cyvotraRef.decoder.DecodeObject(2);
                        break;

                    default:
                        // An unknown tag is reported with this event's name so the log shows where
                        // decoding failed.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraContactOnlineAppearance");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Every parameter byte has been consumed at this point, so releasing the reader cannot
            // overlap with decoding.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            
            args.senderobj = sender;
            
            FireOnCyvotraContactOnlineAppearance(sender, args);
        }
        #endregion

        #region Event OnCyvotraContactGoneOffline FireEvents etc.

        /// <summary>
        /// Accessors for the gone-offline event keep ehForCyvotraOnContactGoneOffline consistent
        /// under concurrent subscribe and unsubscribe calls.
        /// </summary>
        public event OnCyvotraContactGoneOfflineHandler OnCyvotraContactGoneOffline
        {
            add
            {
                OnCyvotraContactGoneOfflineHandler curHandle;
                OnCyvotraContactGoneOfflineHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnContactGoneOffline;
                    OnCyvotraContactGoneOfflineHandler newHandle = (OnCyvotraContactGoneOfflineHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraContactGoneOfflineHandler>(
                        ref ehForCyvotraOnContactGoneOffline, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraContactGoneOfflineHandler curHandle;
                OnCyvotraContactGoneOfflineHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnContactGoneOffline;
                    // Unsubscribing the last handler stores null, and
                    // FireOnCyvotraContactGoneOffline then returns without dispatching.
                    OnCyvotraContactGoneOfflineHandler newHandle = (OnCyvotraContactGoneOfflineHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraContactGoneOfflineHandler>(
                        ref ehForCyvotraOnContactGoneOffline, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Worker-thread entry for the gone-offline event, with a signature fixed by
        /// ParameterizedThreadStart.
        /// </summary>
        internal void OnCyvotraContactGoneOfflineInNewThread(Object e) {
            OnCyvotraContactGoneOfflineArgs args = (OnCyvotraContactGoneOfflineArgs)e;
            ehForCyvotraOnContactGoneOffline?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// With gui null, the handler runs through FireCallbackInSeparateThread. With gui set, it
        /// is queued through BeginInvoke.
        /// </summary>
        internal void FireOnCyvotraContactGoneOffline(SktCyvotra sender, OnCyvotraContactGoneOfflineArgs e) {
            if (ehForCyvotraOnContactGoneOffline == null) { return; }
            if (gui == null) 
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraContactGoneOfflineInNewThread));
            else 
                gui.BeginInvoke(ehForCyvotraOnContactGoneOffline, new object[] { sender, e });
        }

        /// <summary>
        /// Uses the same parameter layout as the online-appearance event, with a single contact
        /// under tag 1.
        /// </summary>
        internal void ProcessOnCyvotraContactGoneOffline(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraContactGoneOffline");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 contact , */
            OnCyvotraContactGoneOfflineArgs args = new OnCyvotraContactGoneOfflineArgs();
            
            int tag = 0;
            int next;
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();
                
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                switch (tag){
                    case 1:
                        // Same decoding call as the appearance event, so both events hand handlers
                        // an SktContact from the same decoder.
                        args.contact = (SktContact)cyvotraRef.decoder.DecodeObject(2);
                        break;

                    default:
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraContactGoneOffline");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Resumes the transport reader before handlers are dispatched.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            
            args.senderobj = sender;
            
            FireOnCyvotraContactGoneOffline(sender, args);
        }
        #endregion

        #region Event OnCyvotraConversationListChange FireEvents etc.

        /// <summary>
        /// Accessors on ehForCyvotraOnConversationListChange follow the shared compare-and-swap
        /// pattern.
        /// </summary>
        public event OnCyvotraConversationListChangeHandler OnCyvotraConversationListChange
        {
            add
            {
                OnCyvotraConversationListChangeHandler curHandle;
                OnCyvotraConversationListChangeHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnConversationListChange;
                    OnCyvotraConversationListChangeHandler newHandle = (OnCyvotraConversationListChangeHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraConversationListChangeHandler>(
                        ref ehForCyvotraOnConversationListChange, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraConversationListChangeHandler curHandle;
                OnCyvotraConversationListChangeHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnConversationListChange;
                    OnCyvotraConversationListChangeHandler newHandle = (OnCyvotraConversationListChangeHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraConversationListChangeHandler>(
                        ref ehForCyvotraOnConversationListChange, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Sender comes from args.senderobj, which ProcessOnCyvotraConversationListChange sets
        /// before firing.
        /// </summary>
        internal void OnCyvotraConversationListChangeInNewThread(Object e) {
            OnCyvotraConversationListChangeArgs args = (OnCyvotraConversationListChangeArgs)e;
            ehForCyvotraOnConversationListChange?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Delivers list-change notifications to subscribers, either queued on gui or through a
        /// separate thread.
        /// </summary>
        internal void FireOnCyvotraConversationListChange(SktCyvotra sender, OnCyvotraConversationListChangeArgs e) {
            if (ehForCyvotraOnConversationListChange == null) { return; }
            if (gui == null) 
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraConversationListChangeInNewThread));
            else 
                gui.BeginInvoke(ehForCyvotraOnConversationListChange, new object[] { sender, e });
        }

        /// <summary>
        /// Reads up to three parameters: a conversation, a list type and a boolean flag, under tags
        /// 1 to 3.
        /// </summary>
        internal void ProcessOnCyvotraConversationListChange(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraConversationListChange");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 conversation     2 type      3 added , */
            OnCyvotraConversationListChangeArgs args = new OnCyvotraConversationListChangeArgs();
            
            int tag = 0;
            int next;
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();
                
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                // Tags here mix value kinds, so each case reads only what its kind needs, and a
                // boolean case reads nothing more.
                switch (tag){
                    case 1:
                        // The conversation is decoded with argument 18 and cast to
                        // SktConversation. ProcessOnCyvotraMessage uses the same call for its tag
                        // 4.
                        args.conversation = (SktConversation)cyvotraRef.decoder.DecodeObject(18);
                        break;

                    case 2:
                        // The result of DecodeUint is cast to LIST_TYPE without a range check. A
                        // C# enum cast accepts any number, so a value outside the enum's members
                        // reaches handlers as-is.
                        args.type = (SktConversation.LIST_TYPE)cyvotraRef.decoder.DecodeUint();
                        break;

                    case 3:
                        // A boolean parameter carries its value in the leading byte and reads
                        // nothing further. A leading byte 'T' followed by tag 3 sets added to
                        // true, and the same tag after any other leading byte sets it to false.
                        args.added = (next == 'T');
                        break;

                    default:
                        // Reached for any tag other than 1, 2 or 3.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraConversationListChange");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Releases the transport only after all three parameters have been parsed.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            
            args.senderobj = sender;
            
            FireOnCyvotraConversationListChange(sender, args);
        }
        #endregion

        #region Event OnCyvotraMessage FireEvents etc.

        /// <summary>
        /// Accessors on ehForCyvotraOnMessage follow the shared lock-free pattern. Only subscribers
        /// of this field are checked by FireOnCyvotraMessage.
        /// </summary>
        public event OnCyvotraMessageHandler OnCyvotraMessage
        {
            add
            {
                OnCyvotraMessageHandler curHandle;
                OnCyvotraMessageHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnMessage;
                    OnCyvotraMessageHandler newHandle = (OnCyvotraMessageHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraMessageHandler>(
                        ref ehForCyvotraOnMessage, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraMessageHandler curHandle;
                OnCyvotraMessageHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnMessage;
                    OnCyvotraMessageHandler newHandle = (OnCyvotraMessageHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraMessageHandler>(
                        ref ehForCyvotraOnMessage, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Thread-path dispatch for the Cyvotra-level message event.
        /// </summary>
        internal void OnCyvotraMessageInNewThread(Object e) {
            OnCyvotraMessageArgs args = (OnCyvotraMessageArgs)e;
            ehForCyvotraOnMessage?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Fires only the Cyvotra-level handlers. The conversation-level forwarding happens
        /// afterwards in ProcessOnCyvotraMessage.
        /// </summary>
        internal void FireOnCyvotraMessage(SktCyvotra sender, OnCyvotraMessageArgs e) {
            if (ehForCyvotraOnMessage == null) { return; }
            if (gui == null) 
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraMessageInNewThread));
            else 
                gui.BeginInvoke(ehForCyvotraOnMessage, new object[] { sender, e });
        }

        /// <summary>
        /// Parses a message event with up to four parameters, fires it on the Cyvotra object and
        /// then, if there are subscribers, forwards it as a conversation message.
        /// </summary>
        internal void ProcessOnCyvotraMessage(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraMessage");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 message      2 changesInboxTimestamp      3 supersedesHistoryMessage     4 conversation , */
            OnCyvotraMessageArgs args = new OnCyvotraMessageArgs();
            
            int tag = 0;
            int next;
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();
                
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                switch (tag){
                    case 1:
                        // Tags 1 and 3 are both decoded with argument 9 and cast to SktMessage.
                        args.message = (SktMessage)cyvotraRef.decoder.DecodeObject(9);
                        break;

                    case 2:
                        // Boolean flag read from the leading byte: 'T' gives true, and any other
                        // leading byte gives false.
                        args.changesInboxTimestamp = (next == 'T');
                        break;

                    case 3:
                        // A second message object, kept separately from args.message.
                        args.supersedesHistoryMessage = (SktMessage)cyvotraRef.decoder.DecodeObject(9);
                        break;

                    case 4:
                        // This conversation becomes the sender of the forwarded conversation event
                        // below.
                        args.conversation = (SktConversation)cyvotraRef.decoder.DecodeObject(18);
                        break;

                    default:
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraMessage");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Must follow the parameter loop so that the whole event, including all four
            // parameters, has been read before the reader resumes.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            
            args.senderobj = sender;
            
            // The Cyvotra-level handlers are dispatched first. With gui set, this call only queues
            // them, so they may not have run yet when the forwarding below starts.
            FireOnCyvotraMessage(sender, args);
            
            // The conversation event is built only when it has subscribers, so no second args
            // object is made otherwise.
            if (ehForConversationOnMessage != null){
                OnConversationMessageArgs conversationArgs = new OnConversationMessageArgs();
                // Both events share the same decoded message object.
                conversationArgs.message = args.message;
                // If tag 4 never arrived, this holds whatever the args constructor gave
                // conversation.
                conversationArgs.senderobj = args.conversation;
                // The conversation is the sender, just as the Cyvotra object is the sender for
                // FireOnCyvotraMessage above.
                FireOnConversationMessage(args.conversation, conversationArgs);
            }
        }
        #endregion

        #region Event OnCyvotraAvailableVideoDeviceListChange FireEvents etc.

        /// <summary>
        /// Accessors on ehForCyvotraOnAvailableVideoDeviceListChange use the same compare-and-swap
        /// loop.
        /// </summary>
        public event OnCyvotraAvailableVideoDeviceListChangeHandler OnCyvotraAvailableVideoDeviceListChange
        {
            add
            {
                OnCyvotraAvailableVideoDeviceListChangeHandler curHandle;
                OnCyvotraAvailableVideoDeviceListChangeHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnAvailableVideoDeviceListChange;
                    OnCyvotraAvailableVideoDeviceListChangeHandler newHandle = (OnCyvotraAvailableVideoDeviceListChangeHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraAvailableVideoDeviceListChangeHandler>(
                        ref ehForCyvotraOnAvailableVideoDeviceListChange, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraAvailableVideoDeviceListChangeHandler curHandle;
                OnCyvotraAvailableVideoDeviceListChangeHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnAvailableVideoDeviceListChange;
                    OnCyvotraAvailableVideoDeviceListChangeHandler newHandle = (OnCyvotraAvailableVideoDeviceListChangeHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraAvailableVideoDeviceListChangeHandler>(
                        ref ehForCyvotraOnAvailableVideoDeviceListChange, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Worker-thread entry for the video device list event, which has no parameters beyond the
        /// sender.
        /// </summary>
        internal void OnCyvotraAvailableVideoDeviceListChangeInNewThread(Object e) {
            OnCyvotraAvailableVideoDeviceListChangeArgs args = (OnCyvotraAvailableVideoDeviceListChangeArgs)e;
            ehForCyvotraOnAvailableVideoDeviceListChange?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Dispatches the parameterless video device list notification.
        /// </summary>
        internal void FireOnCyvotraAvailableVideoDeviceListChange(SktCyvotra sender, OnCyvotraAvailableVideoDeviceListChangeArgs e) {
            if (ehForCyvotraOnAvailableVideoDeviceListChange == null) { return; }
            if (gui == null) 
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraAvailableVideoDeviceListChangeInNewThread));
            else 
                gui.BeginInvoke(ehForCyvotraOnAvailableVideoDeviceListChange, new object[] { sender, e });
        }

        /// <summary>
        /// A parameterless event, so a well-formed list consists of the end marker alone.
        /// </summary>
        internal void ProcessOnCyvotraAvailableVideoDeviceListChange(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraAvailableVideoDeviceListChange");
            OnCyvotraAvailableVideoDeviceListChangeArgs args = new OnCyvotraAvailableVideoDeviceListChangeArgs();
            
            int tag = 0;
            int next;
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();
                
                // Any tag other than the end marker is an error, since this event defines no tags.
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                
                //no args
                cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraAvailableVideoDeviceListChange");
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Resumes the socket reader even when errors were reported above, as long as
            // FatalError returned.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            
            args.senderobj = sender;
            
            FireOnCyvotraAvailableVideoDeviceListChange(sender, args);
        }
        #endregion

        #region Event OnCyvotraH264Activated FireEvents etc.

        /// <summary>
        /// Accessors on ehForCyvotraOnH264Activated use the same lock-free retry loop.
        /// </summary>
        public event OnCyvotraH264ActivatedHandler OnCyvotraH264Activated
        {
            add
            {
                OnCyvotraH264ActivatedHandler curHandle;
                OnCyvotraH264ActivatedHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnH264Activated;
                    OnCyvotraH264ActivatedHandler newHandle = (OnCyvotraH264ActivatedHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraH264ActivatedHandler>(
                        ref ehForCyvotraOnH264Activated, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraH264ActivatedHandler curHandle;
                OnCyvotraH264ActivatedHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnH264Activated;
                    OnCyvotraH264ActivatedHandler newHandle = (OnCyvotraH264ActivatedHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraH264ActivatedHandler>(
                        ref ehForCyvotraOnH264Activated, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Runs on the worker thread and invokes whatever handler list is current at that moment.
        /// </summary>
        internal void OnCyvotraH264ActivatedInNewThread(Object e) {
            OnCyvotraH264ActivatedArgs args = (OnCyvotraH264ActivatedArgs)e;
            ehForCyvotraOnH264Activated?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// When gui is set, the handler runs through BeginInvoke, so it may run after this method
        /// has already returned.
        /// </summary>
        internal void FireOnCyvotraH264Activated(SktCyvotra sender, OnCyvotraH264ActivatedArgs e) {
            if (ehForCyvotraOnH264Activated == null) { return; }
            if (gui == null) 
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraH264ActivatedInNewThread));
            else 
                gui.BeginInvoke(ehForCyvotraOnH264Activated, new object[] { sender, e });
        }

        /// <summary>
        /// Another parameterless event that only needs the end marker before it fires.
        /// </summary>
        internal void ProcessOnCyvotraH264Activated(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraH264Activated");
            OnCyvotraH264ActivatedArgs args = new OnCyvotraH264ActivatedArgs();
            
            int tag = 0;
            int next;
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();
                
                // Every tag is rejected, because this event carries no parameters.
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                
                //no args
                cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraH264Activated");
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Reader resumes before the handlers are scheduled.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            
            args.senderobj = sender;
            
            FireOnCyvotraH264Activated(sender, args);
        }
        #endregion

        #region Event OnCyvotraQualityTestResult FireEvents etc.

        /// <summary>
        /// Accessors on ehForCyvotraOnQualityTestResult use the shared compare-and-swap loop.
        /// </summary>
        public event OnCyvotraQualityTestResultHandler OnCyvotraQualityTestResult
        {
            add
            {
                OnCyvotraQualityTestResultHandler curHandle;
                OnCyvotraQualityTestResultHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnQualityTestResult;
                    OnCyvotraQualityTestResultHandler newHandle = (OnCyvotraQualityTestResultHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraQualityTestResultHandler>(
                        ref ehForCyvotraOnQualityTestResult, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraQualityTestResultHandler curHandle;
                OnCyvotraQualityTestResultHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnQualityTestResult;
                    OnCyvotraQualityTestResultHandler newHandle = (OnCyvotraQualityTestResultHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraQualityTestResultHandler>(
                        ref ehForCyvotraOnQualityTestResult, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Thread-path dispatch for quality test results.
        /// </summary>
        internal void OnCyvotraQualityTestResultInNewThread(Object e) {
            OnCyvotraQualityTestResultArgs args = (OnCyvotraQualityTestResultArgs)e;
            ehForCyvotraOnQualityTestResult?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Forwards the decoded test result to subscribers through gui or a separate thread.
        /// </summary>
        internal void FireOnCyvotraQualityTestResult(SktCyvotra sender, OnCyvotraQualityTestResultArgs e) {
            if (ehForCyvotraOnQualityTestResult == null) { return; }
            if (gui == null) 
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraQualityTestResultInNewThread));
            else 
                gui.BeginInvoke(ehForCyvotraOnQualityTestResult, new object[] { sender, e });
        }

        /// <summary>
        /// Reads up to five result parameters. Unlike the other events in this class, its tags
        /// start at 0.
        /// </summary>
        internal void ProcessOnCyvotraQualityTestResult(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraQualityTestResult");
            /* sender and senderoid are passed through function arguments. arguments are:
                 TESTTYPE , TESTRESULT , Test peer identity , Test details in string , Test details in XML , */
            OnCyvotraQualityTestResultArgs args = new OnCyvotraQualityTestResultArgs();
            
            int tag = 0;
            int next;
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();
                
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                // Tag 0 is valid here. Its first value comes from the same byte that the
                // end-marker check above has already tested.
                switch (tag){
                    case 0:
                        // Test type and result are decoded as unsigned integers and cast to their
                        // enums without a range check, so unlisted values pass through.
                        args.testType = (SktCyvotra.QUALITYTESTTYPE)cyvotraRef.decoder.DecodeUint();
                        break;

                    case 1:
                        args.testResult = (SktCyvotra.QUALITYTESTRESULT)cyvotraRef.decoder.DecodeUint();
                        break;

                    case 2:
                        // Stored in withUser as a decoded string.
                        args.withUser = cyvotraRef.decoder.DecodeString();
                        break;

                    case 3:
                        // A text form of the details, while tag 4 carries an XML form read with
                        // DecodeXML.
                        args.details = cyvotraRef.decoder.DecodeString();
                        break;

                    case 4:
                        // Stored as returned by DecodeXML, without further parsing here.
                        args.xmlDetails = cyvotraRef.decoder.DecodeXML();
                        break;

                    default:
                        // Any tag above 4 is reported here.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraQualityTestResult");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Releases the reader after all five possible parameters have been consumed.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            
            args.senderobj = sender;
            
            FireOnCyvotraQualityTestResult(sender, args);
        }
        #endregion

        #region Event OnCyvotraAvailableDeviceListChange FireEvents etc.

        /// <summary>
        /// Accessors on ehForCyvotraOnAvailableDeviceListChange use the same compare-and-swap retry
        /// loop as every other event here.
        /// </summary>
        public event OnCyvotraAvailableDeviceListChangeHandler OnCyvotraAvailableDeviceListChange
        {
            add
            {
                OnCyvotraAvailableDeviceListChangeHandler curHandle;
                OnCyvotraAvailableDeviceListChangeHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnAvailableDeviceListChange;
                    OnCyvotraAvailableDeviceListChangeHandler newHandle = (OnCyvotraAvailableDeviceListChangeHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraAvailableDeviceListChangeHandler>(
                        ref ehForCyvotraOnAvailableDeviceListChange, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraAvailableDeviceListChangeHandler curHandle;
                OnCyvotraAvailableDeviceListChangeHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnAvailableDeviceListChange;
                    OnCyvotraAvailableDeviceListChangeHandler newHandle = (OnCyvotraAvailableDeviceListChangeHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraAvailableDeviceListChangeHandler>(
                        ref ehForCyvotraOnAvailableDeviceListChange, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Worker-thread entry for the device list event. It casts the untyped state back to its
        /// args type and invokes the current handlers.
        /// </summary>
        internal void OnCyvotraAvailableDeviceListChangeInNewThread(Object e) {
            OnCyvotraAvailableDeviceListChangeArgs args = (OnCyvotraAvailableDeviceListChangeArgs)e;
            ehForCyvotraOnAvailableDeviceListChange?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Uses the same dispatch rules as the other Fire methods: nothing happens without
        /// subscribers, and handlers are queued on gui when it is set and routed through
        /// FireCallbackInSeparateThread when it is not.
        /// </summary>
        internal void FireOnCyvotraAvailableDeviceListChange(SktCyvotra sender, OnCyvotraAvailableDeviceListChangeArgs e) {
            if (ehForCyvotraOnAvailableDeviceListChange == null) { return; }
            if (gui == null) 
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraAvailableDeviceListChangeInNewThread));
            else 
                gui.BeginInvoke(ehForCyvotraOnAvailableDeviceListChange, new object[] { sender, e });
        }

        #endregion

    }
}
