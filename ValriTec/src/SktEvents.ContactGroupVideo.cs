/*
 * Delivers contact group, video and message change notifications from SktEvents to subscribers.
 * Each event declared here keeps its handlers in a delegate field that add and remove update with
 * a compare-and-swap loop instead of a lock. A Fire method returns at once when that field is
 * null. Otherwise it packs sender and value into an args object and either passes it to
 * FireCallbackInSeparateThread with the matching InNewThread callback when gui is null, or hands
 * the delegate to gui.BeginInvoke. The two Process methods read tagged parameters from the
 * transport up to an end marker, resume the socket reader, set the sender on the args and fire.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ValriTec
{
    public partial class SktEvents : SktEventsBase
    {
            /// <summary>
            /// Thread-path callback for the contact count event. The args arrive typed as object,
            /// as FireCallbackInSeparateThread passes them, so they are cast back here; an object
            /// of any other type would throw InvalidCastException.
            /// </summary>
            internal void OnContactGroupNrofcontactsInNewThread(object o)
            {
                OnContactGroupNrofcontactsArgs e = (OnContactGroupNrofcontactsArgs)o;
                // The handler field is read again when this runs rather than taken from the Fire
                // call, so handlers removed in between are not called, and the null-conditional
                // skips the call when none remain. The sender comes from the args, not from a
                // parameter.
                ehForContactGroupOnNrofcontacts?.Invoke(e.sender, e);
            }

            /// <summary>
            /// Raises the contact count event for sender with the new value; callers need not check
            /// for subscribers, since that check is done here.
            /// </summary>
            internal void FireOnContactGroupNrofcontacts(SktContactGroup sender, uint value)
            {
                // Returning early when nobody subscribed avoids building the args and starting any
                // dispatch. The field is read once here and again at dispatch, so a handler added
                // or removed in between is seen only by the later read.
                if (ehForContactGroupOnNrofcontacts == null) return;
                OnContactGroupNrofcontactsArgs e = new OnContactGroupNrofcontactsArgs(sender, value);
                // gui decides the path. When it is null the args go to
                // FireCallbackInSeparateThread with the InNewThread callback; otherwise the
                // current delegate value is passed to gui.BeginInvoke with sender and args, so
                // that call uses the invocation list as it is now, while the thread path reads the
                // field again later.
                if (gui == null)
                    FireCallbackInSeparateThread(e, OnContactGroupNrofcontactsInNewThread);
                else
                    gui.BeginInvoke(ehForContactGroupOnNrofcontacts, sender, e);
            }

            /// <summary>
            /// Thread-path callback for the online count event; it casts the object back to its
            /// args type and calls whichever handlers are subscribed at that moment.
            /// </summary>
            internal void OnContactGroupNrofcontactsOnlineInNewThread(object o)
            {
                OnContactGroupNrofcontactsOnlineArgs e = (OnContactGroupNrofcontactsOnlineArgs)o;
                ehForContactGroupOnNrofcontactsOnline?.Invoke(e.sender, e);
            }

            /// <summary>
            /// Explicit accessors replace the compiler-generated ones so the backing field can be
            /// changed without a lock while Fire methods read it from other threads.
            /// </summary>
            public event OnContactGroupNrofcontactsOnlineHandler OnContactGroupNrofcontactsOnline
            {
                add
                {
                    OnContactGroupNrofcontactsOnlineHandler current, expected;
                    // A snapshot of the field; delegates are immutable, so this value stays the
                    // same even if another thread subscribes meanwhile.
                    current = this.ehForContactGroupOnNrofcontactsOnline;
                    // The exit test casts both sides to object so it compares references, as
                    // CompareExchange does; the delegate equality operator compares invocation
                    // lists, and an equal but distinct delegate could end the loop even though the
                    // exchange wrote nothing.
                    do
                    {
                        expected = current;
                        // Combine builds a new delegate with value appended after the snapshot's
                        // handlers and leaves the snapshot untouched; with a null snapshot it
                        // returns value alone, and with a null value it returns the snapshot.
                        OnContactGroupNrofcontactsOnlineHandler updated = (OnContactGroupNrofcontactsOnlineHandler)System.Delegate.Combine(expected, value);
                        // CompareExchange writes updated only if the field still holds expected,
                        // and returns what it found. Example: this thread reads H1, another thread
                        // stores H1+H2, then this exchange finds H1+H2, writes nothing and returns
                        // it, so the loop retries from H1+H2 and stores H1+H2+H3 instead of
                        // dropping H2.
                        current = System.Threading.Interlocked.CompareExchange<OnContactGroupNrofcontactsOnlineHandler>(ref this.ehForContactGroupOnNrofcontactsOnline, updated, expected);
                    } while ((object)current != (object)expected);
                }
                remove
                {
                    OnContactGroupNrofcontactsOnlineHandler current, expected;
                    current = this.ehForContactGroupOnNrofcontactsOnline;
                    do
                    {
                        expected = current;
                        // Remove takes out the last occurrence of value's invocation list. If
                        // value was never added, expected comes back unchanged and the exchange
                        // stores the same reference; removing the only handler yields null, which
                        // makes the Fire method return early.
                        OnContactGroupNrofcontactsOnlineHandler updated = (OnContactGroupNrofcontactsOnlineHandler)System.Delegate.Remove(expected, value);
                        current = System.Threading.Interlocked.CompareExchange<OnContactGroupNrofcontactsOnlineHandler>(ref this.ehForContactGroupOnNrofcontactsOnline, updated, expected);
                    } while ((object)current != (object)expected);
                }
            }

            /// <summary>
            /// Raises the online count event with the uint value passed by the caller.
            /// </summary>
            internal void FireOnContactGroupNrofcontactsOnline(SktContactGroup sender, uint value)
            {
                if (ehForContactGroupOnNrofcontactsOnline == null) return;
                OnContactGroupNrofcontactsOnlineArgs e = new OnContactGroupNrofcontactsOnlineArgs(sender, value);
                // Same two-way dispatch as the other Fire methods: a separate thread when gui is
                // null, gui.BeginInvoke otherwise.
                if (gui == null)
                    FireCallbackInSeparateThread(e, OnContactGroupNrofcontactsOnlineInNewThread);
                else
                    gui.BeginInvoke(ehForContactGroupOnNrofcontactsOnline, sender, e);
            }

            /// <summary>
            /// Thread-path callback for a conversation change. It passes args.senderobj as the
            /// sender, so it relies on ProcessOnContactGroupChangeConversation having set that
            /// field before firing.
            /// </summary>
            internal void OnContactGroupChangeConversationInNewThread(object e)
            {
                OnContactGroupChangeConversationArgs args = (OnContactGroupChangeConversationArgs)e;
                ehForContactGroupOnChangeConversation?.Invoke(args.senderobj, args);
            }

            /// <summary>
            /// Same lock-free add and remove pattern, here on
            /// ehForContactGroupOnChangeConversation.
            /// </summary>
            public event OnContactGroupChangeConversationHandler OnContactGroupChangeConversation
            {
                add
                {
                    OnContactGroupChangeConversationHandler current, expected;
                    current = this.ehForContactGroupOnChangeConversation;
                    do
                    {
                        expected = current;
                        OnContactGroupChangeConversationHandler updated = (OnContactGroupChangeConversationHandler)System.Delegate.Combine(expected, value);
                        // On a lost race the returned value becomes the new snapshot, so each
                        // retry combines against the latest list.
                        current = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeConversationHandler>(ref this.ehForContactGroupOnChangeConversation, updated, expected);
                    } while ((object)current != (object)expected);
                }
                remove
                {
                    OnContactGroupChangeConversationHandler current, expected;
                    current = this.ehForContactGroupOnChangeConversation;
                    do
                    {
                        expected = current;
                        // Removing a handler that is not in the list leaves the field's handlers
                        // as they were.
                        OnContactGroupChangeConversationHandler updated = (OnContactGroupChangeConversationHandler)System.Delegate.Remove(expected, value);
                        current = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeConversationHandler>(ref this.ehForContactGroupOnChangeConversation, updated, expected);
                    } while ((object)current != (object)expected);
                }
            }

            /// <summary>
            /// Unlike the value-based Fire methods, this one takes args already filled by the
            /// Process method. The sender parameter reaches handlers only on the gui path; the
            /// thread path takes the sender from args.senderobj.
            /// </summary>
            internal void FireOnContactGroupChangeConversation(SktContactGroup sender, OnContactGroupChangeConversationArgs e)
            {
                // With no subscribers the parsed args are dropped; the parameters were already
                // read from the transport before this call, so skipping dispatch leaves none of
                // them unread.
                if (ehForContactGroupOnChangeConversation == null) return;
                if (gui == null)
                    FireCallbackInSeparateThread(e, OnContactGroupChangeConversationInNewThread);
                else
                    gui.BeginInvoke(ehForContactGroupOnChangeConversation, sender, e);
            }

            /// <summary>
            /// Reads the parameters of a conversation change event for sender from
            /// cyvotraRef.transport up to the end marker, resumes the socket reader and then fires.
            /// </summary>
            internal void ProcessOnContactGroupChangeConversation(SktContactGroup sender)
            {
                // The log call is guarded by the logging flag, so nothing is logged when it is
                // off.
                if (this.cyvotraRef.logging) this.cyvotraRef.Log("Event -> OnContactGroupChangeConversation");

                // Starts from default args; each recognised tag fills one field, and a field whose
                // tag never arrives keeps the value the constructor gave it.
                OnContactGroupChangeConversationArgs e = new OnContactGroupChangeConversationArgs();
                int tag = 0;
int next = 0;
// Each pass reads a leading byte, stops if it is the end marker, and otherwise reads a tag and
// decodes its value. Example: for the bytes N, 1, a conversation, END, the first pass reads N, tag
// 1 and the conversation; the second pass reads END into next and breaks.
do 
{
// This leading byte is only compared with the end marker; its other values do not affect which
// field is read.
next = cyvotraRef.transport.ReadByte();
if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS)
break;
// The tag byte picks the field that the bytes after it decode into.
tag = cyvotraRef.transport.ReadByte();
switch (tag) 
{
case 1:
// Tag 1 decodes an object with DecodeObject(18) and casts it to SktConversation; if the tag
// repeats, the later value overwrites the earlier one.
e.conversation = (SktConversation) cyvotraRef.decoder.DecodeObject(18);
                        break;
                    // A tag equal to the end marker does nothing here, and the while condition
                    // then ends the loop, so the marker also closes the parameters when it stands
                    // in the tag position.
                    case SKFP.CPO_END_OF_EVENT_PARAMETERS: break;
                    default:
                        // Any other tag is reported through FatalError with the tag number in the
                        // message. The break leaves only the switch, so if FatalError returns, the
                        // loop goes on reading.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnContactGroupChangeConversation");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);
            // Called only after the end marker, so all of this event's parameter bytes have been
            // read before the socket reader resumes; handlers run after this point.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            // senderobj is set after parsing and before firing because the thread-path callback
            // reads the sender from the args, not from a parameter.
            e.senderobj = sender;
            FireOnContactGroupChangeConversation(sender, e);
        }

        /// <summary>
        /// Thread-path callback for a contact group change; like the conversation variant it uses
        /// args.senderobj as the sender.
        /// </summary>
        internal void OnContactGroupChangeInNewThread(object e)
        {
            OnContactGroupChangeArgs args = (OnContactGroupChangeArgs)e;
            ehForContactGroupOnChange?.Invoke(args.senderobj, args);
        }

        /// <summary>
        /// Lock-free add and remove for ehForContactGroupOnChange, with the same retry rule as the
        /// other events.
        /// </summary>
        public event OnContactGroupChangeHandler OnContactGroupChange
        {
            add
            {
                OnContactGroupChangeHandler current, expected;
                current = this.ehForContactGroupOnChange;
                do
                {
                    expected = current;
                    OnContactGroupChangeHandler updated = (OnContactGroupChangeHandler)System.Delegate.Combine(expected, value);
                    // A failed exchange means another thread changed the field between the read
                    // and the write; the loop retries with the value returned.
                    current = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeHandler>(ref this.ehForContactGroupOnChange, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnContactGroupChangeHandler current, expected;
                current = this.ehForContactGroupOnChange;
                do
                {
                    expected = current;
                    OnContactGroupChangeHandler updated = (OnContactGroupChangeHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnContactGroupChangeHandler>(ref this.ehForContactGroupOnChange, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Dispatches args prepared by ProcessOnContactGroupChange; the sender parameter reaches
        /// handlers only through gui.BeginInvoke.
        /// </summary>
        internal void FireOnContactGroupChange(SktContactGroup sender, OnContactGroupChangeArgs e)
        {
            if (ehForContactGroupOnChange == null) return;
            if (gui == null)
                FireCallbackInSeparateThread(e, OnContactGroupChangeInNewThread);
            else
                gui.BeginInvoke(ehForContactGroupOnChange, sender, e);
        }

        /// <summary>
        /// Parses a contact group change with the same tag loop as the conversation variant, but
        /// tag 1 here carries a contact.
        /// </summary>
        internal void ProcessOnContactGroupChange(SktContactGroup sender)
        {
            if (this.cyvotraRef.logging) this.cyvotraRef.Log("Event -> OnContactGroupChange");

            // The contact field keeps its constructor value if tag 1 never arrives.
            OnContactGroupChangeArgs e = new OnContactGroupChangeArgs();
                int tag = 0;
int next = 0;
do 
{
// Checked against the end marker before any tag is read, so an empty parameter list is just the
// marker.
next = cyvotraRef.transport.ReadByte();
if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS)
break;
tag = cyvotraRef.transport.ReadByte();
switch (tag) 
{
case 1:
// Tag 1 decodes with DecodeObject(2) and is cast to SktContact; a later tag 1 replaces an earlier
// one.
e.contact = (SktContact) cyvotraRef.decoder.DecodeObject(2);
                        break;
                    case SKFP.CPO_END_OF_EVENT_PARAMETERS: break;
                    default:
                        // Unknown tags go to FatalError, and the loop continues if that call
                        // returns.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnContactGroupChange");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);
            // Resumes the socket reader only once the loop has ended at the end marker.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            e.senderobj = sender;
            // Fires after senderobj is set, since the thread-path callback depends on it.
            FireOnContactGroupChange(sender, e);
        }

        /// <summary>
        /// Lock-free accessors for the video status event; the remaining video and message events
        /// below follow the same compare-and-swap pattern on their own fields.
        /// </summary>
        public event OnVideoStatusHandler OnVideoStatus
        {
            add
            {
                OnVideoStatusHandler current, expected;
                current = this.ehForVideoOnStatus;
                do
                {
                    expected = current;
                    OnVideoStatusHandler updated = (OnVideoStatusHandler)System.Delegate.Combine(expected, value);
                    // Retries until the exchange finds the snapshot it combined from, so
                    // concurrent subscriptions are all kept.
                    current = System.Threading.Interlocked.CompareExchange<OnVideoStatusHandler>(ref this.ehForVideoOnStatus, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnVideoStatusHandler current, expected;
                current = this.ehForVideoOnStatus;
                do
                {
                    expected = current;
                    // Removing the only remaining handler stores null, after which
                    // FireOnVideoStatus returns without dispatch.
                    OnVideoStatusHandler updated = (OnVideoStatusHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnVideoStatusHandler>(ref this.ehForVideoOnStatus, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Casts the object back to OnVideoStatusArgs and calls the handlers subscribed at this
        /// moment, if any.
        /// </summary>
        internal void OnVideoStatusInNewThread(object o)
        {
            OnVideoStatusArgs e = (OnVideoStatusArgs)o;
            ehForVideoOnStatus?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Raises a video status change; the SktVideo.STATUS value is stored in new args together
        /// with sender.
        /// </summary>
        internal void FireOnVideoStatus(SktVideo sender, SktVideo.STATUS value)
        {
            if (ehForVideoOnStatus == null) return;
            OnVideoStatusArgs e = new OnVideoStatusArgs(sender, value);
            // Without gui the call goes through FireCallbackInSeparateThread; with gui, the
            // delegate read now is posted with BeginInvoke.
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoStatusInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnStatus, sender, e);
        }

        /// <summary>
        /// Same add and remove pattern, on ehForVideoOnError.
        /// </summary>
        public event OnVideoErrorHandler OnVideoError
        {
            add
            {
                OnVideoErrorHandler current, expected;
                current = this.ehForVideoOnError;
                do
                {
                    expected = current;
                    OnVideoErrorHandler updated = (OnVideoErrorHandler)System.Delegate.Combine(expected, value);
                    // The exchange stores updated only when the field is unchanged since the
                    // snapshot.
                    current = System.Threading.Interlocked.CompareExchange<OnVideoErrorHandler>(ref this.ehForVideoOnError, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnVideoErrorHandler current, expected;
                current = this.ehForVideoOnError;
                do
                {
                    expected = current;
                    OnVideoErrorHandler updated = (OnVideoErrorHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnVideoErrorHandler>(ref this.ehForVideoOnError, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Thread-path callback for video errors; handlers removed after firing are not called.
        /// </summary>
        internal void OnVideoErrorInNewThread(object o)
        {
            OnVideoErrorArgs e = (OnVideoErrorArgs)o;
            ehForVideoOnError?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Raises a video error event carrying the string value in new args.
        /// </summary>
        internal void FireOnVideoError(SktVideo sender, string value)
        {
            // No args are built when no handler is subscribed.
            if (ehForVideoOnError == null) return;
            OnVideoErrorArgs e = new OnVideoErrorArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoErrorInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnError, sender, e);
        }

        /// <summary>
        /// Accessors for the debug info event, following the same retry loop.
        /// </summary>
        public event OnVideoDebuginfoHandler OnVideoDebuginfo
        {
            add
            {
                OnVideoDebuginfoHandler current, expected;
                current = this.ehForVideoOnDebuginfo;
                do
                {
                    expected = current;
                    OnVideoDebuginfoHandler updated = (OnVideoDebuginfoHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnVideoDebuginfoHandler>(ref this.ehForVideoOnDebuginfo, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnVideoDebuginfoHandler current, expected;
                current = this.ehForVideoOnDebuginfo;
                do
                {
                    expected = current;
                    // If value is not subscribed, Remove returns expected and, unless another
                    // thread changed the field, the loop ends after one pass.
                    OnVideoDebuginfoHandler updated = (OnVideoDebuginfoHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnVideoDebuginfoHandler>(ref this.ehForVideoOnDebuginfo, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Thread-path callback for debug info strings.
        /// </summary>
        internal void OnVideoDebuginfoInNewThread(object o)
        {
            OnVideoDebuginfoArgs e = (OnVideoDebuginfoArgs)o;
            ehForVideoOnDebuginfo?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Raises the debug info event with the string value.
        /// </summary>
        internal void FireOnVideoDebuginfo(SktVideo sender, string value)
        {
            if (ehForVideoOnDebuginfo == null) return;
            OnVideoDebuginfoArgs e = new OnVideoDebuginfoArgs(sender, value);
            // Same dispatch choice on gui as the other Fire methods.
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoDebuginfoInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnDebuginfo, sender, e);
        }

        /// <summary>
        /// Accessors for the dimensions event, whose value is passed as a string.
        /// </summary>
        public event OnVideoDimensionsHandler OnVideoDimensions
        {
            add
            {
                OnVideoDimensionsHandler current, expected;
                current = this.ehForVideoOnDimensions;
                do
                {
                    expected = current;
                    OnVideoDimensionsHandler updated = (OnVideoDimensionsHandler)System.Delegate.Combine(expected, value);
                    // On a race the returned value replaces the snapshot before the next Combine.
                    current = System.Threading.Interlocked.CompareExchange<OnVideoDimensionsHandler>(ref this.ehForVideoOnDimensions, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnVideoDimensionsHandler current, expected;
                current = this.ehForVideoOnDimensions;
                do
                {
                    expected = current;
                    OnVideoDimensionsHandler updated = (OnVideoDimensionsHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnVideoDimensionsHandler>(ref this.ehForVideoOnDimensions, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Thread-path callback for dimension changes.
        /// </summary>
        internal void OnVideoDimensionsInNewThread(object o)
        {
            OnVideoDimensionsArgs e = (OnVideoDimensionsArgs)o;
            ehForVideoOnDimensions?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Raises the dimensions event; the string is passed on without being parsed.
        /// </summary>
        internal void FireOnVideoDimensions(SktVideo sender, string value)
        {
            if (ehForVideoOnDimensions == null) return;
            OnVideoDimensionsArgs e = new OnVideoDimensionsArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoDimensionsInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnDimensions, sender, e);
        }

        /// <summary>
        /// Accessors for the media type event.
        /// </summary>
        public event OnVideoMediaTypeHandler OnVideoMediaType
        {
            add
            {
                OnVideoMediaTypeHandler current, expected;
                current = this.ehForVideoOnMediaType;
                do
                {
                    expected = current;
                    OnVideoMediaTypeHandler updated = (OnVideoMediaTypeHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnVideoMediaTypeHandler>(ref this.ehForVideoOnMediaType, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnVideoMediaTypeHandler current, expected;
                current = this.ehForVideoOnMediaType;
                do
                {
                    expected = current;
                    OnVideoMediaTypeHandler updated = (OnVideoMediaTypeHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnVideoMediaTypeHandler>(ref this.ehForVideoOnMediaType, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Thread-path callback; the cast expects the object built by FireOnVideoMediaType.
        /// </summary>
        internal void OnVideoMediaTypeInNewThread(object o)
        {
            OnVideoMediaTypeArgs e = (OnVideoMediaTypeArgs)o;
            ehForVideoOnMediaType?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Raises the media type event with a SktVideo.MEDIATYPE value.
        /// </summary>
        internal void FireOnVideoMediaType(SktVideo sender, SktVideo.MEDIATYPE value)
        {
            if (ehForVideoOnMediaType == null) return;
            OnVideoMediaTypeArgs e = new OnVideoMediaTypeArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoMediaTypeInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnMediaType, sender, e);
        }

        /// <summary>
        /// Accessors for the video conversation event.
        /// </summary>
        public event OnVideoConvoIdHandler OnVideoConvoId
        {
            add
            {
                OnVideoConvoIdHandler current, expected;
                current = this.ehForVideoOnConvoId;
                do
                {
                    expected = current;
                    OnVideoConvoIdHandler updated = (OnVideoConvoIdHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnVideoConvoIdHandler>(ref this.ehForVideoOnConvoId, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnVideoConvoIdHandler current, expected;
                current = this.ehForVideoOnConvoId;
                do
                {
                    expected = current;
                    OnVideoConvoIdHandler updated = (OnVideoConvoIdHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnVideoConvoIdHandler>(ref this.ehForVideoOnConvoId, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Thread-path callback for the video's conversation.
        /// </summary>
        internal void OnVideoConvoIdInNewThread(object o)
        {
            OnVideoConvoIdArgs e = (OnVideoConvoIdArgs)o;
            ehForVideoOnConvoId?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Raises the event with the SktConversation as its value; unlike the Process methods,
        /// nothing is decoded here.
        /// </summary>
        internal void FireOnVideoConvoId(SktVideo sender, SktConversation value)
        {
            if (ehForVideoOnConvoId == null) return;
            OnVideoConvoIdArgs e = new OnVideoConvoIdArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoConvoIdInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnConvoId, sender, e);
        }

        /// <summary>
        /// Accessors for the device path event.
        /// </summary>
        public event OnVideoDevicePathHandler OnVideoDevicePath
        {
            add
            {
                OnVideoDevicePathHandler current, expected;
                current = this.ehForVideoOnDevicePath;
                do
                {
                    expected = current;
                    OnVideoDevicePathHandler updated = (OnVideoDevicePathHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnVideoDevicePathHandler>(ref this.ehForVideoOnDevicePath, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnVideoDevicePathHandler current, expected;
                current = this.ehForVideoOnDevicePath;
                do
                {
                    expected = current;
                    OnVideoDevicePathHandler updated = (OnVideoDevicePathHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnVideoDevicePathHandler>(ref this.ehForVideoOnDevicePath, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Thread-path callback for device path changes.
        /// </summary>
        internal void OnVideoDevicePathInNewThread(object o)
        {
            OnVideoDevicePathArgs e = (OnVideoDevicePathArgs)o;
            ehForVideoOnDevicePath?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Raises the device path event with the string value.
        /// </summary>
        internal void FireOnVideoDevicePath(SktVideo sender, string value)
        {
            if (ehForVideoOnDevicePath == null) return;
            OnVideoDevicePathArgs e = new OnVideoDevicePathArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnVideoDevicePathInNewThread);
            else
                gui.BeginInvoke(ehForVideoOnDevicePath, sender, e);
        }

        /// <summary>
        /// Accessors for the message conversation event, the first of the message events, which
        /// share the pattern used for video.
        /// </summary>
        public event OnMessageConvoIdHandler OnMessageConvoId
        {
            add
            {
                OnMessageConvoIdHandler current, expected;
                current = this.ehForMessageOnConvoId;
                do
                {
                    expected = current;
                    OnMessageConvoIdHandler updated = (OnMessageConvoIdHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnMessageConvoIdHandler>(ref this.ehForMessageOnConvoId, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnMessageConvoIdHandler current, expected;
                current = this.ehForMessageOnConvoId;
                do
                {
                    expected = current;
                    OnMessageConvoIdHandler updated = (OnMessageConvoIdHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnMessageConvoIdHandler>(ref this.ehForMessageOnConvoId, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Thread-path callback for a message's conversation.
        /// </summary>
        internal void OnMessageConvoIdInNewThread(object o)
        {
            OnMessageConvoIdArgs e = (OnMessageConvoIdArgs)o;
            ehForMessageOnConvoId?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Raises the message conversation event with sender and the SktConversation value.
        /// </summary>
        internal void FireOnMessageConvoId(SktMessage sender, SktConversation value)
        {
            if (ehForMessageOnConvoId == null) return;
            OnMessageConvoIdArgs e = new OnMessageConvoIdArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnMessageConvoIdInNewThread);
            else
                gui.BeginInvoke(ehForMessageOnConvoId, sender, e);
        }

        /// <summary>
        /// Accessors for the message conversation guid event.
        /// </summary>
        public event OnMessageConvoGuidHandler OnMessageConvoGuid
        {
            add
            {
                OnMessageConvoGuidHandler current, expected;
                current = this.ehForMessageOnConvoGuid;
                do
                {
                    expected = current;
                    OnMessageConvoGuidHandler updated = (OnMessageConvoGuidHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnMessageConvoGuidHandler>(ref this.ehForMessageOnConvoGuid, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnMessageConvoGuidHandler current, expected;
                current = this.ehForMessageOnConvoGuid;
                do
                {
                    expected = current;
                    OnMessageConvoGuidHandler updated = (OnMessageConvoGuidHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnMessageConvoGuidHandler>(ref this.ehForMessageOnConvoGuid, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Thread-path callback for the guid string.
        /// </summary>
        internal void OnMessageConvoGuidInNewThread(object o)
        {
            OnMessageConvoGuidArgs e = (OnMessageConvoGuidArgs)o;
            ehForMessageOnConvoGuid?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Raises the guid event; its value is a string.
        /// </summary>
        internal void FireOnMessageConvoGuid(SktMessage sender, string value)
        {
            if (ehForMessageOnConvoGuid == null) return;
            OnMessageConvoGuidArgs e = new OnMessageConvoGuidArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnMessageConvoGuidInNewThread);
            else
                gui.BeginInvoke(ehForMessageOnConvoGuid, sender, e);
        }

        /// <summary>
        /// Accessors for the message author event.
        /// </summary>
        public event OnMessageAuthorHandler OnMessageAuthor
        {
            add
            {
                OnMessageAuthorHandler current, expected;
                current = this.ehForMessageOnAuthor;
                do
                {
                    expected = current;
                    OnMessageAuthorHandler updated = (OnMessageAuthorHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnMessageAuthorHandler>(ref this.ehForMessageOnAuthor, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnMessageAuthorHandler current, expected;
                current = this.ehForMessageOnAuthor;
                do
                {
                    expected = current;
                    OnMessageAuthorHandler updated = (OnMessageAuthorHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnMessageAuthorHandler>(ref this.ehForMessageOnAuthor, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Thread-path callback for author changes.
        /// </summary>
        internal void OnMessageAuthorInNewThread(object o)
        {
            OnMessageAuthorArgs e = (OnMessageAuthorArgs)o;
            ehForMessageOnAuthor?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Raises the author event with the string value.
        /// </summary>
        internal void FireOnMessageAuthor(SktMessage sender, string value)
        {
            if (ehForMessageOnAuthor == null) return;
            OnMessageAuthorArgs e = new OnMessageAuthorArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnMessageAuthorInNewThread);
            else
                gui.BeginInvoke(ehForMessageOnAuthor, sender, e);
        }

        /// <summary>
        /// Accessors for the author display name event.
        /// </summary>
        public event OnMessageAuthorDisplaynameHandler OnMessageAuthorDisplayname
        {
            add
            {
                OnMessageAuthorDisplaynameHandler current, expected;
                current = this.ehForMessageOnAuthorDisplayname;
                do
                {
                    expected = current;
                    OnMessageAuthorDisplaynameHandler updated = (OnMessageAuthorDisplaynameHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnMessageAuthorDisplaynameHandler>(ref this.ehForMessageOnAuthorDisplayname, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnMessageAuthorDisplaynameHandler current, expected;
                current = this.ehForMessageOnAuthorDisplayname;
                do
                {
                    expected = current;
                    OnMessageAuthorDisplaynameHandler updated = (OnMessageAuthorDisplaynameHandler)System.Delegate.Remove(expected, value);
                    // Same retry rule: the loop ends once the exchange finds the snapshot it
                    // removed from.
                    current = System.Threading.Interlocked.CompareExchange<OnMessageAuthorDisplaynameHandler>(ref this.ehForMessageOnAuthorDisplayname, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Thread-path callback for display name changes; the field is read when the thread runs.
        /// </summary>
        internal void OnMessageAuthorDisplaynameInNewThread(object o)
        {
            OnMessageAuthorDisplaynameArgs e = (OnMessageAuthorDisplaynameArgs)o;
            ehForMessageOnAuthorDisplayname?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Raises the display name event; dispatch follows gui exactly as for the events above.
        /// </summary>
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
