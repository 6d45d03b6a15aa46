/*
 * Turns participant property changes into .NET events, and declares delegate slots for many other
 * callback kinds. Each participant callback has four pieces. A private field holds the handler
 * chain. An event's add and remove accessors swap that field with a lock-free compare-and-swap
 * retry loop. A Fire method checks for subscribers and packs sender and value into one args
 * object. An InNewThread method unpacks that object and runs the chain. Fire sends the chain
 * through gui.BeginInvoke when gui is set, and otherwise hands the args and the InNewThread entry
 * point to FireCallbackInSeparateThread.
 */
using System.Windows.Forms;

namespace ValriTec
{
    
    /// <summary>
    /// This class inherits from SktEventsBase. Developers should use this class when implementing the callback handlers.
    /// </summary>
    public partial class SktEvents : SktEventsBase
    {
        /// <summary>
        /// The constructor only forwards form and cyvotra to SktEventsBase. Every delegate field
        /// declared in this class starts as null, meaning no handler is attached until an add
        /// accessor stores one.
        /// </summary>
        public SktEvents(Form form, SktCyvotra cyvotra) : base(form, cyvotra)
        {
            
        }

        #region SktParticipant
                    
        /// <summary>
        /// Holds the current handler chain for OnParticipantConvoId. Delegates are immutable, so
        /// the chain is replaced as a whole and never edited in place. A null value means no
        /// subscriber, which is exactly what FireOnParticipantConvoId tests before doing any work.
        /// </summary>
        private OnParticipantConvoIdHandler ehForParticipantOnConvoId;

        /// <summary>
        /// Handlers get the participant twice: as the sender argument and as the sender field
        /// inside the args object. The thread path relies on that field, because it receives only
        /// the args.
        /// </summary>
        public delegate void OnParticipantConvoIdHandler(SktParticipant sender, OnParticipantConvoIdArgs val);
        /// <summary>
        /// Explicit accessors keep the chain in ehForParticipantOnConvoId. The Fire and InNewThread
        /// methods read that field directly instead of going through the event.
        /// </summary>
        public event OnParticipantConvoIdHandler OnParticipantConvoId
        {
            // Lock-free add: snapshot the field, build a new chain from the snapshot, then publish
            // it only if the field still holds that snapshot. Example: threads adding A and B both
            // read null. A's exchange stores A and succeeds. B's exchange finds A where it
            // expected null, fails, rereads A and stores A+B, so neither handler is lost.
            add
            {
                OnParticipantConvoIdHandler oldEventHandler;
                OnParticipantConvoIdHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnConvoId;
                    // Delegate.Combine returns a new delegate and leaves oldEventHandler as it
                    // was. With a null snapshot the result is just value, and subscribing the same
                    // handler twice puts it in the chain twice, so it then runs twice per
                    // callback.
                    newEventHandler = (OnParticipantConvoIdHandler)System.Delegate.Combine(oldEventHandler, value);
                }
                // CompareExchange returns what the field held before the call. The cast to object
                // forces a reference comparison, because delegate equality compares invocation
                // lists and could mistake an equal but newer chain for the snapshot. The loop
                // repeats until the returned reference is the snapshot, which means the new chain
                // was stored.
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnConvoId,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
            // Lock-free remove using the same retry loop as add, so a concurrent add or remove is
            // never overwritten by a chain built from a stale snapshot.
            remove
            {
                OnParticipantConvoIdHandler oldEventHandler;
                OnParticipantConvoIdHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnConvoId;
                    // Delegate.Remove drops the last occurrence of value from the chain. If value
                    // is not present, the same chain comes back and the exchange stores an
                    // identical reference. Removing the only handler yields null, which switches
                    // this callback off in the Fire method.
                    newEventHandler = (OnParticipantConvoIdHandler)System.Delegate.Remove(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnConvoId,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
        }
        
        /// <summary>
        /// Thread entry point matching ParameterizedThreadStart, hence the object parameter. The
        /// payload must be an OnParticipantConvoIdArgs, or the cast throws InvalidCastException on
        /// that thread.
        /// </summary>
        internal void OnParticipantConvoIdInNewThread(object o)
        {
            OnParticipantConvoIdArgs args = (OnParticipantConvoIdArgs) o;
            // The field is read here, when the thread runs, not when the callback was fired.
            // Handlers added or removed in between are therefore honoured. If all were removed,
            // the null-conditional call simply does nothing.
            ehForParticipantOnConvoId?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Dispatches a participant's conversation change. It returns at once without subscribers,
        /// otherwise wraps sender and value once and chooses the thread path or the GUI path from
        /// gui. On the GUI path the chain handed to BeginInvoke is the one read at that moment, so
        /// later subscription changes do not affect that queued call.
        /// </summary>
        internal void FireOnParticipantConvoId(SktParticipant sender, SktConversation value)
        {
            // Bail out just in case we haven't registered this callback
            if (ehForParticipantOnConvoId == null)
                return;

            // The args object is only created after the null check, so callbacks nobody listens to
            // cost no allocation.
            OnParticipantConvoIdArgs args;
            args = new OnParticipantConvoIdArgs(sender, value);

            // Fire the callback
            if( gui == null )
            {
                // We're using this API without a GUI, so invoke the event's delegate in a new thread
                FireCallbackInSeparateThread(args, new System.Threading.ParameterizedThreadStart(OnParticipantConvoIdInNewThread));
            }
            else
            {
                // This is a GUI app, so we invoke the event's delegate on the GUI thread
                gui.BeginInvoke(ehForParticipantOnConvoId, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Handler chain for identity changes; null while nobody subscribes. The value carried is a
        /// plain string that this class passes on without checking it for null or empty.
        /// </summary>
        private OnParticipantIdentityHandler ehForParticipantOnIdentity;

        public delegate void OnParticipantIdentityHandler(SktParticipant sender, OnParticipantIdentityArgs val);
        /// <summary>
        /// Same snapshot, combine and compare-exchange scheme as OnParticipantConvoId, applied to
        /// ehForParticipantOnIdentity.
        /// </summary>
        public event OnParticipantIdentityHandler OnParticipantIdentity
        {
            add
            {
                OnParticipantIdentityHandler oldEventHandler;
                OnParticipantIdentityHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnIdentity;
                    newEventHandler = (OnParticipantIdentityHandler)System.Delegate.Combine(oldEventHandler, value);
                }
                // A failed exchange means another thread replaced the chain after the snapshot was
                // read. The next pass rebuilds from the fresh value, so the loop ends once no
                // other writer interferes between read and exchange.
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnIdentity,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
            remove
            {
                OnParticipantIdentityHandler oldEventHandler;
                OnParticipantIdentityHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnIdentity;
                    // If this handler was never added, Remove returns the unchanged chain and the
                    // loop ends on its first exchange.
                    newEventHandler = (OnParticipantIdentityHandler)System.Delegate.Remove(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnIdentity,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
        }
        
        /// <summary>
        /// Runs on the separate thread. The participant comes from args.sender because
        /// ParameterizedThreadStart carries only one object.
        /// </summary>
        internal void OnParticipantIdentityInNewThread(object o)
        {
            OnParticipantIdentityArgs args = (OnParticipantIdentityArgs) o;
            ehForParticipantOnIdentity?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Wraps the identity string with its participant. On the thread path the chain runs
        /// whenever FireCallbackInSeparateThread starts this method, reading the field at that
        /// time.
        /// </summary>
        internal void FireOnParticipantIdentity(SktParticipant sender, string value)
        {
            // Bail out just in case we haven't registered this callback
            if (ehForParticipantOnIdentity == null)
                return;

            OnParticipantIdentityArgs args;
            args = new OnParticipantIdentityArgs(sender, value);

            // Fire the callback
            if( gui == null )
            {
                // We're using this API without a GUI, so invoke the event's delegate in a new thread
                FireCallbackInSeparateThread(args, new System.Threading.ParameterizedThreadStart(OnParticipantIdentityInNewThread));
            }
            else
            {
                // This is a GUI app, so we invoke the event's delegate on the GUI thread
                gui.BeginInvoke(ehForParticipantOnIdentity, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Chain for rank changes. SktParticipant.RANK values pass to handlers as received, without
        /// mapping or range checks.
        /// </summary>
        private OnParticipantRankHandler ehForParticipantOnRank;

        public delegate void OnParticipantRankHandler(SktParticipant sender, OnParticipantRankArgs val);
        /// <summary>
        /// Add and remove follow the same lock-free pattern as the events above, on
        /// ehForParticipantOnRank.
        /// </summary>
        public event OnParticipantRankHandler OnParticipantRank
        {
            add
            {
                OnParticipantRankHandler oldEventHandler;
                OnParticipantRankHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnRank;
                    newEventHandler = (OnParticipantRankHandler)System.Delegate.Combine(oldEventHandler, value);
                }
                // Reference comparison through object, as in the other accessors; comparing the
                // delegates by value could end the loop without storing the new chain.
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnRank,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
            remove
            {
                OnParticipantRankHandler oldEventHandler;
                OnParticipantRankHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnRank;
                    newEventHandler = (OnParticipantRankHandler)System.Delegate.Remove(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnRank,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
        }
        
        /// <summary>
        /// Unpacks OnParticipantRankArgs for the thread path; a payload of any other type makes the
        /// cast throw.
        /// </summary>
        internal void OnParticipantRankInNewThread(object o)
        {
            OnParticipantRankArgs args = (OnParticipantRankArgs) o;
            ehForParticipantOnRank?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Rank and requested rank share the SktParticipant.RANK type but have separate fields,
        /// events and args types. A handler on OnParticipantRank never sees requested-rank changes,
        /// and the reverse also holds.
        /// </summary>
        internal void FireOnParticipantRank(SktParticipant sender, SktParticipant.RANK value)
        {
            // Bail out just in case we haven't registered this callback
            if (ehForParticipantOnRank == null)
                return;

            OnParticipantRankArgs args;
            args = new OnParticipantRankArgs(sender, value);

            // Fire the callback
            if( gui == null )
            {
                // We're using this API without a GUI, so invoke the event's delegate in a new thread
                FireCallbackInSeparateThread(args, new System.Threading.ParameterizedThreadStart(OnParticipantRankInNewThread));
            }
            else
            {
                // This is a GUI app, so we invoke the event's delegate on the GUI thread
                gui.BeginInvoke(ehForParticipantOnRank, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Chain for requested-rank changes; null means FireOnParticipantRequestedRank returns
        /// without building args.
        /// </summary>
        private OnParticipantRequestedRankHandler ehForParticipantOnRequestedRank;

        public delegate void OnParticipantRequestedRankHandler(SktParticipant sender, OnParticipantRequestedRankArgs val);
        /// <summary>
        /// Same compare-and-swap accessors as the other participant events, on
        /// ehForParticipantOnRequestedRank.
        /// </summary>
        public event OnParticipantRequestedRankHandler OnParticipantRequestedRank
        {
            add
            {
                OnParticipantRequestedRankHandler oldEventHandler;
                OnParticipantRequestedRankHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnRequestedRank;
                    newEventHandler = (OnParticipantRequestedRankHandler)System.Delegate.Combine(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnRequestedRank,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
            remove
            {
                OnParticipantRequestedRankHandler oldEventHandler;
                OnParticipantRequestedRankHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnRequestedRank;
                    newEventHandler = (OnParticipantRequestedRankHandler)System.Delegate.Remove(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnRequestedRank,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
        }
        
        /// <summary>
        /// Thread-path entry point; the chain is read only now, so subscriptions changed since the
        /// fire call are respected.
        /// </summary>
        internal void OnParticipantRequestedRankInNewThread(object o)
        {
            OnParticipantRequestedRankArgs args = (OnParticipantRequestedRankArgs) o;
            ehForParticipantOnRequestedRank?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Same dispatch as the other Fire methods. Only the args type differs, and it keeps
        /// requested-rank values apart from rank values.
        /// </summary>
        internal void FireOnParticipantRequestedRank(SktParticipant sender, SktParticipant.RANK value)
        {
            // Bail out just in case we haven't registered this callback
            if (ehForParticipantOnRequestedRank == null)
                return;

            OnParticipantRequestedRankArgs args;
            args = new OnParticipantRequestedRankArgs(sender, value);

            // Fire the callback
            if( gui == null )
            {
                // We're using this API without a GUI, so invoke the event's delegate in a new thread
                FireCallbackInSeparateThread(args, new System.Threading.ParameterizedThreadStart(OnParticipantRequestedRankInNewThread));
            }
            else
            {
                // This is a GUI app, so we invoke the event's delegate on the GUI thread
                gui.BeginInvoke(ehForParticipantOnRequestedRank, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Chain for text status changes, carrying SktParticipant.TEXT_STATUS values.
        /// </summary>
        private OnParticipantTextStatusHandler ehForParticipantOnTextStatus;

        public delegate void OnParticipantTextStatusHandler(SktParticipant sender, OnParticipantTextStatusArgs val);
        /// <summary>
        /// Lock-free add and remove on ehForParticipantOnTextStatus, built the same way as the
        /// accessors above.
        /// </summary>
        public event OnParticipantTextStatusHandler OnParticipantTextStatus
        {
            add
            {
                OnParticipantTextStatusHandler oldEventHandler;
                OnParticipantTextStatusHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnTextStatus;
                    newEventHandler = (OnParticipantTextStatusHandler)System.Delegate.Combine(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnTextStatus,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
            remove
            {
                OnParticipantTextStatusHandler oldEventHandler;
                OnParticipantTextStatusHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnTextStatus;
                    newEventHandler = (OnParticipantTextStatusHandler)System.Delegate.Remove(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnTextStatus,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
        }
        
        /// <summary>
        /// Casts the thread payload back to OnParticipantTextStatusArgs and runs whatever handlers
        /// are attached at this moment.
        /// </summary>
        internal void OnParticipantTextStatusInNewThread(object o)
        {
            OnParticipantTextStatusArgs args = (OnParticipantTextStatusArgs) o;
            ehForParticipantOnTextStatus?.Invoke(args.sender, args);
        }

        /// <summary>
        /// No subscribers means an early return. Otherwise text status reaches handlers on the GUI
        /// path or through FireCallbackInSeparateThread, depending on gui.
        /// </summary>
        internal void FireOnParticipantTextStatus(SktParticipant sender, SktParticipant.TEXT_STATUS value)
        {
            // Bail out just in case we haven't registered this callback
            if (ehForParticipantOnTextStatus == null)
                return;

            OnParticipantTextStatusArgs args;
            args = new OnParticipantTextStatusArgs(sender, value);

            // Fire the callback
            if( gui == null )
            {
                // We're using this API without a GUI, so invoke the event's delegate in a new thread
                FireCallbackInSeparateThread(args, new System.Threading.ParameterizedThreadStart(OnParticipantTextStatusInNewThread));
            }
            else
            {
                // This is a GUI app, so we invoke the event's delegate on the GUI thread
                gui.BeginInvoke(ehForParticipantOnTextStatus, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Chain for voice status changes, carrying SktParticipant.VOICE_STATUS values.
        /// </summary>
        private OnParticipantVoiceStatusHandler ehForParticipantOnVoiceStatus;

        public delegate void OnParticipantVoiceStatusHandler(SktParticipant sender, OnParticipantVoiceStatusArgs val);
        /// <summary>
        /// Same retry-until-exchanged accessors as the other participant events, on
        /// ehForParticipantOnVoiceStatus.
        /// </summary>
        public event OnParticipantVoiceStatusHandler OnParticipantVoiceStatus
        {
            add
            {
                OnParticipantVoiceStatusHandler oldEventHandler;
                OnParticipantVoiceStatusHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnVoiceStatus;
                    newEventHandler = (OnParticipantVoiceStatusHandler)System.Delegate.Combine(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnVoiceStatus,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
            remove
            {
                OnParticipantVoiceStatusHandler oldEventHandler;
                OnParticipantVoiceStatusHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnVoiceStatus;
                    newEventHandler = (OnParticipantVoiceStatusHandler)System.Delegate.Remove(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnVoiceStatus,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
        }
        
        /// <summary>
        /// Entry point for the thread path of voice status; a null chain at this point means
        /// nothing runs.
        /// </summary>
        internal void OnParticipantVoiceStatusInNewThread(object o)
        {
            OnParticipantVoiceStatusArgs args = (OnParticipantVoiceStatusArgs) o;
            ehForParticipantOnVoiceStatus?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Packs sender and the VOICE_STATUS value into one args object, which both dispatch paths
        /// then deliver.
        /// </summary>
        internal void FireOnParticipantVoiceStatus(SktParticipant sender, SktParticipant.VOICE_STATUS value)
        {
            // Bail out just in case we haven't registered this callback
            if (ehForParticipantOnVoiceStatus == null)
                return;

            OnParticipantVoiceStatusArgs args;
            args = new OnParticipantVoiceStatusArgs(sender, value);

            // Fire the callback
            if( gui == null )
            {
                // We're using this API without a GUI, so invoke the event's delegate in a new thread
                FireCallbackInSeparateThread(args, new System.Threading.ParameterizedThreadStart(OnParticipantVoiceStatusInNewThread));
            }
            else
            {
                // This is a GUI app, so we invoke the event's delegate on the GUI thread
                gui.BeginInvoke(ehForParticipantOnVoiceStatus, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Chain for video status changes, carrying SktParticipant.VIDEO_STATUS values.
        /// </summary>
        private OnParticipantVideoStatusHandler ehForParticipantOnVideoStatus;

        public delegate void OnParticipantVideoStatusHandler(SktParticipant sender, OnParticipantVideoStatusArgs val);
        /// <summary>
        /// Same lock-free accessors on ehForParticipantOnVideoStatus; adding the same handler twice
        /// makes it run twice per callback.
        /// </summary>
        public event OnParticipantVideoStatusHandler OnParticipantVideoStatus
        {
            add
            {
                OnParticipantVideoStatusHandler oldEventHandler;
                OnParticipantVideoStatusHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnVideoStatus;
                    newEventHandler = (OnParticipantVideoStatusHandler)System.Delegate.Combine(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnVideoStatus,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
            remove
            {
                OnParticipantVideoStatusHandler oldEventHandler;
                OnParticipantVideoStatusHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnVideoStatus;
                    newEventHandler = (OnParticipantVideoStatusHandler)System.Delegate.Remove(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnVideoStatus,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
        }
        
        /// <summary>
        /// Thread-path entry point for video status, reading the field once through the
        /// null-conditional call.
        /// </summary>
        internal void OnParticipantVideoStatusInNewThread(object o)
        {
            OnParticipantVideoStatusArgs args = (OnParticipantVideoStatusArgs) o;
            ehForParticipantOnVideoStatus?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Same dispatch as the other participant Fire methods, with OnParticipantVideoStatusArgs
        /// as the payload.
        /// </summary>
        internal void FireOnParticipantVideoStatus(SktParticipant sender, SktParticipant.VIDEO_STATUS value)
        {
            // Bail out just in case we haven't registered this callback
            if (ehForParticipantOnVideoStatus == null)
                return;

            OnParticipantVideoStatusArgs args;
            args = new OnParticipantVideoStatusArgs(sender, value);

            // Fire the callback
            if( gui == null )
            {
                // We're using this API without a GUI, so invoke the event's delegate in a new thread
                FireCallbackInSeparateThread(args, new System.Threading.ParameterizedThreadStart(OnParticipantVideoStatusInNewThread));
            }
            else
            {
                // This is a GUI app, so we invoke the event's delegate on the GUI thread
                gui.BeginInvoke(ehForParticipantOnVideoStatus, new object[] { sender, args });
            }
        }

        /// <summary>
        /// Chain for live identity changes; null until a handler is added through
        /// OnParticipantLiveIdentity.
        /// </summary>
        private OnParticipantLiveIdentityHandler ehForParticipantOnLiveIdentity;

        public delegate void OnParticipantLiveIdentityHandler(SktParticipant sender, OnParticipantLiveIdentityArgs val);
        /// <summary>
        /// Compare-and-swap accessors on ehForParticipantOnLiveIdentity, matching the other
        /// participant events.
        /// </summary>
        public event OnParticipantLiveIdentityHandler OnParticipantLiveIdentity
        {
            add
            {
                OnParticipantLiveIdentityHandler oldEventHandler;
                OnParticipantLiveIdentityHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnLiveIdentity;
                    newEventHandler = (OnParticipantLiveIdentityHandler)System.Delegate.Combine(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnLiveIdentity,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
            remove
            {
                OnParticipantLiveIdentityHandler oldEventHandler;
                OnParticipantLiveIdentityHandler newEventHandler;
                do
                {
                    oldEventHandler = ehForParticipantOnLiveIdentity;
                    newEventHandler = (OnParticipantLiveIdentityHandler)System.Delegate.Remove(oldEventHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref ehForParticipantOnLiveIdentity,
                                                 newEventHandler,
                                                 oldEventHandler) != (object) oldEventHandler);
            }
        }
        
        /// <summary>
        /// Casts the thread payload to OnParticipantLiveIdentityArgs and runs the chain read at
        /// this moment.
        /// </summary>
        internal void OnParticipantLiveIdentityInNewThread(object o)
        {
            OnParticipantLiveIdentityArgs args = (OnParticipantLiveIdentityArgs) o;
            ehForParticipantOnLiveIdentity?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Delegate slots for incoming DTMF and live-session video changes. Like every slot in this
        /// class they start null, meaning no handler is stored.
        /// </summary>
        private OnParticipantIncomingDTMFHandler ehForParticipantOnIncomingDTMF;
        private OnParticipantLiveSessionVideosChangedHandler ehForParticipantOnLiveSessionVideosChanged;

        #endregion

        /// <summary>
        /// Slots for Cyvotra-wide callbacks, one delegate type per callback. Each keeps its own
        /// independent chain, so a handler stored in one slot is never reached through another.
        /// </summary>
        private OnCyvotraNewCustomContactGroupHandler ehForCyvotraOnNewCustomContactGroup;
        private OnCyvotraContactOnlineAppearanceHandler ehForCyvotraOnContactOnlineAppearance;
        private OnCyvotraContactGoneOfflineHandler ehForCyvotraOnContactGoneOffline;
        private OnCyvotraConversationListChangeHandler ehForCyvotraOnConversationListChange;
        private OnCyvotraMessageHandler ehForCyvotraOnMessage;
        private OnCyvotraAvailableVideoDeviceListChangeHandler ehForCyvotraOnAvailableVideoDeviceListChange;
        private OnCyvotraH264ActivatedHandler ehForCyvotraOnH264Activated;
        private OnCyvotraQualityTestResultHandler ehForCyvotraOnQualityTestResult;
        private OnCyvotraAvailableDeviceListChangeHandler ehForCyvotraOnAvailableDeviceListChange;
        private OnCyvotraNrgLevelsChangeHandler ehForCyvotraOnNrgLevelsChange;
        private OnCyvotraProxyAuthFailureHandler ehForCyvotraOnProxyAuthFailure;
        private OnCyvotraApp2AppDatagramHandler ehForCyvotraOnApp2AppDatagram;
        private OnCyvotraApp2AppStreamListChangeHandler ehForCyvotraOnApp2AppStreamListChange;
        private OnCyvotraAuthTokenResultHandler ehForCyvotraOnAuthTokenResult;
        private OnCyvotraAuthTokenRequestHandler ehForCyvotraOnAuthTokenRequest;
        private OnCyvotraAccountPartnerLinkResultHandler ehForCyvotraOnAccountPartnerLinkResult;

        /// <summary>
        /// Slots for contact group callbacks, one field and delegate type per property or change
        /// notice.
        /// </summary>
        private OnContactGroupTypeHandler ehForContactGroupOnType;
        private OnContactGroupCustomGroupIdHandler ehForContactGroupOnCustomGroupId;
        private OnContactGroupGivenDisplaynameHandler ehForContactGroupOnGivenDisplayname;
        private OnContactGroupNrofcontactsHandler ehForContactGroupOnNrofcontacts;
        private OnContactGroupNrofcontactsOnlineHandler ehForContactGroupOnNrofcontactsOnline;
        private OnContactGroupChangeConversationHandler ehForContactGroupOnChangeConversation;
        private OnContactGroupChangeHandler ehForContactGroupOnChange;

        /// <summary>
        /// Slots for video object callbacks, kept apart from the participant video status chain
        /// above.
        /// </summary>
        private OnVideoStatusHandler ehForVideoOnStatus;
        private OnVideoErrorHandler ehForVideoOnError;
        private OnVideoDebuginfoHandler ehForVideoOnDebuginfo;
        private OnVideoDimensionsHandler ehForVideoOnDimensions;
        private OnVideoMediaTypeHandler ehForVideoOnMediaType;
        private OnVideoConvoIdHandler ehForVideoOnConvoId;
        private OnVideoDevicePathHandler ehForVideoOnDevicePath;

        /// <summary>
        /// Slots for message property callbacks, one independent chain per message property.
        /// </summary>
        private OnMessageConvoIdHandler ehForMessageOnConvoId;
        private OnMessageConvoGuidHandler ehForMessageOnConvoGuid;
        private OnMessageAuthorHandler ehForMessageOnAuthor;
        private OnMessageAuthorDisplaynameHandler ehForMessageOnAuthorDisplayname;
        private OnMessageGuidHandler ehForMessageOnGuid;
        private OnMessageOriginallyMeantForHandler ehForMessageOnOriginallyMeantFor;
        private OnMessageTimestampHandler ehForMessageOnTimestamp;
        private OnMessageTypeHandler ehForMessageOnType;
        private OnMessageSendingStatusHandler ehForMessageOnSendingStatus;
        private OnMessageConsumptionStatusHandler ehForMessageOnConsumptionStatus;
        private OnMessageEditedByHandler ehForMessageOnEditedBy;
        private OnMessageEditTimestampHandler ehForMessageOnEditTimestamp;
        private OnMessageParamKeyHandler ehForMessageOnParamKey;
        private OnMessageParamValueHandler ehForMessageOnParamValue;
        private OnMessageBodyXmlHandler ehForMessageOnBodyXml;
        private OnMessageIdentitiesHandler ehForMessageOnIdentities;
        private OnMessageReasonHandler ehForMessageOnReason;
        private OnMessageLeavereasonHandler ehForMessageOnLeavereason;
        private OnMessageParticipantCountHandler ehForMessageOnParticipantCount;

        /// <summary>
        /// Slots for voicemail callbacks; each field holds the chain for one voicemail property.
        /// </summary>
        private OnVoicemailTypeHandler ehForVoicemailOnType;
        private OnVoicemailPartnerHandleHandler ehForVoicemailOnPartnerHandle;
        private OnVoicemailPartnerDispnameHandler ehForVoicemailOnPartnerDispname;
        private OnVoicemailStatusHandler ehForVoicemailOnStatus;
        private OnVoicemailFailurereasonHandler ehForVoicemailOnFailurereason;
        private OnVoicemailSubjectHandler ehForVoicemailOnSubject;
        private OnVoicemailTimestampHandler ehForVoicemailOnTimestamp;
        private OnVoicemailDurationHandler ehForVoicemailOnDuration;
        private OnVoicemailAllowedDurationHandler ehForVoicemailOnAllowedDuration;
        private OnVoicemailPlaybackProgressHandler ehForVoicemailOnPlaybackProgress;
        private OnVoicemailConvoIdHandler ehForVoicemailOnConvoId;
        private OnVoicemailChatmsgGuidHandler ehForVoicemailOnChatmsgGuid;

        /// <summary>
        /// Slots for file transfer callbacks, one per transfer property such as size, progress or
        /// status.
        /// </summary>
        private OnTransferTypeHandler ehForTransferOnType;
        private OnTransferPartnerHandleHandler ehForTransferOnPartnerHandle;
        private OnTransferPartnerDispnameHandler ehForTransferOnPartnerDispname;
        private OnTransferStatusHandler ehForTransferOnStatus;
        private OnTransferFailurereasonHandler ehForTransferOnFailurereason;
        private OnTransferStarttimeHandler ehForTransferOnStarttime;
        private OnTransferFinishtimeHandler ehForTransferOnFinishtime;
        private OnTransferFilepathHandler ehForTransferOnFilepath;
        private OnTransferFilenameHandler ehForTransferOnFilename;
        private OnTransferFilesizeHandler ehForTransferOnFilesize;
        private OnTransferBytestransferredHandler ehForTransferOnBytestransferred;
        private OnTransferBytespersecondHandler ehForTransferOnBytespersecond;
        private OnTransferChatmsgGuidHandler ehForTransferOnChatmsgGuid;
        private OnTransferChatmsgIndexHandler ehForTransferOnChatmsgIndex;
        private OnTransferConvoIdHandler ehForTransferOnConvoId;

        /// <summary>
        /// Slots for contact callbacks; each field is a separate chain, null until a handler is
        /// stored.
        /// </summary>
        private OnContactTypeHandler ehForContactOnType;
        private OnContactSkypenameHandler ehForContactOnSkypename;
        private OnContactPstnnumberHandler ehForContactOnPstnnumber;
        private OnContactFullnameHandler ehForContactOnFullname;
        private OnContactBirthdayHandler ehForContactOnBirthday;
        private OnContactProfileTimestampHandler ehForContactOnProfileTimestamp;
        private OnContactNrofAuthedBuddiesHandler ehForContactOnNrofAuthedBuddies;
        private OnContactIpcountryHandler ehForContactOnIpcountry;
        private OnContactAvatarTimestampHandler ehForContactOnAvatarTimestamp;
        private OnContactMoodTimestampHandler ehForContactOnMoodTimestamp;
        private OnContactReceivedAuthrequestHandler ehForContactOnReceivedAuthrequest;
        private OnContactAuthreqTimestampHandler ehForContactOnAuthreqTimestamp;
        private OnContactLastonlineTimestampHandler ehForContactOnLastonlineTimestamp;
        private OnContactAvailabilityHandler ehForContactOnAvailability;
        private OnContactDisplaynameHandler ehForContactOnDisplayname;
        private OnContactRefreshingHandler ehForContactOnRefreshing;
        private OnContactGivenAuthlevelHandler ehForContactOnGivenAuthlevel;
        private OnContactGivenDisplaynameHandler ehForContactOnGivenDisplayname;
        private OnContactAssignedCommentHandler ehForContactOnAssignedComment;
        private OnContactLastusedTimestampHandler ehForContactOnLastusedTimestamp;

        /// <summary>
        /// Slots for conversation callbacks. The OnConvoId chains of participants, messages and
        /// transfers are separate fields from these.
        /// </summary>
        private OnConversationGivenDisplaynameHandler ehForConversationOnGivenDisplayname;
        private OnConversationDisplaynameHandler ehForConversationOnDisplayname;
        private OnConversationLocalLivestatusHandler ehForConversationOnLocalLivestatus;
        private OnConversationInboxTimestampHandler ehForConversationOnInboxTimestamp;
        private OnConversationInboxMessageIdHandler ehForConversationOnInboxMessageId;
        private OnConversationUnconsumedSuppressedMessagesHandler ehForConversationOnUnconsumedSuppressedMessages;
        private OnConversationUnconsumedNormalMessagesHandler ehForConversationOnUnconsumedNormalMessages;
        private OnConversationUnconsumedElevatedMessagesHandler ehForConversationOnUnconsumedElevatedMessages;
        private OnConversationUnconsumedMessagesVoiceHandler ehForConversationOnUnconsumedMessagesVoice;
        private OnConversationActiveVmIdHandler ehForConversationOnActiveVmId;
        private OnConversationConsumptionHorizonHandler ehForConversationOnConsumptionHorizon;
        private OnConversationLastActivityTimestampHandler ehForConversationOnLastActivityTimestamp;
        private OnConversationSpawnedFromConvoIdHandler ehForConversationOnSpawnedFromConvoId;
        private OnConversationCreatorHandler ehForConversationOnCreator;
        private OnConversationCreationTimestampHandler ehForConversationOnCreationTimestamp;
        private OnConversationMyStatusHandler ehForConversationOnMyStatus;
        private OnConversationOptJoiningEnabledHandler ehForConversationOnOptJoiningEnabled;
        private OnConversationOptEntryLevelRankHandler ehForConversationOnOptEntryLevelRank;
        private OnConversationOptDiscloseHistoryHandler ehForConversationOnOptDiscloseHistory;
        private OnConversationOptAdminOnlyActivitiesHandler ehForConversationOnOptAdminOnlyActivities;
        private OnConversationPasswordhintHandler ehForConversationOnPasswordhint;
        private OnConversationMetaNameHandler ehForConversationOnMetaName;
        private OnConversationMetaTopicHandler ehForConversationOnMetaTopic;
        private OnConversationMetaGuidelinesHandler ehForConversationOnMetaGuidelines;
        private OnConversationMetaPictureHandler ehForConversationOnMetaPicture;
        private OnConversationParticipantListChangeHandler ehForConversationOnParticipantListChange;
        private OnConversationMessageHandler ehForConversationOnMessage;
        private OnConversationSpawnConferenceHandler ehForConversationOnSpawnConference;

        /// <summary>
        /// Slots for contact search status and new search results.
        /// </summary>
        private OnContactSearchContactSearchStatusHandler ehForContactSearchOnContactSearchStatus;
        private OnContactSearchNewResultHandler ehForContactSearchOnNewResult;

        /// <summary>
        /// Slots for SMS callbacks, one chain per SMS property.
        /// </summary>
        private OnSmsTypeHandler ehForSmsOnType;
        private OnSmsOutgoingReplyTypeHandler ehForSmsOnOutgoingReplyType;
        private OnSmsStatusHandler ehForSmsOnStatus;
        private OnSmsFailurereasonHandler ehForSmsOnFailurereason;
        private OnSmsIsFailedUnseenHandler ehForSmsOnIsFailedUnseen;
        private OnSmsTimestampHandler ehForSmsOnTimestamp;
        private OnSmsPriceHandler ehForSmsOnPrice;
        private OnSmsPricePrecisionHandler ehForSmsOnPricePrecision;
        private OnSmsPriceCurrencyHandler ehForSmsOnPriceCurrency;
        private OnSmsReplyToNumberHandler ehForSmsOnReplyToNumber;
        private OnSmsTargetNumbersHandler ehForSmsOnTargetNumbers;
        private OnSmsTargetStatusesHandler ehForSmsOnTargetStatuses;
        private OnSmsBodyHandler ehForSmsOnBody;
        private OnSmsChatmsgIdHandler ehForSmsOnChatmsgId;

        /// <summary>
        /// Slots for account callbacks, one field per account property.
        /// </summary>
        private OnAccountStatusHandler ehForAccountOnStatus;
        private OnAccountPwdchangestatusHandler ehForAccountOnPwdchangestatus;
        private OnAccountLogoutreasonHandler ehForAccountOnLogoutreason;
        private OnAccountCommitstatusHandler ehForAccountOnCommitstatus;
        private OnAccountSuggestedSkypenameHandler ehForAccountOnSuggestedSkypename;
        private OnAccountSkypeoutBalanceCurrencyHandler ehForAccountOnSkypeoutBalanceCurrency;
        private OnAccountSkypeoutBalanceHandler ehForAccountOnSkypeoutBalance;
        private OnAccountSkypeoutPrecisionHandler ehForAccountOnSkypeoutPrecision;
        private OnAccountSkypeinNumbersHandler ehForAccountOnSkypeinNumbers;
        private OnAccountCblsyncstatusHandler ehForAccountOnCblsyncstatus;
        private OnAccountOfflineCallforwardHandler ehForAccountOnOfflineCallforward;
        private OnAccountChatPolicyHandler ehForAccountOnChatPolicy;
        private OnAccountCyvotraCallPolicyHandler ehForAccountOnCyvotraCallPolicy;
        private OnAccountGenderHandler ehForAccountOnGender;
        private OnAccountLanguagesHandler ehForAccountOnLanguages;
        private OnAccountCountryHandler ehForAccountOnCountry;
        private OnAccountProvinceHandler ehForAccountOnProvince;
        private OnAccountCityHandler ehForAccountOnCity;
        private OnAccountPhoneHomeHandler ehForAccountOnPhoneHome;
        private OnAccountPhoneOfficeHandler ehForAccountOnPhoneOffice;
        private OnAccountPhoneMobileHandler ehForAccountOnPhoneMobile;
        private OnAccountEmailsHandler ehForAccountOnEmails;
        private OnAccountHomepageHandler ehForAccountOnHomepage;
        private OnAccountAboutHandler ehForAccountOnAbout;
        private OnAccountProfileTimestampHandler ehForAccountOnProfileTimestamp;
        private OnAccountMoodTextHandler ehForAccountOnMoodText;
        private OnAccountTimezoneHandler ehForAccountOnTimezone;
        private OnAccountNrofAuthedBuddiesHandler ehForAccountOnNrofAuthedBuddies;
        private OnAccountAvailabilityHandler ehForAccountOnAvailability;
        private OnAccountAvatarImageHandler ehForAccountOnAvatarImage;
        private OnAccountAvatarTimestampHandler ehForAccountOnAvatarTimestamp;
        private OnAccountMoodTimestampHandler ehForAccountOnMoodTimestamp;
        /// <summary>
        /// Last account slot. It follows the same rule as every field here: null means no delegate
        /// is stored for that callback.
        /// </summary>
        private OnAccountRichMoodTextHandler ehForAccountOnRichMoodText;
    }
}
