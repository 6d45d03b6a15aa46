/*
 * Publishes changes to conversation properties to subscribers. Each of the fourteen regions pairs
 * a public event with an ehForConversationOn... field that holds its handler list, a Fire method
 * that packs the conversation and the new value into an args object, and an InNewThread method
 * that unpacks that object and calls the handlers. The add and remove accessors update the field
 * with a lock-free compare-and-swap loop. A Fire call returns at once when the field is null.
 * Otherwise it posts the handler list to gui with BeginInvoke, or, when gui is null, hands the
 * args and the InNewThread method to FireCallbackInSeparateThread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ValriTec
{
	public partial class SktEvents : SktEventsBase
	{
		#region OnConversationGivenDisplayname
		/// <summary>
		/// Custom accessors replace the compiler-generated ones, so subscribing and unsubscribing
		/// write straight into ehForConversationOnGivenDisplayname, the same field the Fire and
		/// InNewThread methods read. The handler receives the conversation and an args object that
		/// carries the new String value.
		/// </summary>
		public event OnConversationGivenDisplaynameHandler OnConversationGivenDisplayname
		{
			// Retries until no other thread changed the field between the read and the swap.
			// Example with two threads adding A and B to an empty list: both read null, and one
			// swaps in A. The other's CompareExchange returns A, which differs from its expected
			// null, so it loops, combines A with B and swaps in A+B.
			add
			{
				OnConversationGivenDisplaynameHandler expected;
				// A single read of the field seeds the loop. Every later retry reuses the value
				// CompareExchange returned, so no second read is needed.
				OnConversationGivenDisplaynameHandler current = ehForConversationOnGivenDisplayname;
				do
				{
					expected = current;
					// Delegate.Combine builds a new invocation list and leaves expected unchanged,
					// so a concurrent reader holding the old list still sees a complete list.
					// Combining with a null value returns expected itself.
					OnConversationGivenDisplaynameHandler updated = (OnConversationGivenDisplaynameHandler)Delegate.Combine(expected, value);
					// CompareExchange writes updated only if the field still equals expected, and
					// it returns whatever the field held. That return value both decides whether
					// to loop and becomes the next expected.
					current = System.Threading.Interlocked.CompareExchange<OnConversationGivenDisplaynameHandler>(ref ehForConversationOnGivenDisplayname, updated, expected);
				} while (current != expected);
			}
			// Same retry loop as add, built on Delegate.Remove.
			remove
			{
				OnConversationGivenDisplaynameHandler expected;
				OnConversationGivenDisplaynameHandler current = ehForConversationOnGivenDisplayname;
				do
				{
					expected = current;
					// Delegate.Remove drops the last occurrence of value from the list. If value
					// is not subscribed, it returns the list unchanged. Removing the only
					// remaining handler yields null, which makes later Fire calls return early.
					OnConversationGivenDisplaynameHandler updated = (OnConversationGivenDisplaynameHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationGivenDisplaynameHandler>(ref ehForConversationOnGivenDisplayname, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Callback target for the path without a gui. The object o must be the
		/// OnConversationGivenDisplaynameArgs built in FireOnConversationGivenDisplayname; any
		/// other type makes the cast throw InvalidCastException.
		/// </summary>
		internal void OnConversationGivenDisplaynameInNewThread(object o)
		{
			OnConversationGivenDisplaynameArgs e = (OnConversationGivenDisplaynameArgs)o;
			// The field is read here at call time, not when the event was fired. Handlers added or
			// removed in between are therefore reflected. The null-conditional call skips the call
			// if every handler has been removed meanwhile.
			this.ehForConversationOnGivenDisplayname?.Invoke(e.sender, e);
		}
		/// <summary>
		/// Entry point that raises the event for one conversation whose displayname value changed.
		/// It never calls handlers synchronously on the caller's thread; both branches below defer
		/// the call.
		/// </summary>
		internal void FireOnConversationGivenDisplayname(SktConversation sender, String value)
		{
			// Returning before the args object is built means a property change with no
			// subscribers costs only this null check.
			if (this.ehForConversationOnGivenDisplayname == null)
			{
				return;
			}
			OnConversationGivenDisplaynameArgs e = new OnConversationGivenDisplaynameArgs(sender, value);
			// gui selects the dispatch path. When gui is set, handlers run through its
			// BeginInvoke; when it is null, they go through FireCallbackInSeparateThread with the
			// matching InNewThread method.
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationGivenDisplaynameInNewThread);
			}
			else
			{
				// The delegate value itself is passed, so BeginInvoke calls the handler list as it
				// stood at this moment, with sender and e as its two arguments. This differs from
				// the other path, which rereads the field later.
				gui.BeginInvoke(this.ehForConversationOnGivenDisplayname, sender, e);
			}
		}
		#endregion
		#region OnConversationDisplayname
		/// <summary>
		/// Event for changes of the conversation's displayname, carried as a String. Its accessors
		/// and Fire method follow the same pattern as OnConversationGivenDisplayname but use
		/// ehForConversationOnDisplayname. Subscribing to one of the two events does not subscribe
		/// to the other.
		/// </summary>
		public event OnConversationDisplaynameHandler OnConversationDisplayname
		{
			add
			{
				// Compare-and-swap add: loops until the field still holds the list that Combine
				// started from.
				OnConversationDisplaynameHandler expected;
				OnConversationDisplaynameHandler current = ehForConversationOnDisplayname;
				do
				{
					expected = current;
					OnConversationDisplaynameHandler updated = (OnConversationDisplaynameHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationDisplaynameHandler>(ref ehForConversationOnDisplayname, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Compare-and-swap remove: loops until Remove's result lands on the list it was
				// computed from.
				OnConversationDisplaynameHandler expected;
				OnConversationDisplaynameHandler current = ehForConversationOnDisplayname;
				do
				{
					expected = current;
					OnConversationDisplaynameHandler updated = (OnConversationDisplaynameHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationDisplaynameHandler>(ref ehForConversationOnDisplayname, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Unpacks OnConversationDisplaynameArgs and calls the current
		/// ehForConversationOnDisplayname list, or nothing if it is null by then.
		/// </summary>
		internal void OnConversationDisplaynameInNewThread(object o)
		{
			OnConversationDisplaynameArgs e = (OnConversationDisplaynameArgs)o;
			this.ehForConversationOnDisplayname?.Invoke(e.sender, e);
		}
		/// <summary>
		/// The early exit, args construction and gui choice match
		/// FireOnConversationGivenDisplayname; only the field and the args type differ.
		/// </summary>
		internal void FireOnConversationDisplayname(SktConversation sender, String value)
		{
			if (this.ehForConversationOnDisplayname == null)
			{
				return;
			}
			OnConversationDisplaynameArgs e = new OnConversationDisplaynameArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationDisplaynameInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnDisplayname, sender, e);
			}
		}
		#endregion
		#region OnConversationLocalLivestatus
		/// <summary>
		/// Event for the conversation's LOCAL_LIVESTATUS, an enum nested in SktConversation.
		/// Handlers get the enum value in the args, not a string, so they can switch on it
		/// directly.
		/// </summary>
		public event OnConversationLocalLivestatusHandler OnConversationLocalLivestatus
		{
			add
			{
				// Same lock-free add loop. A second subscription of the same handler adds a second
				// copy, and that handler then runs twice per fire.
				OnConversationLocalLivestatusHandler expected;
				OnConversationLocalLivestatusHandler current = ehForConversationOnLocalLivestatus;
				do
				{
					expected = current;
					OnConversationLocalLivestatusHandler updated = (OnConversationLocalLivestatusHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationLocalLivestatusHandler>(ref ehForConversationOnLocalLivestatus, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Same lock-free remove loop. Each removal takes out one copy, so a handler
				// subscribed twice needs two removes.
				OnConversationLocalLivestatusHandler expected;
				OnConversationLocalLivestatusHandler current = ehForConversationOnLocalLivestatus;
				do
				{
					expected = current;
					OnConversationLocalLivestatusHandler updated = (OnConversationLocalLivestatusHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationLocalLivestatusHandler>(ref ehForConversationOnLocalLivestatus, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Thread-path callback for the livestatus event. It casts o back to
		/// OnConversationLocalLivestatusArgs.
		/// </summary>
		internal void OnConversationLocalLivestatusInNewThread(object o)
		{
			OnConversationLocalLivestatusArgs e = (OnConversationLocalLivestatusArgs)o;
			this.ehForConversationOnLocalLivestatus?.Invoke(e.sender, e);
		}
		/// <summary>
		/// Raises the livestatus event. The value parameter is typed as the nested enum, so only
		/// that enum type can be passed in.
		/// </summary>
		internal void FireOnConversationLocalLivestatus(SktConversation sender, SktConversation.LOCAL_LIVESTATUS value)
		{
			if (this.ehForConversationOnLocalLivestatus == null)
			{
				return;
			}
			OnConversationLocalLivestatusArgs e = new OnConversationLocalLivestatusArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationLocalLivestatusInNewThread);
			}
			else
			{
				// Queues the livestatus handler list through gui with the enum value packed in e.
				gui.BeginInvoke(this.ehForConversationOnLocalLivestatus, sender, e);
			}
		}
		#endregion
		#region OnConversationInboxTimestamp
		/// <summary>
		/// Event for the inbox timestamp, delivered as a DateTime. OnConversationConsumptionHorizon
		/// and OnConversationLastActivityTimestamp below also carry a DateTime, but each has its
		/// own field, handler type and args type.
		/// </summary>
		public event OnConversationInboxTimestampHandler OnConversationInboxTimestamp
		{
			add
			{
				// Same retry-until-unchanged add as the other events, on
				// ehForConversationOnInboxTimestamp.
				OnConversationInboxTimestampHandler expected;
				OnConversationInboxTimestampHandler current = ehForConversationOnInboxTimestamp;
				do
				{
					expected = current;
					OnConversationInboxTimestampHandler updated = (OnConversationInboxTimestampHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationInboxTimestampHandler>(ref ehForConversationOnInboxTimestamp, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Same retry-until-unchanged remove, on ehForConversationOnInboxTimestamp.
				OnConversationInboxTimestampHandler expected;
				OnConversationInboxTimestampHandler current = ehForConversationOnInboxTimestamp;
				do
				{
					expected = current;
					OnConversationInboxTimestampHandler updated = (OnConversationInboxTimestampHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationInboxTimestampHandler>(ref ehForConversationOnInboxTimestamp, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Unpacks the inbox timestamp args on the thread path.
		/// </summary>
		internal void OnConversationInboxTimestampInNewThread(object o)
		{
			OnConversationInboxTimestampArgs e = (OnConversationInboxTimestampArgs)o;
			this.ehForConversationOnInboxTimestamp?.Invoke(e.sender, e);
		}
		/// <summary>
		/// DateTime is a value type, so e stores its own copy of value. A handler that changes e's
		/// value cannot affect the caller's variable.
		/// </summary>
		internal void FireOnConversationInboxTimestamp(SktConversation sender, DateTime value)
		{
			if (this.ehForConversationOnInboxTimestamp == null)
			{
				return;
			}
			OnConversationInboxTimestampArgs e = new OnConversationInboxTimestampArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationInboxTimestampInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnInboxTimestamp, sender, e);
			}
		}
		#endregion
		#region OnConversationInboxMessageId
		/// <summary>
		/// Event whose payload is an SktMessage object rather than a plain id, despite the name
		/// InboxMessageId.
		/// </summary>
		public event OnConversationInboxMessageIdHandler OnConversationInboxMessageId
		{
			add
			{
				// Lock-free add on ehForConversationOnInboxMessageId.
				OnConversationInboxMessageIdHandler expected;
				OnConversationInboxMessageIdHandler current = ehForConversationOnInboxMessageId;
				do
				{
					expected = current;
					OnConversationInboxMessageIdHandler updated = (OnConversationInboxMessageIdHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationInboxMessageIdHandler>(ref ehForConversationOnInboxMessageId, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Lock-free remove on ehForConversationOnInboxMessageId.
				OnConversationInboxMessageIdHandler expected;
				OnConversationInboxMessageIdHandler current = ehForConversationOnInboxMessageId;
				do
				{
					expected = current;
					OnConversationInboxMessageIdHandler updated = (OnConversationInboxMessageIdHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationInboxMessageIdHandler>(ref ehForConversationOnInboxMessageId, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Thread-path callback; the handler receives the SktMessage through e.
		/// </summary>
		internal void OnConversationInboxMessageIdInNewThread(object o)
		{
			OnConversationInboxMessageIdArgs e = (OnConversationInboxMessageIdArgs)o;
			this.ehForConversationOnInboxMessageId?.Invoke(e.sender, e);
		}
		/// <summary>
		/// No null check is made on value here. Whatever SktMessage reference the caller passes,
		/// including null, is packed into e unchanged.
		/// </summary>
		internal void FireOnConversationInboxMessageId(SktConversation sender, SktMessage value)
		{
			if (this.ehForConversationOnInboxMessageId == null)
			{
				return;
			}
			OnConversationInboxMessageIdArgs e = new OnConversationInboxMessageIdArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationInboxMessageIdInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnInboxMessageId, sender, e);
			}
		}
		#endregion
		#region OnConversationUnconsumedSuppressedMessages
		/// <summary>
		/// Event carrying a uint count for the unconsumed suppressed messages. The two events that
		/// follow carry the normal and elevated counts in the same uint form.
		/// </summary>
		public event OnConversationUnconsumedSuppressedMessagesHandler OnConversationUnconsumedSuppressedMessages
		{
			add
			{
				// Add loop on ehForConversationOnUnconsumedSuppressedMessages.
				OnConversationUnconsumedSuppressedMessagesHandler expected;
				OnConversationUnconsumedSuppressedMessagesHandler current = ehForConversationOnUnconsumedSuppressedMessages;
				do
				{
					expected = current;
					OnConversationUnconsumedSuppressedMessagesHandler updated = (OnConversationUnconsumedSuppressedMessagesHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedSuppressedMessagesHandler>(ref ehForConversationOnUnconsumedSuppressedMessages, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Remove loop on ehForConversationOnUnconsumedSuppressedMessages.
				OnConversationUnconsumedSuppressedMessagesHandler expected;
				OnConversationUnconsumedSuppressedMessagesHandler current = ehForConversationOnUnconsumedSuppressedMessages;
				do
				{
					expected = current;
					OnConversationUnconsumedSuppressedMessagesHandler updated = (OnConversationUnconsumedSuppressedMessagesHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedSuppressedMessagesHandler>(ref ehForConversationOnUnconsumedSuppressedMessages, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Calls the suppressed-count handlers with the args built by the Fire method below.
		/// </summary>
		internal void OnConversationUnconsumedSuppressedMessagesInNewThread(object o)
		{
			OnConversationUnconsumedSuppressedMessagesArgs e = (OnConversationUnconsumedSuppressedMessagesArgs)o;
			this.ehForConversationOnUnconsumedSuppressedMessages?.Invoke(e.sender, e);
		}
		/// <summary>
		/// value is unsigned, so a count reaching handlers is never negative; zero is passed
		/// through like any other count.
		/// </summary>
		internal void FireOnConversationUnconsumedSuppressedMessages(SktConversation sender, uint value)
		{
			if (this.ehForConversationOnUnconsumedSuppressedMessages == null)
			{
				return;
			}
			OnConversationUnconsumedSuppressedMessagesArgs e = new OnConversationUnconsumedSuppressedMessagesArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationUnconsumedSuppressedMessagesInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnUnconsumedSuppressedMessages, sender, e);
			}
		}
		#endregion
		#region OnConversationUnconsumedNormalMessages
		/// <summary>
		/// Event for the uint count of unconsumed normal messages, kept apart from the suppressed
		/// and elevated counts.
		/// </summary>
		public event OnConversationUnconsumedNormalMessagesHandler OnConversationUnconsumedNormalMessages
		{
			add
			{
				// Compare-and-swap add on ehForConversationOnUnconsumedNormalMessages.
				OnConversationUnconsumedNormalMessagesHandler expected;
				OnConversationUnconsumedNormalMessagesHandler current = ehForConversationOnUnconsumedNormalMessages;
				do
				{
					expected = current;
					OnConversationUnconsumedNormalMessagesHandler updated = (OnConversationUnconsumedNormalMessagesHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedNormalMessagesHandler>(ref ehForConversationOnUnconsumedNormalMessages, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Compare-and-swap remove on ehForConversationOnUnconsumedNormalMessages.
				OnConversationUnconsumedNormalMessagesHandler expected;
				OnConversationUnconsumedNormalMessagesHandler current = ehForConversationOnUnconsumedNormalMessages;
				do
				{
					expected = current;
					OnConversationUnconsumedNormalMessagesHandler updated = (OnConversationUnconsumedNormalMessagesHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedNormalMessagesHandler>(ref ehForConversationOnUnconsumedNormalMessages, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Thread-path callback for the normal-count event.
		/// </summary>
		internal void OnConversationUnconsumedNormalMessagesInNewThread(object o)
		{
			OnConversationUnconsumedNormalMessagesArgs e = (OnConversationUnconsumedNormalMessagesArgs)o;
			this.ehForConversationOnUnconsumedNormalMessages?.Invoke(e.sender, e);
		}
		/// <summary>
		/// Fires the normal count. For example, a count of 3 arriving with gui null makes
		/// OnConversationUnconsumedNormalMessagesInNewThread call the handlers with e.sender and an
		/// args object built from 3.
		/// </summary>
		internal void FireOnConversationUnconsumedNormalMessages(SktConversation sender, uint value)
		{
			if (this.ehForConversationOnUnconsumedNormalMessages == null)
			{
				return;
			}
			OnConversationUnconsumedNormalMessagesArgs e = new OnConversationUnconsumedNormalMessagesArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationUnconsumedNormalMessagesInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnUnconsumedNormalMessages, sender, e);
			}
		}
		#endregion
		#region OnConversationUnconsumedElevatedMessages
		/// <summary>
		/// Event for the uint count of unconsumed elevated messages.
		/// </summary>
		public event OnConversationUnconsumedElevatedMessagesHandler OnConversationUnconsumedElevatedMessages
		{
			add
			{
				// Add loop on ehForConversationOnUnconsumedElevatedMessages.
				OnConversationUnconsumedElevatedMessagesHandler expected;
				OnConversationUnconsumedElevatedMessagesHandler current = ehForConversationOnUnconsumedElevatedMessages;
				do
				{
					expected = current;
					OnConversationUnconsumedElevatedMessagesHandler updated = (OnConversationUnconsumedElevatedMessagesHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedElevatedMessagesHandler>(ref ehForConversationOnUnconsumedElevatedMessages, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Remove loop on ehForConversationOnUnconsumedElevatedMessages.
				OnConversationUnconsumedElevatedMessagesHandler expected;
				OnConversationUnconsumedElevatedMessagesHandler current = ehForConversationOnUnconsumedElevatedMessages;
				do
				{
					expected = current;
					OnConversationUnconsumedElevatedMessagesHandler updated = (OnConversationUnconsumedElevatedMessagesHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedElevatedMessagesHandler>(ref ehForConversationOnUnconsumedElevatedMessages, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Thread-path callback for the elevated-count event.
		/// </summary>
		internal void OnConversationUnconsumedElevatedMessagesInNewThread(object o)
		{
			OnConversationUnconsumedElevatedMessagesArgs e = (OnConversationUnconsumedElevatedMessagesArgs)o;
			this.ehForConversationOnUnconsumedElevatedMessages?.Invoke(e.sender, e);
		}
		/// <summary>
		/// Fires the elevated count through the same gui-or-thread choice as the other counts.
		/// </summary>
		internal void FireOnConversationUnconsumedElevatedMessages(SktConversation sender, uint value)
		{
			if (this.ehForConversationOnUnconsumedElevatedMessages == null)
			{
				return;
			}
			OnConversationUnconsumedElevatedMessagesArgs e = new OnConversationUnconsumedElevatedMessagesArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationUnconsumedElevatedMessagesInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnUnconsumedElevatedMessages, sender, e);
			}
		}
		#endregion
		#region OnConversationUnconsumedMessagesVoice
		/// <summary>
		/// Event carrying a bool, unlike the three count events above, which carry uint.
		/// </summary>
		public event OnConversationUnconsumedMessagesVoiceHandler OnConversationUnconsumedMessagesVoice
		{
			add
			{
				// Add loop on ehForConversationOnUnconsumedMessagesVoice.
				OnConversationUnconsumedMessagesVoiceHandler expected;
				OnConversationUnconsumedMessagesVoiceHandler current = ehForConversationOnUnconsumedMessagesVoice;
				do
				{
					expected = current;
					OnConversationUnconsumedMessagesVoiceHandler updated = (OnConversationUnconsumedMessagesVoiceHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedMessagesVoiceHandler>(ref ehForConversationOnUnconsumedMessagesVoice, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Remove loop on ehForConversationOnUnconsumedMessagesVoice.
				OnConversationUnconsumedMessagesVoiceHandler expected;
				OnConversationUnconsumedMessagesVoiceHandler current = ehForConversationOnUnconsumedMessagesVoice;
				do
				{
					expected = current;
					OnConversationUnconsumedMessagesVoiceHandler updated = (OnConversationUnconsumedMessagesVoiceHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedMessagesVoiceHandler>(ref ehForConversationOnUnconsumedMessagesVoice, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Thread-path callback for the voice flag.
		/// </summary>
		internal void OnConversationUnconsumedMessagesVoiceInNewThread(object o)
		{
			OnConversationUnconsumedMessagesVoiceArgs e = (OnConversationUnconsumedMessagesVoiceArgs)o;
			this.ehForConversationOnUnconsumedMessagesVoice?.Invoke(e.sender, e);
		}
		/// <summary>
		/// Both true and false are delivered. The only early exit depends on subscribers, not on
		/// the flag's value.
		/// </summary>
		internal void FireOnConversationUnconsumedMessagesVoice(SktConversation sender, bool value)
		{
			if (this.ehForConversationOnUnconsumedMessagesVoice == null)
			{
				return;
			}
			OnConversationUnconsumedMessagesVoiceArgs e = new OnConversationUnconsumedMessagesVoiceArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationUnconsumedMessagesVoiceInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnUnconsumedMessagesVoice, sender, e);
			}
		}
		#endregion
		#region OnConversationActiveVmId
		/// <summary>
		/// Event whose payload is an SktVoicemail object, again an object rather than a raw id.
		/// </summary>
		public event OnConversationActiveVmIdHandler OnConversationActiveVmId
		{
			add
			{
				// Add loop on ehForConversationOnActiveVmId.
				OnConversationActiveVmIdHandler expected;
				OnConversationActiveVmIdHandler current = ehForConversationOnActiveVmId;
				do
				{
					expected = current;
					OnConversationActiveVmIdHandler updated = (OnConversationActiveVmIdHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationActiveVmIdHandler>(ref ehForConversationOnActiveVmId, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Remove loop on ehForConversationOnActiveVmId.
				OnConversationActiveVmIdHandler expected;
				OnConversationActiveVmIdHandler current = ehForConversationOnActiveVmId;
				do
				{
					expected = current;
					OnConversationActiveVmIdHandler updated = (OnConversationActiveVmIdHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationActiveVmIdHandler>(ref ehForConversationOnActiveVmId, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Thread-path callback; handlers read the SktVoicemail from e.
		/// </summary>
		internal void OnConversationActiveVmIdInNewThread(object o)
		{
			OnConversationActiveVmIdArgs e = (OnConversationActiveVmIdArgs)o;
			this.ehForConversationOnActiveVmId?.Invoke(e.sender, e);
		}
		/// <summary>
		/// The SktVoicemail reference is packed into e as given, with no check before dispatch.
		/// </summary>
		internal void FireOnConversationActiveVmId(SktConversation sender, SktVoicemail value)
		{
			if (this.ehForConversationOnActiveVmId == null)
			{
				return;
			}
			OnConversationActiveVmIdArgs e = new OnConversationActiveVmIdArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationActiveVmIdInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnActiveVmId, sender, e);
			}
		}
		#endregion
		#region OnConversationConsumptionHorizon
		/// <summary>
		/// Event for the consumption horizon, delivered as a DateTime.
		/// </summary>
		public event OnConversationConsumptionHorizonHandler OnConversationConsumptionHorizon
		{
			add
			{
				// Add loop on ehForConversationOnConsumptionHorizon.
				OnConversationConsumptionHorizonHandler expected;
				OnConversationConsumptionHorizonHandler current = ehForConversationOnConsumptionHorizon;
				do
				{
					expected = current;
					OnConversationConsumptionHorizonHandler updated = (OnConversationConsumptionHorizonHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationConsumptionHorizonHandler>(ref ehForConversationOnConsumptionHorizon, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Remove loop on ehForConversationOnConsumptionHorizon.
				OnConversationConsumptionHorizonHandler expected;
				OnConversationConsumptionHorizonHandler current = ehForConversationOnConsumptionHorizon;
				do
				{
					expected = current;
					OnConversationConsumptionHorizonHandler updated = (OnConversationConsumptionHorizonHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationConsumptionHorizonHandler>(ref ehForConversationOnConsumptionHorizon, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Thread-path callback for the consumption horizon.
		/// </summary>
		internal void OnConversationConsumptionHorizonInNewThread(object o)
		{
			OnConversationConsumptionHorizonArgs e = (OnConversationConsumptionHorizonArgs)o;
			this.ehForConversationOnConsumptionHorizon?.Invoke(e.sender, e);
		}
		/// <summary>
		/// Fires the horizon change. With gui set, the handler list read on the next line but one
		/// is the one that runs, even if a handler is removed before gui processes the call.
		/// </summary>
		internal void FireOnConversationConsumptionHorizon(SktConversation sender, DateTime value)
		{
			if (this.ehForConversationOnConsumptionHorizon == null)
			{
				return;
			}
			OnConversationConsumptionHorizonArgs e = new OnConversationConsumptionHorizonArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationConsumptionHorizonInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnConsumptionHorizon, sender, e);
			}
		}
		#endregion
		#region OnConversationLastActivityTimestamp
		/// <summary>
		/// Event for the last-activity timestamp, delivered as a DateTime.
		/// </summary>
		public event OnConversationLastActivityTimestampHandler OnConversationLastActivityTimestamp
		{
			add
			{
				// Add loop on ehForConversationOnLastActivityTimestamp.
				OnConversationLastActivityTimestampHandler expected;
				OnConversationLastActivityTimestampHandler current = ehForConversationOnLastActivityTimestamp;
				do
				{
					expected = current;
					OnConversationLastActivityTimestampHandler updated = (OnConversationLastActivityTimestampHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationLastActivityTimestampHandler>(ref ehForConversationOnLastActivityTimestamp, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Remove loop on ehForConversationOnLastActivityTimestamp.
				OnConversationLastActivityTimestampHandler expected;
				OnConversationLastActivityTimestampHandler current = ehForConversationOnLastActivityTimestamp;
				do
				{
					expected = current;
					OnConversationLastActivityTimestampHandler updated = (OnConversationLastActivityTimestampHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationLastActivityTimestampHandler>(ref ehForConversationOnLastActivityTimestamp, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Thread-path callback for the last-activity timestamp.
		/// </summary>
		internal void OnConversationLastActivityTimestampInNewThread(object o)
		{
			OnConversationLastActivityTimestampArgs e = (OnConversationLastActivityTimestampArgs)o;
			this.ehForConversationOnLastActivityTimestamp?.Invoke(e.sender, e);
		}
		/// <summary>
		/// Fires the last-activity change using the same dispatch rules as the other DateTime
		/// events.
		/// </summary>
		internal void FireOnConversationLastActivityTimestamp(SktConversation sender, DateTime value)
		{
			if (this.ehForConversationOnLastActivityTimestamp == null)
			{
				return;
			}
			OnConversationLastActivityTimestampArgs e = new OnConversationLastActivityTimestampArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationLastActivityTimestampInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnLastActivityTimestamp, sender, e);
			}
		}
		#endregion
		#region OnConversationSpawnedFromConvoId
		/// <summary>
		/// Event whose payload is another SktConversation. Handlers therefore get two
		/// conversations: e.sender, the one that changed, and the value in e.
		/// </summary>
		public event OnConversationSpawnedFromConvoIdHandler OnConversationSpawnedFromConvoId
		{
			add
			{
				// Add loop on ehForConversationOnSpawnedFromConvoId.
				OnConversationSpawnedFromConvoIdHandler expected;
				OnConversationSpawnedFromConvoIdHandler current = ehForConversationOnSpawnedFromConvoId;
				do
				{
					expected = current;
					OnConversationSpawnedFromConvoIdHandler updated = (OnConversationSpawnedFromConvoIdHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationSpawnedFromConvoIdHandler>(ref ehForConversationOnSpawnedFromConvoId, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Remove loop on ehForConversationOnSpawnedFromConvoId.
				OnConversationSpawnedFromConvoIdHandler expected;
				OnConversationSpawnedFromConvoIdHandler current = ehForConversationOnSpawnedFromConvoId;
				do
				{
					expected = current;
					OnConversationSpawnedFromConvoIdHandler updated = (OnConversationSpawnedFromConvoIdHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationSpawnedFromConvoIdHandler>(ref ehForConversationOnSpawnedFromConvoId, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Thread-path callback; the sender and the related conversation both come from e.
		/// </summary>
		internal void OnConversationSpawnedFromConvoIdInNewThread(object o)
		{
			OnConversationSpawnedFromConvoIdArgs e = (OnConversationSpawnedFromConvoIdArgs)o;
			this.ehForConversationOnSpawnedFromConvoId?.Invoke(e.sender, e);
		}
		/// <summary>
		/// sender and value share the type SktConversation, so swapping the two arguments at a call
		/// site still compiles. Their order matters to handlers.
		/// </summary>
		internal void FireOnConversationSpawnedFromConvoId(SktConversation sender, SktConversation value)
		{
			if (this.ehForConversationOnSpawnedFromConvoId == null)
			{
				return;
			}
			OnConversationSpawnedFromConvoIdArgs e = new OnConversationSpawnedFromConvoIdArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationSpawnedFromConvoIdInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnSpawnedFromConvoId, sender, e);
			}
		}
		#endregion
		#region OnConversationCreator
		/// <summary>
		/// Event for the conversation's creator, carried as a String.
		/// </summary>
		public event OnConversationCreatorHandler OnConversationCreator
		{
			add
			{
				// Add loop on ehForConversationOnCreator.
				OnConversationCreatorHandler expected;
				OnConversationCreatorHandler current = ehForConversationOnCreator;
				do
				{
					expected = current;
					OnConversationCreatorHandler updated = (OnConversationCreatorHandler)Delegate.Combine(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationCreatorHandler>(ref ehForConversationOnCreator, updated, expected);
				} while (current != expected);
			}
			remove
			{
				// Remove loop on ehForConversationOnCreator.
				OnConversationCreatorHandler expected;
				OnConversationCreatorHandler current = ehForConversationOnCreator;
				do
				{
					expected = current;
					OnConversationCreatorHandler updated = (OnConversationCreatorHandler)Delegate.Remove(expected, value);
					current = System.Threading.Interlocked.CompareExchange<OnConversationCreatorHandler>(ref ehForConversationOnCreator, updated, expected);
				} while (current != expected);
			}
		}
		/// <summary>
		/// Thread-path callback for the creator event.
		/// </summary>
		internal void OnConversationCreatorInNewThread(object o)
		{
			OnConversationCreatorArgs e = (OnConversationCreatorArgs)o;
			this.ehForConversationOnCreator?.Invoke(e.sender, e);
		}
		/// <summary>
		/// Last of the Fire methods. A new property event needs the same four pieces as this one: a
		/// handler field, the accessor pair, an InNewThread unpacker and a Fire method.
		/// </summary>
		internal void FireOnConversationCreator(SktConversation sender, String value)
		{
			if (this.ehForConversationOnCreator == null)
			{
				return;
			}
			OnConversationCreatorArgs e = new OnConversationCreatorArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationCreatorInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnCreator, sender, e);
			}
		}
		#endregion
	}
}
