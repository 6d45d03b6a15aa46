/*
 * Delivers contact property-change notifications to subscribers, with one public event per
 * property and one delegate field behind each event. Subscribers attach and detach through the
 * event accessors, which update that field with a lock-free compare-and-swap loop instead of a
 * lock. The internal Fire methods receive the contact and its new value. When the field holds a
 * handler, a Fire method wraps both in an args object. It then either passes the handlers to the
 * gui object's BeginInvoke, or hands the args and the matching InNewThread method to the base
 * class's FireCallbackInSeparateThread. Each InNewThread method unpacks the args and calls
 * whatever handlers the field holds at that moment.
 */
namespace ValriTec
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class SktEvents : SktEventsBase
    {
        /// <summary>
        /// Callback that FireOnContactAssignedComment hands to the base helper. It takes object
        /// because ParameterizedThreadStart passes a single object argument, so the args arrive
        /// boxed and must be cast back here.
        /// </summary>
        internal void OnContactAssignedCommentInNewThread(object o)
        {
            // Only FireOnContactAssignedComment wires this method up, and it always passes
            // OnContactAssignedCommentArgs. Any other argument type would make this cast throw
            // InvalidCastException.
            OnContactAssignedCommentArgs e = (OnContactAssignedCommentArgs) o;
            // The field is read now, not when the event was fired. Handlers removed in between are
            // therefore skipped, and if every handler is gone, ?. turns the call into a no-op. The
            // sender is taken from the args because this signature has no separate sender
            // parameter.
            this.ehForContactOnAssignedComment?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Unpacks and dispatches the DateTime change queued by FireOnContactAuthreqTimestamp,
        /// following the same cast-then-invoke pattern as the other InNewThread methods.
        /// </summary>
        internal void OnContactAuthreqTimestampInNewThread(object o)
        {
            OnContactAuthreqTimestampArgs e = (OnContactAuthreqTimestampArgs) o;
            // A multicast delegate runs its handlers in the order they were added. If one handler
            // throws, the handlers after it are not run for this change.
            this.ehForContactOnAuthreqTimestamp?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for availability changes. Here e carries a SktContact.AVAILABILITY enum
        /// value instead of a string or timestamp.
        /// </summary>
        internal void OnContactAvailabilityInNewThread(object o)
        {
            OnContactAvailabilityArgs e = (OnContactAvailabilityArgs) o;
            // With no handler currently subscribed, nothing is called, even though Fire saw at
            // least one handler when it queued this work.
            this.ehForContactOnAvailability?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for OnContactAvatarTimestamp. The args hold the contact and a DateTime
        /// supplied by FireOnContactAvatarTimestamp.
        /// </summary>
        internal void OnContactAvatarTimestampInNewThread(object o)
        {
            OnContactAvatarTimestampArgs e = (OnContactAvatarTimestampArgs) o;
            // Handlers run on whatever thread the base helper uses to call this method, not on the
            // gui object's thread, because this path is only taken when gui is null.
            this.ehForContactOnAvatarTimestamp?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for display name changes. The value inside the args is the string given to
        /// FireOnContactDisplayname, passed through unchanged and possibly null.
        /// </summary>
        internal void OnContactDisplaynameInNewThread(object o)
        {
            OnContactDisplaynameArgs e = (OnContactDisplaynameArgs) o;
            this.ehForContactOnDisplayname?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for changes to the given auth level. The args carry a SktContact.AUTHLEVEL
        /// enum value.
        /// </summary>
        internal void OnContactGivenAuthlevelInNewThread(object o)
        {
            OnContactGivenAuthlevelArgs e = (OnContactGivenAuthlevelArgs) o;
            // The invoke uses the handler list as it stands at this moment. A subscriber added
            // after the event fired but before this runs also receives this change.
            this.ehForContactOnGivenAuthlevel?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for OnContactGivenDisplayname. This is separate from OnContactDisplayname,
        /// with its own field, args type and handlers, although both carry a string.
        /// </summary>
        internal void OnContactGivenDisplaynameInNewThread(object o)
        {
            OnContactGivenDisplaynameArgs e = (OnContactGivenDisplaynameArgs) o;
            this.ehForContactOnGivenDisplayname?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for OnContactIpcountry, passing on the string value that
        /// FireOnContactIpcountry received.
        /// </summary>
        internal void OnContactIpcountryInNewThread(object o)
        {
            OnContactIpcountryArgs e = (OnContactIpcountryArgs) o;
            this.ehForContactOnIpcountry?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for the last-online timestamp. The DateTime is taken from the args exactly
        /// as FireOnContactLastonlineTimestamp stored it, with no conversion.
        /// </summary>
        internal void OnContactLastonlineTimestampInNewThread(object o)
        {
            OnContactLastonlineTimestampArgs e = (OnContactLastonlineTimestampArgs) o;
            this.ehForContactOnLastonlineTimestamp?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for OnContactLastusedTimestamp, which uses the same unpack-and-invoke
        /// sequence with its own field and args type.
        /// </summary>
        internal void OnContactLastusedTimestampInNewThread(object o)
        {
            OnContactLastusedTimestampArgs e = (OnContactLastusedTimestampArgs) o;
            this.ehForContactOnLastusedTimestamp?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for OnContactMoodTimestamp. A wrong argument type makes the cast throw
        /// before any handler runs.
        /// </summary>
        internal void OnContactMoodTimestampInNewThread(object o)
        {
            OnContactMoodTimestampArgs e = (OnContactMoodTimestampArgs) o;
            this.ehForContactOnMoodTimestamp?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for OnContactNrofAuthedBuddies. The args carry a uint, so the value handed
        /// to handlers is never negative.
        /// </summary>
        internal void OnContactNrofAuthedBuddiesInNewThread(object o)
        {
            OnContactNrofAuthedBuddiesArgs e = (OnContactNrofAuthedBuddiesArgs) o;
            this.ehForContactOnNrofAuthedBuddies?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for OnContactProfileTimestamp, carrying a DateTime from
        /// FireOnContactProfileTimestamp.
        /// </summary>
        internal void OnContactProfileTimestampInNewThread(object o)
        {
            OnContactProfileTimestampArgs e = (OnContactProfileTimestampArgs) o;
            this.ehForContactOnProfileTimestamp?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for OnContactReceivedAuthrequest, carrying the string passed to
        /// FireOnContactReceivedAuthrequest.
        /// </summary>
        internal void OnContactReceivedAuthrequestInNewThread(object o)
        {
            OnContactReceivedAuthrequestArgs e = (OnContactReceivedAuthrequestArgs) o;
            this.ehForContactOnReceivedAuthrequest?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Dispatch step for OnContactRefreshing. The args carry a bool that is passed through to
        /// handlers unchanged.
        /// </summary>
        internal void OnContactRefreshingInNewThread(object o)
        {
            OnContactRefreshingArgs e = (OnContactRefreshingArgs) o;
            this.ehForContactOnRefreshing?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Subscription point for assigned-comment changes. Add and remove both follow the same
        /// loop: read the field, build a new delegate from it, then publish the new delegate only
        /// if the field still holds the one that was read.
        /// </summary>
        public event OnContactAssignedCommentHandler OnContactAssignedComment
        {
            add
            {
                OnContactAssignedCommentHandler expected;
                OnContactAssignedCommentHandler current = this.ehForContactOnAssignedComment;
                // Example of a race: threads A and B both read null. B's CompareExchange stores
                // {B} first. A's CompareExchange then returns {B}, which is not A's expected null,
                // so A retries with expected {B} and stores {B, A}. Neither subscription is lost.
                do
                {
                    expected = current;
                    // Delegates are immutable, so Combine builds a new delegate and expected is
                    // left unchanged. Combine(null, value) returns value itself, and a null value
                    // returns expected, so the swap then just stores the same reference back.
                    OnContactAssignedCommentHandler updated = (OnContactAssignedCommentHandler) Delegate.Combine(expected, value);
                    // CompareExchange writes updated only if the field still equals expected, and
                    // it always returns the field's prior value. A return equal to expected means
                    // the write happened. Otherwise current now holds the newer delegate, and the
                    // loop rebuilds from it.
                    current = Interlocked.CompareExchange<OnContactAssignedCommentHandler>(ref this.ehForContactOnAssignedComment, updated, expected);
                }
                while (current != expected);
            }
            // Unsubscribing uses the same retry loop, but builds the new delegate with
            // Delegate.Remove instead of Combine.
            remove
            {
                OnContactAssignedCommentHandler expected;
                OnContactAssignedCommentHandler current = this.ehForContactOnAssignedComment;
                do
                {
                    expected = current;
                    // Remove drops the last occurrence of value's invocation list: {h1, h2, h1}
                    // minus h1 gives {h1, h2}. Removing a handler that is not subscribed returns
                    // expected unchanged. Removing the only handler yields null, and the Fire
                    // method then skips this event entirely.
                    OnContactAssignedCommentHandler updated = (OnContactAssignedCommentHandler) Delegate.Remove(expected, value);
                    // A concurrent add or remove between the read and this call makes the
                    // comparison fail. The loop then re-applies Remove to the newer list, so the
                    // other thread's change is kept.
                    current = Interlocked.CompareExchange<OnContactAssignedCommentHandler>(ref this.ehForContactOnAssignedComment, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for OnContactAuthreqTimestamp, backed by
        /// ehForContactOnAuthreqTimestamp and updated with the same compare-and-swap loop.
        /// </summary>
        public event OnContactAuthreqTimestampHandler OnContactAuthreqTimestamp
        {
            add
            {
                OnContactAuthreqTimestampHandler expected;
                OnContactAuthreqTimestampHandler current = this.ehForContactOnAuthreqTimestamp;
                do
                {
                    expected = current;
                    OnContactAuthreqTimestampHandler updated = (OnContactAuthreqTimestampHandler) Delegate.Combine(expected, value);
                    // The loop ends once a CompareExchange finds the field unchanged since it was
                    // read. Under contention it may run more than once, but each pass builds from
                    // the newest list.
                    current = Interlocked.CompareExchange<OnContactAuthreqTimestampHandler>(ref this.ehForContactOnAuthreqTimestamp, updated, expected);
                }
                while (current != expected);
            }
            // Detaching a handler here stops later firings of this event. Work already queued by
            // FireOnContactAuthreqTimestamp also skips it, because the InNewThread path reads the
            // field only when it runs.
            remove
            {
                OnContactAuthreqTimestampHandler expected;
                OnContactAuthreqTimestampHandler current = this.ehForContactOnAuthreqTimestamp;
                do
                {
                    expected = current;
                    OnContactAuthreqTimestampHandler updated = (OnContactAuthreqTimestampHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactAuthreqTimestampHandler>(ref this.ehForContactOnAuthreqTimestamp, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for availability changes, guarding ehForContactOnAvailability without
        /// a lock.
        /// </summary>
        public event OnContactAvailabilityHandler OnContactAvailability
        {
            add
            {
                OnContactAvailabilityHandler expected;
                OnContactAvailabilityHandler current = this.ehForContactOnAvailability;
                do
                {
                    expected = current;
                    // Adding the same handler twice puts it in the list twice, so it runs twice
                    // for each availability change until it is removed twice.
                    OnContactAvailabilityHandler updated = (OnContactAvailabilityHandler) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<OnContactAvailabilityHandler>(ref this.ehForContactOnAvailability, updated, expected);
                }
                while (current != expected);
            }
            // Each remove takes out only one occurrence of a handler that was added more than
            // once.
            remove
            {
                OnContactAvailabilityHandler expected;
                OnContactAvailabilityHandler current = this.ehForContactOnAvailability;
                do
                {
                    expected = current;
                    OnContactAvailabilityHandler updated = (OnContactAvailabilityHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactAvailabilityHandler>(ref this.ehForContactOnAvailability, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for avatar timestamp changes, following the same read, build and
        /// compare-exchange pattern.
        /// </summary>
        public event OnContactAvatarTimestampHandler OnContactAvatarTimestamp
        {
            add
            {
                OnContactAvatarTimestampHandler expected;
                OnContactAvatarTimestampHandler current = this.ehForContactOnAvatarTimestamp;
                do
                {
                    expected = current;
                    // The combined delegate lists the new handler last, which fixes the order in
                    // which it runs relative to handlers added earlier.
                    OnContactAvatarTimestampHandler updated = (OnContactAvatarTimestampHandler) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<OnContactAvatarTimestampHandler>(ref this.ehForContactOnAvatarTimestamp, updated, expected);
                }
                while (current != expected);
            }
            // If value is null, Delegate.Remove returns the list unchanged, and the swap writes
            // back the same reference.
            remove
            {
                OnContactAvatarTimestampHandler expected;
                OnContactAvatarTimestampHandler current = this.ehForContactOnAvatarTimestamp;
                do
                {
                    expected = current;
                    OnContactAvatarTimestampHandler updated = (OnContactAvatarTimestampHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactAvatarTimestampHandler>(ref this.ehForContactOnAvatarTimestamp, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for display name changes on ehForContactOnDisplayname.
        /// </summary>
        public event OnContactDisplaynameHandler OnContactDisplayname
        {
            add
            {
                OnContactDisplaynameHandler expected;
                OnContactDisplaynameHandler current = this.ehForContactOnDisplayname;
                do
                {
                    expected = current;
                    OnContactDisplaynameHandler updated = (OnContactDisplaynameHandler) Delegate.Combine(expected, value);
                    // The field passed by ref is the only shared state here. Each thread works on
                    // its own expected and updated locals.
                    current = Interlocked.CompareExchange<OnContactDisplaynameHandler>(ref this.ehForContactOnDisplayname, updated, expected);
                }
                while (current != expected);
            }
            // Removal retries just as adding does, so concurrent unsubscribes from several threads
            // each take effect.
            remove
            {
                OnContactDisplaynameHandler expected;
                OnContactDisplaynameHandler current = this.ehForContactOnDisplayname;
                do
                {
                    expected = current;
                    OnContactDisplaynameHandler updated = (OnContactDisplaynameHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactDisplaynameHandler>(ref this.ehForContactOnDisplayname, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for auth level changes, carrying SktContact.AUTHLEVEL values.
        /// </summary>
        public event OnContactGivenAuthlevelHandler OnContactGivenAuthlevel
        {
            add
            {
                OnContactGivenAuthlevelHandler expected;
                OnContactGivenAuthlevelHandler current = this.ehForContactOnGivenAuthlevel;
                do
                {
                    expected = current;
                    OnContactGivenAuthlevelHandler updated = (OnContactGivenAuthlevelHandler) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<OnContactGivenAuthlevelHandler>(ref this.ehForContactOnGivenAuthlevel, updated, expected);
                }
                while (current != expected);
            }
            // After the last handler is removed, the field is null again and
            // FireOnContactGivenAuthlevel does no work for later changes.
            remove
            {
                OnContactGivenAuthlevelHandler expected;
                OnContactGivenAuthlevelHandler current = this.ehForContactOnGivenAuthlevel;
                do
                {
                    expected = current;
                    OnContactGivenAuthlevelHandler updated = (OnContactGivenAuthlevelHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactGivenAuthlevelHandler>(ref this.ehForContactOnGivenAuthlevel, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for OnContactGivenDisplayname, backed by
        /// ehForContactOnGivenDisplayname rather than the display name field above.
        /// </summary>
        public event OnContactGivenDisplaynameHandler OnContactGivenDisplayname
        {
            add
            {
                OnContactGivenDisplaynameHandler expected;
                OnContactGivenDisplaynameHandler current = this.ehForContactOnGivenDisplayname;
                do
                {
                    expected = current;
                    OnContactGivenDisplaynameHandler updated = (OnContactGivenDisplaynameHandler) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<OnContactGivenDisplaynameHandler>(ref this.ehForContactOnGivenDisplayname, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                OnContactGivenDisplaynameHandler expected;
                OnContactGivenDisplaynameHandler current = this.ehForContactOnGivenDisplayname;
                do
                {
                    expected = current;
                    OnContactGivenDisplaynameHandler updated = (OnContactGivenDisplaynameHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactGivenDisplaynameHandler>(ref this.ehForContactOnGivenDisplayname, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for OnContactIpcountry, using the same lock-free update of its
        /// delegate field.
        /// </summary>
        public event OnContactIpcountryHandler OnContactIpcountry
        {
            add
            {
                OnContactIpcountryHandler expected;
                OnContactIpcountryHandler current = this.ehForContactOnIpcountry;
                do
                {
                    expected = current;
                    // Combining with the null value is harmless and leaves the existing subscriber
                    // list as it was.
                    OnContactIpcountryHandler updated = (OnContactIpcountryHandler) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<OnContactIpcountryHandler>(ref this.ehForContactOnIpcountry, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                OnContactIpcountryHandler expected;
                OnContactIpcountryHandler current = this.ehForContactOnIpcountry;
                do
                {
                    expected = current;
                    OnContactIpcountryHandler updated = (OnContactIpcountryHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactIpcountryHandler>(ref this.ehForContactOnIpcountry, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for last-online timestamp changes.
        /// </summary>
        public event OnContactLastonlineTimestampHandler OnContactLastonlineTimestamp
        {
            add
            {
                OnContactLastonlineTimestampHandler expected;
                OnContactLastonlineTimestampHandler current = this.ehForContactOnLastonlineTimestamp;
                do
                {
                    expected = current;
                    OnContactLastonlineTimestampHandler updated = (OnContactLastonlineTimestampHandler) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<OnContactLastonlineTimestampHandler>(ref this.ehForContactOnLastonlineTimestamp, updated, expected);
                }
                while (current != expected);
            }
            // Removal of a handler that is not in the list leaves the field unchanged and raises
            // no error.
            remove
            {
                OnContactLastonlineTimestampHandler expected;
                OnContactLastonlineTimestampHandler current = this.ehForContactOnLastonlineTimestamp;
                do
                {
                    expected = current;
                    OnContactLastonlineTimestampHandler updated = (OnContactLastonlineTimestampHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactLastonlineTimestampHandler>(ref this.ehForContactOnLastonlineTimestamp, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for OnContactLastusedTimestamp, backed by
        /// ehForContactOnLastusedTimestamp.
        /// </summary>
        public event OnContactLastusedTimestampHandler OnContactLastusedTimestamp
        {
            add
            {
                OnContactLastusedTimestampHandler expected;
                OnContactLastusedTimestampHandler current = this.ehForContactOnLastusedTimestamp;
                do
                {
                    expected = current;
                    OnContactLastusedTimestampHandler updated = (OnContactLastusedTimestampHandler) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<OnContactLastusedTimestampHandler>(ref this.ehForContactOnLastusedTimestamp, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                OnContactLastusedTimestampHandler expected;
                OnContactLastusedTimestampHandler current = this.ehForContactOnLastusedTimestamp;
                do
                {
                    expected = current;
                    OnContactLastusedTimestampHandler updated = (OnContactLastusedTimestampHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactLastusedTimestampHandler>(ref this.ehForContactOnLastusedTimestamp, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for mood timestamp changes.
        /// </summary>
        public event OnContactMoodTimestampHandler OnContactMoodTimestamp
        {
            add
            {
                OnContactMoodTimestampHandler expected;
                OnContactMoodTimestampHandler current = this.ehForContactOnMoodTimestamp;
                do
                {
                    expected = current;
                    OnContactMoodTimestampHandler updated = (OnContactMoodTimestampHandler) Delegate.Combine(expected, value);
                    // When the swap fails, the value CompareExchange returns replaces current, so
                    // the next pass does not read the field again.
                    current = Interlocked.CompareExchange<OnContactMoodTimestampHandler>(ref this.ehForContactOnMoodTimestamp, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                OnContactMoodTimestampHandler expected;
                OnContactMoodTimestampHandler current = this.ehForContactOnMoodTimestamp;
                do
                {
                    expected = current;
                    OnContactMoodTimestampHandler updated = (OnContactMoodTimestampHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactMoodTimestampHandler>(ref this.ehForContactOnMoodTimestamp, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for OnContactNrofAuthedBuddies, whose handlers receive a uint count.
        /// </summary>
        public event OnContactNrofAuthedBuddiesHandler OnContactNrofAuthedBuddies
        {
            add
            {
                OnContactNrofAuthedBuddiesHandler expected;
                OnContactNrofAuthedBuddiesHandler current = this.ehForContactOnNrofAuthedBuddies;
                do
                {
                    expected = current;
                    OnContactNrofAuthedBuddiesHandler updated = (OnContactNrofAuthedBuddiesHandler) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<OnContactNrofAuthedBuddiesHandler>(ref this.ehForContactOnNrofAuthedBuddies, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                OnContactNrofAuthedBuddiesHandler expected;
                OnContactNrofAuthedBuddiesHandler current = this.ehForContactOnNrofAuthedBuddies;
                do
                {
                    expected = current;
                    OnContactNrofAuthedBuddiesHandler updated = (OnContactNrofAuthedBuddiesHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactNrofAuthedBuddiesHandler>(ref this.ehForContactOnNrofAuthedBuddies, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for profile timestamp changes.
        /// </summary>
        public event OnContactProfileTimestampHandler OnContactProfileTimestamp
        {
            add
            {
                OnContactProfileTimestampHandler expected;
                OnContactProfileTimestampHandler current = this.ehForContactOnProfileTimestamp;
                do
                {
                    expected = current;
                    OnContactProfileTimestampHandler updated = (OnContactProfileTimestampHandler) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<OnContactProfileTimestampHandler>(ref this.ehForContactOnProfileTimestamp, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                OnContactProfileTimestampHandler expected;
                OnContactProfileTimestampHandler current = this.ehForContactOnProfileTimestamp;
                do
                {
                    expected = current;
                    OnContactProfileTimestampHandler updated = (OnContactProfileTimestampHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactProfileTimestampHandler>(ref this.ehForContactOnProfileTimestamp, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for OnContactReceivedAuthrequest, whose handlers receive a string.
        /// </summary>
        public event OnContactReceivedAuthrequestHandler OnContactReceivedAuthrequest
        {
            add
            {
                OnContactReceivedAuthrequestHandler expected;
                OnContactReceivedAuthrequestHandler current = this.ehForContactOnReceivedAuthrequest;
                do
                {
                    expected = current;
                    OnContactReceivedAuthrequestHandler updated = (OnContactReceivedAuthrequestHandler) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<OnContactReceivedAuthrequestHandler>(ref this.ehForContactOnReceivedAuthrequest, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                OnContactReceivedAuthrequestHandler expected;
                OnContactReceivedAuthrequestHandler current = this.ehForContactOnReceivedAuthrequest;
                do
                {
                    expected = current;
                    OnContactReceivedAuthrequestHandler updated = (OnContactReceivedAuthrequestHandler) Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<OnContactReceivedAuthrequestHandler>(ref this.ehForContactOnReceivedAuthrequest, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Subscription point for OnContactRefreshing, whose handlers receive a bool.
        /// </summary>
        public event OnContactRefreshingHandler OnContactRefreshing
        {
            add
            {
                OnContactRefreshingHandler expected;
                OnContactRefreshingHandler current = this.ehForContactOnRefreshing;
                do
                {
                    expected = current;
                    OnContactRefreshingHandler updated = (OnContactRefreshingHandler) Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange<OnContactRefreshingHandler>(ref this.ehForContactOnRefreshing, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                OnContactRefreshingHandler expected;
                OnContactRefreshingHandler current = this.ehForContactOnRefreshing;
                do
                {
                    expected = current;
                    OnContactRefreshingHandler updated = (OnContactRefreshingHandler) Delegate.Remove(expected, value);
                    // This matches the other remove accessors. The loop repeats until the list
                    // with value removed is published over an unchanged field.
                    current = Interlocked.CompareExchange<OnContactRefreshingHandler>(ref this.ehForContactOnRefreshing, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Entry point for a new assigned comment on a contact. The null check means no args object
        /// is allocated and nothing is queued when no one has subscribed.
        /// </summary>
        internal void FireOnContactAssignedComment(SktContact sender, string value)
        {
            if (this.ehForContactOnAssignedComment != null)
            {
                OnContactAssignedCommentArgs e = new OnContactAssignedCommentArgs(sender, value);
                // When gui is set, delivery goes through its BeginInvoke. Otherwise the base class
                // helper receives the args together with the method that unpacks them.
                if (this.gui != null)
                {
                    // BeginInvoke receives the delegate held in the field right now, together with
                    // the object array {sender, e} matching the handler's two parameters. It
                    // queues the call and returns without waiting for the handlers.
                    this.gui.BeginInvoke(this.ehForContactOnAssignedComment, new object[] { sender, e });
                }
                else
                {
                    // The args object becomes the single object argument of
                    // OnContactAssignedCommentInNewThread, which reads the handler field again
                    // when it runs.
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactAssignedCommentInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for an authreq timestamp change. The DateTime is stored in the args as
        /// given, with no validation.
        /// </summary>
        internal void FireOnContactAuthreqTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnAuthreqTimestamp != null)
            {
                OnContactAuthreqTimestampArgs e = new OnContactAuthreqTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    // On this path the handlers are bound at fire time. A later unsubscribe does
                    // not remove them from this queued call.
                    this.gui.BeginInvoke(this.ehForContactOnAuthreqTimestamp, new object[] { sender, e });
                }
                else
                {
                    // This path reads the handlers at delivery time, unlike the gui path, which
                    // fixes them at fire time.
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactAuthreqTimestampInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for an availability change, with the new SktContact.AVAILABILITY value.
        /// </summary>
        internal void FireOnContactAvailability(SktContact sender, SktContact.AVAILABILITY value)
        {
            if (this.ehForContactOnAvailability != null)
            {
                OnContactAvailabilityArgs e = new OnContactAvailabilityArgs(sender, value);
                // This branch is decided on each call, so changes to gui between calls switch
                // later deliveries between the two paths.
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnAvailability, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactAvailabilityInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for an avatar timestamp change, following the same check, wrap and dispatch
        /// steps.
        /// </summary>
        internal void FireOnContactAvatarTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnAvatarTimestamp != null)
            {
                OnContactAvatarTimestampArgs e = new OnContactAvatarTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnAvatarTimestamp, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactAvatarTimestampInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for a display name change. A null string is passed through to the args and
        /// handlers as is.
        /// </summary>
        internal void FireOnContactDisplayname(SktContact sender, string value)
        {
            if (this.ehForContactOnDisplayname != null)
            {
                OnContactDisplaynameArgs e = new OnContactDisplaynameArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnDisplayname, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactDisplaynameInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for a change to the given auth level.
        /// </summary>
        internal void FireOnContactGivenAuthlevel(SktContact sender, SktContact.AUTHLEVEL value)
        {
            if (this.ehForContactOnGivenAuthlevel != null)
            {
                OnContactGivenAuthlevelArgs e = new OnContactGivenAuthlevelArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnGivenAuthlevel, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactGivenAuthlevelInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for a given display name change, which is reported separately from
        /// OnContactDisplayname.
        /// </summary>
        internal void FireOnContactGivenDisplayname(SktContact sender, string value)
        {
            if (this.ehForContactOnGivenDisplayname != null)
            {
                OnContactGivenDisplaynameArgs e = new OnContactGivenDisplaynameArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnGivenDisplayname, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactGivenDisplaynameInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for OnContactIpcountry, which delivers the string value to subscribers.
        /// </summary>
        internal void FireOnContactIpcountry(SktContact sender, string value)
        {
            if (this.ehForContactOnIpcountry != null)
            {
                OnContactIpcountryArgs e = new OnContactIpcountryArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnIpcountry, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactIpcountryInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for a last-online timestamp change.
        /// </summary>
        internal void FireOnContactLastonlineTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnLastonlineTimestamp != null)
            {
                OnContactLastonlineTimestampArgs e = new OnContactLastonlineTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnLastonlineTimestamp, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactLastonlineTimestampInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for a last-used timestamp change.
        /// </summary>
        internal void FireOnContactLastusedTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnLastusedTimestamp != null)
            {
                OnContactLastusedTimestampArgs e = new OnContactLastusedTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnLastusedTimestamp, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactLastusedTimestampInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for a mood timestamp change.
        /// </summary>
        internal void FireOnContactMoodTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnMoodTimestamp != null)
            {
                OnContactMoodTimestampArgs e = new OnContactMoodTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnMoodTimestamp, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactMoodTimestampInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for OnContactNrofAuthedBuddies. The uint value is boxed into the args object
        /// and delivered unchanged.
        /// </summary>
        internal void FireOnContactNrofAuthedBuddies(SktContact sender, uint value)
        {
            if (this.ehForContactOnNrofAuthedBuddies != null)
            {
                OnContactNrofAuthedBuddiesArgs e = new OnContactNrofAuthedBuddiesArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnNrofAuthedBuddies, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactNrofAuthedBuddiesInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for a profile timestamp change.
        /// </summary>
        internal void FireOnContactProfileTimestamp(SktContact sender, DateTime value)
        {
            if (this.ehForContactOnProfileTimestamp != null)
            {
                OnContactProfileTimestampArgs e = new OnContactProfileTimestampArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnProfileTimestamp, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactProfileTimestampInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for OnContactReceivedAuthrequest. The string value goes to handlers through
        /// the args.
        /// </summary>
        internal void FireOnContactReceivedAuthrequest(SktContact sender, string value)
        {
            if (this.ehForContactOnReceivedAuthrequest != null)
            {
                OnContactReceivedAuthrequestArgs e = new OnContactReceivedAuthrequestArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnReceivedAuthrequest, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactReceivedAuthrequestInNewThread));
                }
            }
        }

        /// <summary>
        /// Entry point for a refreshing state change. The bool is delivered by the same
        /// gui-or-helper choice as the other Fire methods.
        /// </summary>
        internal void FireOnContactRefreshing(SktContact sender, bool value)
        {
            if (this.ehForContactOnRefreshing != null)
            {
                OnContactRefreshingArgs e = new OnContactRefreshingArgs(sender, value);
                if (this.gui != null)
                {
                    this.gui.BeginInvoke(this.ehForContactOnRefreshing, new object[] { sender, e });
                }
                else
                {
                    base.FireCallbackInSeparateThread(e, new ParameterizedThreadStart(this.OnContactRefreshingInNewThread));
                }
            }
        }
    }
}
