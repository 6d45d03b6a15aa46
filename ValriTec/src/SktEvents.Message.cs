/*
 * Exposes the message events of SktEvents, plus one voicemail event, and raises the message events
 * when a SktMessage value changes. Each event keeps its subscribers in one backing delegate field.
 * Add and remove update that field with a lock-free compare-and-swap loop, so concurrent
 * subscribers do not overwrite each other's changes. A Fire method returns early when nobody is
 * subscribed. Otherwise it builds an args object from the sender and the new value, and either
 * posts the handlers through gui.BeginInvoke when gui is set or passes the args to
 * FireCallbackInSeparateThread with the matching InNewThread method, which casts the object back
 * and invokes the handlers the field holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ValriTec
{
	public partial class SktEvents : SktEventsBase
	{
#region OnMessageGuid
		/// <summary>
		/// Custom accessors replace the compiler-generated ones so the backing field
		/// ehForMessageOnGuid can be updated without taking a lock; every event below repeats this
		/// pattern with its own field.
		/// </summary>
		public event OnMessageGuidHandler OnMessageGuid
		{
			// Delegates are immutable, so Delegate.Combine returns a new delegate instead of
			// changing the old one. The new delegate is stored only once it is certain that no
			// other thread changed the field in the meantime.
			add
			{
				OnMessageGuidHandler handler;
				OnMessageGuidHandler newHandler;
				// CompareExchange writes newHandler only if the field still equals the snapshot,
				// and it returns the value it found. Any other return value means another thread
				// got there first, so the loop rebuilds from the fresh value.
				do
				{
					// Snapshot of the current invocation list; a change by another thread between
					// this read and the exchange makes the exchange fail and forces another pass.
					handler = ehForMessageOnGuid;
					// Combining with a null snapshot yields value itself, so the first subscriber
					// becomes the whole list. With A already subscribed, adding B gives the
					// invocation list A then B.
					newHandler = (OnMessageGuidHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnGuid, newHandler, handler) != handler);
			}
			// Unsubscribing mirrors add. Removing a handler that was never added leaves the list
			// unchanged, and a handler added twice loses only its last occurrence per removal.
			remove
			{
				OnMessageGuidHandler handler;
				OnMessageGuidHandler newHandler;
				do
				{
					handler = ehForMessageOnGuid;
					// Removing the only subscriber yields null, which is exactly what the Fire
					// method's early return and the null-conditional invoke check for.
					newHandler = (OnMessageGuidHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnGuid, newHandler, handler) != handler);
			}
		}

		/// <summary>
		/// Entry point for the path without gui; the object parameter matches
		/// ParameterizedThreadStart, so the args instance is the only state the method receives.
		/// </summary>
		internal void OnMessageGuidInNewThread(object o)
		{
			OnMessageGuidArgs me = (OnMessageGuidArgs)o;
			// The field is read when this runs, not when the event was fired, so handlers removed
			// in between are skipped, and an emptied list means no call at all.
			ehForMessageOnGuid?.Invoke(me.sender, me);
		}
		/// <summary>
		/// Raises OnMessageGuid with a byte array value; sender is passed both as the handler's
		/// first argument and inside the args object.
		/// </summary>
		internal void FireOnMessageGuid( SktMessage sender, byte[] value )
		{
			// Cheap exit that avoids allocating the args object and dispatching anything when no
			// handler is registered.
			if (ehForMessageOnGuid==null) return;
			OnMessageGuidArgs me = new OnMessageGuidArgs( sender, value );
			// With gui set, the delegate and an argument array in the handler's (sender, args)
			// order go to gui.BeginInvoke. Here the list used is the one read at this point,
			// unlike the other path, which rereads the field later.
			if (gui!=null) gui.BeginInvoke(ehForMessageOnGuid, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageGuidInNewThread));
		}
#endregion

#region OnMessageOriginallyMeantFor
		/// <summary>
		/// Event carrying a string value, with ehForMessageOnOriginallyMeantFor as the field shared
		/// by the accessors, the Fire method and the InNewThread method.
		/// </summary>
		public event OnMessageOriginallyMeantForHandler OnMessageOriginallyMeantFor
		{
			add
			{
				OnMessageOriginallyMeantForHandler handler;
				OnMessageOriginallyMeantForHandler newHandler;
				// Same retry loop as above: it repeats only while another thread replaced the
				// field between the read and the exchange.
				do
				{
					handler = ehForMessageOnOriginallyMeantFor;
					newHandler = (OnMessageOriginallyMeantForHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnOriginallyMeantFor, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageOriginallyMeantForHandler handler;
				OnMessageOriginallyMeantForHandler newHandler;
				do
				{
					handler = ehForMessageOnOriginallyMeantFor;
					newHandler = (OnMessageOriginallyMeantForHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnOriginallyMeantFor, newHandler, handler) != handler);
			}
		}

		/// <summary>
		/// Expects o to be the OnMessageOriginallyMeantForArgs built in
		/// FireOnMessageOriginallyMeantFor; any other object type throws InvalidCastException on
		/// the cast.
		/// </summary>
		internal void OnMessageOriginallyMeantForInNewThread(object o)
		{
			OnMessageOriginallyMeantForArgs me = (OnMessageOriginallyMeantForArgs)o;
			ehForMessageOnOriginallyMeantFor?.Invoke(me.sender, me);
		}
		/// <summary>
		/// Called with the message and its string; when nobody is subscribed, neither an args
		/// object nor a dispatch happens.
		/// </summary>
		internal void FireOnMessageOriginallyMeantFor( SktMessage sender, string value )
		{
			if (ehForMessageOnOriginallyMeantFor==null) return;
			OnMessageOriginallyMeantForArgs me = new OnMessageOriginallyMeantForArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnOriginallyMeantFor, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageOriginallyMeantForInNewThread));
		}
#endregion

#region OnMessageTimestamp
		/// <summary>
		/// Timestamp event backed by ehForMessageOnTimestamp, with the same compare-and-swap
		/// accessors.
		/// </summary>
		public event OnMessageTimestampHandler OnMessageTimestamp
		{
			add
			{
				OnMessageTimestampHandler handler;
				OnMessageTimestampHandler newHandler;
				do
				{
					handler = ehForMessageOnTimestamp;
					newHandler = (OnMessageTimestampHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnTimestamp, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageTimestampHandler handler;
				OnMessageTimestampHandler newHandler;
				do
				{
					handler = ehForMessageOnTimestamp;
					newHandler = (OnMessageTimestampHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnTimestamp, newHandler, handler) != handler);
			}
		}

		internal void OnMessageTimestampInNewThread(object o)
		{
			OnMessageTimestampArgs me = (OnMessageTimestampArgs)o;
			// This path runs wherever FireCallbackInSeparateThread runs it, so handlers cannot
			// rely on executing on gui's thread here.
			ehForMessageOnTimestamp?.Invoke(me.sender, me);
		}
		/// <summary>
		/// DateTime is a value type, so the timestamp arrives as a copy and later changes to the
		/// caller's variable do not reach this call.
		/// </summary>
		internal void FireOnMessageTimestamp( SktMessage sender, DateTime value )
		{
			if (ehForMessageOnTimestamp==null) return;
			OnMessageTimestampArgs me = new OnMessageTimestampArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnTimestamp, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageTimestampInNewThread));
		}
#endregion

#region OnMessageType
		/// <summary>
		/// Event carrying a SktMessage.TYPE enum value; subscribers live in ehForMessageOnType.
		/// </summary>
		public event OnMessageTypeHandler OnMessageType
		{
			add
			{
				OnMessageTypeHandler handler;
				OnMessageTypeHandler newHandler;
				do
				{
					handler = ehForMessageOnType;
					newHandler = (OnMessageTypeHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnType, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageTypeHandler handler;
				OnMessageTypeHandler newHandler;
				do
				{
					handler = ehForMessageOnType;
					newHandler = (OnMessageTypeHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnType, newHandler, handler) != handler);
			}
		}

		internal void OnMessageTypeInNewThread(object o)
		{
			OnMessageTypeArgs me = (OnMessageTypeArgs)o;
			ehForMessageOnType?.Invoke(me.sender, me);
		}
		internal void FireOnMessageType( SktMessage sender, SktMessage.TYPE value )
		{
			if (ehForMessageOnType==null) return;
			OnMessageTypeArgs me = new OnMessageTypeArgs( sender, value );
			// The route depends only on whether gui is non-null at firing time. Setting or
			// clearing gui switches every later Fire call between the two dispatch paths.
			if (gui!=null) gui.BeginInvoke(ehForMessageOnType, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageTypeInNewThread));
		}
#endregion

#region OnMessageSendingStatus
		/// <summary>
		/// Sending-status event; its accessors swap ehForMessageOnSendingStatus by compare-and-swap
		/// like the others.
		/// </summary>
		public event OnMessageSendingStatusHandler OnMessageSendingStatus
		{
			add
			{
				OnMessageSendingStatusHandler handler;
				OnMessageSendingStatusHandler newHandler;
				do
				{
					handler = ehForMessageOnSendingStatus;
					newHandler = (OnMessageSendingStatusHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnSendingStatus, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageSendingStatusHandler handler;
				OnMessageSendingStatusHandler newHandler;
				do
				{
					handler = ehForMessageOnSendingStatus;
					newHandler = (OnMessageSendingStatusHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnSendingStatus, newHandler, handler) != handler);
			}
		}

		internal void OnMessageSendingStatusInNewThread(object o)
		{
			OnMessageSendingStatusArgs me = (OnMessageSendingStatusArgs)o;
			ehForMessageOnSendingStatus?.Invoke(me.sender, me);
		}
		/// <summary>
		/// Each call produces its own args object and its own dispatch; rapid successive status
		/// values are not merged into one notification.
		/// </summary>
		internal void FireOnMessageSendingStatus( SktMessage sender, SktMessage.SENDING_STATUS value )
		{
			if (ehForMessageOnSendingStatus==null) return;
			OnMessageSendingStatusArgs me = new OnMessageSendingStatusArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnSendingStatus, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageSendingStatusInNewThread));
		}
#endregion

#region OnMessageConsumptionStatus
		/// <summary>
		/// ehForMessageOnConsumptionStatus is the only state this region shares between subscribing
		/// code and the firing code.
		/// </summary>
		public event OnMessageConsumptionStatusHandler OnMessageConsumptionStatus
		{
			add
			{
				OnMessageConsumptionStatusHandler handler;
				OnMessageConsumptionStatusHandler newHandler;
				do
				{
					handler = ehForMessageOnConsumptionStatus;
					newHandler = (OnMessageConsumptionStatusHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnConsumptionStatus, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageConsumptionStatusHandler handler;
				OnMessageConsumptionStatusHandler newHandler;
				do
				{
					handler = ehForMessageOnConsumptionStatus;
					newHandler = (OnMessageConsumptionStatusHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnConsumptionStatus, newHandler, handler) != handler);
			}
		}

		/// <summary>
		/// The cast assumes o is the OnMessageConsumptionStatusArgs created by
		/// FireOnMessageConsumptionStatus.
		/// </summary>
		internal void OnMessageConsumptionStatusInNewThread(object o)
		{
			OnMessageConsumptionStatusArgs me = (OnMessageConsumptionStatusArgs)o;
			ehForMessageOnConsumptionStatus?.Invoke(me.sender, me);
		}
		internal void FireOnMessageConsumptionStatus( SktMessage sender, SktMessage.CONSUMPTION_STATUS value )
		{
			if (ehForMessageOnConsumptionStatus==null) return;
			OnMessageConsumptionStatusArgs me = new OnMessageConsumptionStatusArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnConsumptionStatus, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageConsumptionStatusInNewThread));
		}
#endregion

#region OnMessageEditedBy
		/// <summary>
		/// Event carrying a string value; subscribers are kept in ehForMessageOnEditedBy.
		/// </summary>
		public event OnMessageEditedByHandler OnMessageEditedBy
		{
			add
			{
				OnMessageEditedByHandler handler;
				OnMessageEditedByHandler newHandler;
				do
				{
					handler = ehForMessageOnEditedBy;
					newHandler = (OnMessageEditedByHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnEditedBy, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageEditedByHandler handler;
				OnMessageEditedByHandler newHandler;
				do
				{
					handler = ehForMessageOnEditedBy;
					newHandler = (OnMessageEditedByHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnEditedBy, newHandler, handler) != handler);
			}
		}

		internal void OnMessageEditedByInNewThread(object o)
		{
			OnMessageEditedByArgs me = (OnMessageEditedByArgs)o;
			ehForMessageOnEditedBy?.Invoke(me.sender, me);
		}
		/// <summary>
		/// Follows the same three steps as the other Fire methods: null check, args construction,
		/// then the gui or separate-thread dispatch.
		/// </summary>
		internal void FireOnMessageEditedBy( SktMessage sender, string value )
		{
			if (ehForMessageOnEditedBy==null) return;
			OnMessageEditedByArgs me = new OnMessageEditedByArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnEditedBy, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageEditedByInNewThread));
		}
#endregion

#region OnMessageEditTimestamp
		/// <summary>
		/// Kept apart from OnMessageTimestamp in its own field even though both carry a DateTime,
		/// so subscribers of one never receive the other's values.
		/// </summary>
		public event OnMessageEditTimestampHandler OnMessageEditTimestamp
		{
			add
			{
				OnMessageEditTimestampHandler handler;
				OnMessageEditTimestampHandler newHandler;
				do
				{
					handler = ehForMessageOnEditTimestamp;
					newHandler = (OnMessageEditTimestampHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnEditTimestamp, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageEditTimestampHandler handler;
				OnMessageEditTimestampHandler newHandler;
				do
				{
					handler = ehForMessageOnEditTimestamp;
					newHandler = (OnMessageEditTimestampHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnEditTimestamp, newHandler, handler) != handler);
			}
		}

		/// <summary>
		/// Rereads ehForMessageOnEditTimestamp at invocation time, matching the other InNewThread
		/// methods.
		/// </summary>
		internal void OnMessageEditTimestampInNewThread(object o)
		{
			OnMessageEditTimestampArgs me = (OnMessageEditTimestampArgs)o;
			ehForMessageOnEditTimestamp?.Invoke(me.sender, me);
		}
		internal void FireOnMessageEditTimestamp( SktMessage sender, DateTime value )
		{
			if (ehForMessageOnEditTimestamp==null) return;
			OnMessageEditTimestampArgs me = new OnMessageEditTimestampArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnEditTimestamp, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageEditTimestampInNewThread));
		}
#endregion

#region OnMessageParamKey
		/// <summary>
		/// Event carrying a uint key; subscribers are kept in ehForMessageOnParamKey.
		/// </summary>
		public event OnMessageParamKeyHandler OnMessageParamKey
		{
			add
			{
				OnMessageParamKeyHandler handler;
				OnMessageParamKeyHandler newHandler;
				do
				{
					handler = ehForMessageOnParamKey;
					newHandler = (OnMessageParamKeyHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnParamKey, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageParamKeyHandler handler;
				OnMessageParamKeyHandler newHandler;
				do
				{
					handler = ehForMessageOnParamKey;
					newHandler = (OnMessageParamKeyHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnParamKey, newHandler, handler) != handler);
			}
		}

		internal void OnMessageParamKeyInNewThread(object o)
		{
			OnMessageParamKeyArgs me = (OnMessageParamKeyArgs)o;
			ehForMessageOnParamKey?.Invoke(me.sender, me);
		}
		/// <summary>
		/// The uint value covers 0 to 4294967295 and is handed on unchanged to the args object.
		/// </summary>
		internal void FireOnMessageParamKey( SktMessage sender, uint value )
		{
			if (ehForMessageOnParamKey==null) return;
			OnMessageParamKeyArgs me = new OnMessageParamKeyArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnParamKey, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageParamKeyInNewThread));
		}
#endregion

#region OnMessageParamValue
		/// <summary>
		/// Uses its own field, ehForMessageOnParamValue, so key and value subscribers are
		/// independent lists even though both carry a uint.
		/// </summary>
		public event OnMessageParamValueHandler OnMessageParamValue
		{
			add
			{
				OnMessageParamValueHandler handler;
				OnMessageParamValueHandler newHandler;
				do
				{
					handler = ehForMessageOnParamValue;
					newHandler = (OnMessageParamValueHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnParamValue, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageParamValueHandler handler;
				OnMessageParamValueHandler newHandler;
				do
				{
					handler = ehForMessageOnParamValue;
					newHandler = (OnMessageParamValueHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnParamValue, newHandler, handler) != handler);
			}
		}

		internal void OnMessageParamValueInNewThread(object o)
		{
			OnMessageParamValueArgs me = (OnMessageParamValueArgs)o;
			ehForMessageOnParamValue?.Invoke(me.sender, me);
		}
		/// <summary>
		/// Key and value arrive through separate Fire calls and separate dispatches, so handlers
		/// cannot assume the order in which the two notifications arrive.
		/// </summary>
		internal void FireOnMessageParamValue( SktMessage sender, uint value )
		{
			if (ehForMessageOnParamValue==null) return;
			OnMessageParamValueArgs me = new OnMessageParamValueArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnParamValue, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageParamValueInNewThread));
		}
#endregion

#region OnMessageBodyXml
		/// <summary>
		/// Event carrying the body as a string; subscribers live in ehForMessageOnBodyXml.
		/// </summary>
		public event OnMessageBodyXmlHandler OnMessageBodyXml
		{
			add
			{
				OnMessageBodyXmlHandler handler;
				OnMessageBodyXmlHandler newHandler;
				do
				{
					handler = ehForMessageOnBodyXml;
					newHandler = (OnMessageBodyXmlHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnBodyXml, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageBodyXmlHandler handler;
				OnMessageBodyXmlHandler newHandler;
				do
				{
					handler = ehForMessageOnBodyXml;
					newHandler = (OnMessageBodyXmlHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnBodyXml, newHandler, handler) != handler);
			}
		}

		internal void OnMessageBodyXmlInNewThread(object o)
		{
			OnMessageBodyXmlArgs me = (OnMessageBodyXmlArgs)o;
			ehForMessageOnBodyXml?.Invoke(me.sender, me);
		}
		/// <summary>
		/// The string is passed on as received; nothing here parses or checks it as XML.
		/// </summary>
		internal void FireOnMessageBodyXml( SktMessage sender, string value )
		{
			if (ehForMessageOnBodyXml==null) return;
			OnMessageBodyXmlArgs me = new OnMessageBodyXmlArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnBodyXml, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageBodyXmlInNewThread));
		}
#endregion

#region OnMessageIdentities
		/// <summary>
		/// Event carrying a string value; subscribers are kept in ehForMessageOnIdentities.
		/// </summary>
		public event OnMessageIdentitiesHandler OnMessageIdentities
		{
			add
			{
				OnMessageIdentitiesHandler handler;
				OnMessageIdentitiesHandler newHandler;
				do
				{
					handler = ehForMessageOnIdentities;
					newHandler = (OnMessageIdentitiesHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnIdentities, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageIdentitiesHandler handler;
				OnMessageIdentitiesHandler newHandler;
				do
				{
					handler = ehForMessageOnIdentities;
					newHandler = (OnMessageIdentitiesHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnIdentities, newHandler, handler) != handler);
			}
		}

		internal void OnMessageIdentitiesInNewThread(object o)
		{
			OnMessageIdentitiesArgs me = (OnMessageIdentitiesArgs)o;
			ehForMessageOnIdentities?.Invoke(me.sender, me);
		}
		/// <summary>
		/// No handlers means an immediate return before any allocation.
		/// </summary>
		internal void FireOnMessageIdentities( SktMessage sender, string value )
		{
			if (ehForMessageOnIdentities==null) return;
			OnMessageIdentitiesArgs me = new OnMessageIdentitiesArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnIdentities, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageIdentitiesInNewThread));
		}
#endregion

#region OnMessageReason
		/// <summary>
		/// Event carrying a string value; backed by ehForMessageOnReason.
		/// </summary>
		public event OnMessageReasonHandler OnMessageReason
		{
			add
			{
				OnMessageReasonHandler handler;
				OnMessageReasonHandler newHandler;
				do
				{
					handler = ehForMessageOnReason;
					newHandler = (OnMessageReasonHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnReason, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageReasonHandler handler;
				OnMessageReasonHandler newHandler;
				do
				{
					handler = ehForMessageOnReason;
					newHandler = (OnMessageReasonHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnReason, newHandler, handler) != handler);
			}
		}

		internal void OnMessageReasonInNewThread(object o)
		{
			OnMessageReasonArgs me = (OnMessageReasonArgs)o;
			ehForMessageOnReason?.Invoke(me.sender, me);
		}
		/// <summary>
		/// Dispatch follows the gui check exactly as in the other regions.
		/// </summary>
		internal void FireOnMessageReason( SktMessage sender, string value )
		{
			if (ehForMessageOnReason==null) return;
			OnMessageReasonArgs me = new OnMessageReasonArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnReason, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageReasonInNewThread));
		}
#endregion

#region OnMessageLeavereason
		/// <summary>
		/// Event whose value type is SktCyvotra.LEAVE_REASON even though the sender is a
		/// SktMessage.
		/// </summary>
		public event OnMessageLeavereasonHandler OnMessageLeavereason
		{
			add
			{
				OnMessageLeavereasonHandler handler;
				OnMessageLeavereasonHandler newHandler;
				do
				{
					handler = ehForMessageOnLeavereason;
					newHandler = (OnMessageLeavereasonHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnLeavereason, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageLeavereasonHandler handler;
				OnMessageLeavereasonHandler newHandler;
				do
				{
					handler = ehForMessageOnLeavereason;
					newHandler = (OnMessageLeavereasonHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnLeavereason, newHandler, handler) != handler);
			}
		}

		internal void OnMessageLeavereasonInNewThread(object o)
		{
			OnMessageLeavereasonArgs me = (OnMessageLeavereasonArgs)o;
			ehForMessageOnLeavereason?.Invoke(me.sender, me);
		}
		/// <summary>
		/// The enum value comes from SktCyvotra while sender stays the SktMessage; both go into the
		/// args object.
		/// </summary>
		internal void FireOnMessageLeavereason( SktMessage sender, SktCyvotra.LEAVE_REASON value )
		{
			if (ehForMessageOnLeavereason==null) return;
			OnMessageLeavereasonArgs me = new OnMessageLeavereasonArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnLeavereason, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageLeavereasonInNewThread));
		}
#endregion

#region OnMessageParticipantCount
		/// <summary>
		/// Event carrying a uint count; subscribers live in ehForMessageOnParticipantCount.
		/// </summary>
		public event OnMessageParticipantCountHandler OnMessageParticipantCount
		{
			add
			{
				OnMessageParticipantCountHandler handler;
				OnMessageParticipantCountHandler newHandler;
				do
				{
					handler = ehForMessageOnParticipantCount;
					newHandler = (OnMessageParticipantCountHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnParticipantCount, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageParticipantCountHandler handler;
				OnMessageParticipantCountHandler newHandler;
				do
				{
					handler = ehForMessageOnParticipantCount;
					newHandler = (OnMessageParticipantCountHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForMessageOnParticipantCount, newHandler, handler) != handler);
			}
		}

		internal void OnMessageParticipantCountInNewThread(object o)
		{
			OnMessageParticipantCountArgs me = (OnMessageParticipantCountArgs)o;
			ehForMessageOnParticipantCount?.Invoke(me.sender, me);
		}
		/// <summary>
		/// A count of 0 is dispatched like any other value; only an empty subscriber list stops the
		/// call.
		/// </summary>
		internal void FireOnMessageParticipantCount( SktMessage sender, uint value )
		{
			if (ehForMessageOnParticipantCount==null) return;
			OnMessageParticipantCountArgs me = new OnMessageParticipantCountArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ehForMessageOnParticipantCount, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageParticipantCountInNewThread));
		}
#endregion

#region OnVoicemailType
		/// <summary>
		/// Voicemail event with its own field, ehForVoicemailOnType, and the same compare-and-swap
		/// accessors.
		/// </summary>
		public event OnVoicemailTypeHandler OnVoicemailType
		{
			add
			{
				OnVoicemailTypeHandler handler;
				OnVoicemailTypeHandler newHandler;
				do
				{
					handler = ehForVoicemailOnType;
					newHandler = (OnVoicemailTypeHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ehForVoicemailOnType, newHandler, handler) != handler);
			}
			remove
			{
				OnVoicemailTypeHandler handler;
				OnVoicemailTypeHandler newHandler;
				do
				{
					handler = ehForVoicemailOnType;
					newHandler = (OnVoicemailTypeHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ehForVoicemailOnType, newHandler, handler) != handler);
			}
		}

		/// <summary>
		/// Expects o to be an OnVoicemailTypeArgs and reads ehForVoicemailOnType when it runs, so
		/// handlers removed before then are skipped.
		/// </summary>
		internal void OnVoicemailTypeInNewThread(object o)
		{
			OnVoicemailTypeArgs me = (OnVoicemailTypeArgs)o;
			ehForVoicemailOnType?.Invoke(me.sender, me);
		}
#endregion

	}
}
