using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ValriTec
{
	public partial class SktEvents : SktEventsBase
	{
#region OnMessageGuid
		public event OnMessageGuidHandler OnMessageGuid
		{
			add
			{
				OnMessageGuidHandler handler;
				OnMessageGuidHandler newHandler;
				do
				{
					handler = bs;
					newHandler = (OnMessageGuidHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref bs, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageGuidHandler handler;
				OnMessageGuidHandler newHandler;
				do
				{
					handler = bs;
					newHandler = (OnMessageGuidHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref bs, newHandler, handler) != handler);
			}
		}

		internal void OnMessageGuidInNewThread(object o)
		{
			OnMessageGuidArgs me = (OnMessageGuidArgs)o;
			bs(me.sender, me);
		}
		internal void FireOnMessageGuid( SktMessage sender, byte[] value )
		{
			if (bs==null) return;
			OnMessageGuidArgs me = new OnMessageGuidArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(bs, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageGuidInNewThread));
		}
#endregion

#region OnMessageOriginallyMeantFor
		public event OnMessageOriginallyMeantForHandler OnMessageOriginallyMeantFor
		{
			add
			{
				OnMessageOriginallyMeantForHandler handler;
				OnMessageOriginallyMeantForHandler newHandler;
				do
				{
					handler = bt;
					newHandler = (OnMessageOriginallyMeantForHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref bt, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageOriginallyMeantForHandler handler;
				OnMessageOriginallyMeantForHandler newHandler;
				do
				{
					handler = bt;
					newHandler = (OnMessageOriginallyMeantForHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref bt, newHandler, handler) != handler);
			}
		}

		internal void OnMessageOriginallyMeantForInNewThread(object o)
		{
			OnMessageOriginallyMeantForArgs me = (OnMessageOriginallyMeantForArgs)o;
			bt(me.sender, me);
		}
		internal void FireOnMessageOriginallyMeantFor( SktMessage sender, string value )
		{
			if (bt==null) return;
			OnMessageOriginallyMeantForArgs me = new OnMessageOriginallyMeantForArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(bt, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageOriginallyMeantForInNewThread));
		}
#endregion

#region OnMessageTimestamp
		public event OnMessageTimestampHandler OnMessageTimestamp
		{
			add
			{
				OnMessageTimestampHandler handler;
				OnMessageTimestampHandler newHandler;
				do
				{
					handler = bu;
					newHandler = (OnMessageTimestampHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref bu, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageTimestampHandler handler;
				OnMessageTimestampHandler newHandler;
				do
				{
					handler = bu;
					newHandler = (OnMessageTimestampHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref bu, newHandler, handler) != handler);
			}
		}

		internal void OnMessageTimestampInNewThread(object o)
		{
			OnMessageTimestampArgs me = (OnMessageTimestampArgs)o;
			bu(me.sender, me);
		}
		internal void FireOnMessageTimestamp( SktMessage sender, DateTime value )
		{
			if (bu==null) return;
			OnMessageTimestampArgs me = new OnMessageTimestampArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(bu, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageTimestampInNewThread));
		}
#endregion

#region OnMessageType
		public event OnMessageTypeHandler OnMessageType
		{
			add
			{
				OnMessageTypeHandler handler;
				OnMessageTypeHandler newHandler;
				do
				{
					handler = bv;
					newHandler = (OnMessageTypeHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref bv, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageTypeHandler handler;
				OnMessageTypeHandler newHandler;
				do
				{
					handler = bv;
					newHandler = (OnMessageTypeHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref bv, newHandler, handler) != handler);
			}
		}

		internal void OnMessageTypeInNewThread(object o)
		{
			OnMessageTypeArgs me = (OnMessageTypeArgs)o;
			bv(me.sender, me);
		}
		internal void FireOnMessageType( SktMessage sender, SktMessage.TYPE value )
		{
			if (bv==null) return;
			OnMessageTypeArgs me = new OnMessageTypeArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(bv, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageTypeInNewThread));
		}
#endregion

#region OnMessageSendingStatus
		public event OnMessageSendingStatusHandler OnMessageSendingStatus
		{
			add
			{
				OnMessageSendingStatusHandler handler;
				OnMessageSendingStatusHandler newHandler;
				do
				{
					handler = bw;
					newHandler = (OnMessageSendingStatusHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref bw, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageSendingStatusHandler handler;
				OnMessageSendingStatusHandler newHandler;
				do
				{
					handler = bw;
					newHandler = (OnMessageSendingStatusHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref bw, newHandler, handler) != handler);
			}
		}

		internal void OnMessageSendingStatusInNewThread(object o)
		{
			OnMessageSendingStatusArgs me = (OnMessageSendingStatusArgs)o;
			bw(me.sender, me);
		}
		internal void FireOnMessageSendingStatus( SktMessage sender, SktMessage.SENDING_STATUS value )
		{
			if (bw==null) return;
			OnMessageSendingStatusArgs me = new OnMessageSendingStatusArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(bw, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageSendingStatusInNewThread));
		}
#endregion

#region OnMessageConsumptionStatus
		public event OnMessageConsumptionStatusHandler OnMessageConsumptionStatus
		{
			add
			{
				OnMessageConsumptionStatusHandler handler;
				OnMessageConsumptionStatusHandler newHandler;
				do
				{
					handler = bx;
					newHandler = (OnMessageConsumptionStatusHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref bx, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageConsumptionStatusHandler handler;
				OnMessageConsumptionStatusHandler newHandler;
				do
				{
					handler = bx;
					newHandler = (OnMessageConsumptionStatusHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref bx, newHandler, handler) != handler);
			}
		}

		internal void OnMessageConsumptionStatusInNewThread(object o)
		{
			OnMessageConsumptionStatusArgs me = (OnMessageConsumptionStatusArgs)o;
			bx(me.sender, me);
		}
		internal void FireOnMessageConsumptionStatus( SktMessage sender, SktMessage.CONSUMPTION_STATUS value )
		{
			if (bx==null) return;
			OnMessageConsumptionStatusArgs me = new OnMessageConsumptionStatusArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(bx, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageConsumptionStatusInNewThread));
		}
#endregion

#region OnMessageEditedBy
		public event OnMessageEditedByHandler OnMessageEditedBy
		{
			add
			{
				OnMessageEditedByHandler handler;
				OnMessageEditedByHandler newHandler;
				do
				{
					handler = bz;
					newHandler = (OnMessageEditedByHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref bz, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageEditedByHandler handler;
				OnMessageEditedByHandler newHandler;
				do
				{
					handler = bz;
					newHandler = (OnMessageEditedByHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref bz, newHandler, handler) != handler);
			}
		}

		internal void OnMessageEditedByInNewThread(object o)
		{
			OnMessageEditedByArgs me = (OnMessageEditedByArgs)o;
			bz(me.sender, me);
		}
		internal void FireOnMessageEditedBy( SktMessage sender, string value )
		{
			if (bz==null) return;
			OnMessageEditedByArgs me = new OnMessageEditedByArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(bz, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageEditedByInNewThread));
		}
#endregion

#region OnMessageEditTimestamp
		public event OnMessageEditTimestampHandler OnMessageEditTimestamp
		{
			add
			{
				OnMessageEditTimestampHandler handler;
				OnMessageEditTimestampHandler newHandler;
				do
				{
					handler = ca;
					newHandler = (OnMessageEditTimestampHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ca, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageEditTimestampHandler handler;
				OnMessageEditTimestampHandler newHandler;
				do
				{
					handler = ca;
					newHandler = (OnMessageEditTimestampHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ca, newHandler, handler) != handler);
			}
		}

		internal void OnMessageEditTimestampInNewThread(object o)
		{
			OnMessageEditTimestampArgs me = (OnMessageEditTimestampArgs)o;
			ca(me.sender, me);
		}
		internal void FireOnMessageEditTimestamp( SktMessage sender, DateTime value )
		{
			if (ca==null) return;
			OnMessageEditTimestampArgs me = new OnMessageEditTimestampArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ca, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageEditTimestampInNewThread));
		}
#endregion

#region OnMessageParamKey
		public event OnMessageParamKeyHandler OnMessageParamKey
		{
			add
			{
				OnMessageParamKeyHandler handler;
				OnMessageParamKeyHandler newHandler;
				do
				{
					handler = cb;
					newHandler = (OnMessageParamKeyHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref cb, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageParamKeyHandler handler;
				OnMessageParamKeyHandler newHandler;
				do
				{
					handler = cb;
					newHandler = (OnMessageParamKeyHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref cb, newHandler, handler) != handler);
			}
		}

		internal void OnMessageParamKeyInNewThread(object o)
		{
			OnMessageParamKeyArgs me = (OnMessageParamKeyArgs)o;
			cb(me.sender, me);
		}
		internal void FireOnMessageParamKey( SktMessage sender, uint value )
		{
			if (cb==null) return;
			OnMessageParamKeyArgs me = new OnMessageParamKeyArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(cb, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageParamKeyInNewThread));
		}
#endregion

#region OnMessageParamValue
		public event OnMessageParamValueHandler OnMessageParamValue
		{
			add
			{
				OnMessageParamValueHandler handler;
				OnMessageParamValueHandler newHandler;
				do
				{
					handler = cc;
					newHandler = (OnMessageParamValueHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref cc, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageParamValueHandler handler;
				OnMessageParamValueHandler newHandler;
				do
				{
					handler = cc;
					newHandler = (OnMessageParamValueHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref cc, newHandler, handler) != handler);
			}
		}

		internal void OnMessageParamValueInNewThread(object o)
		{
			OnMessageParamValueArgs me = (OnMessageParamValueArgs)o;
			cc(me.sender, me);
		}
		internal void FireOnMessageParamValue( SktMessage sender, uint value )
		{
			if (cc==null) return;
			OnMessageParamValueArgs me = new OnMessageParamValueArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(cc, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageParamValueInNewThread));
		}
#endregion

#region OnMessageBodyXml
		public event OnMessageBodyXmlHandler OnMessageBodyXml
		{
			add
			{
				OnMessageBodyXmlHandler handler;
				OnMessageBodyXmlHandler newHandler;
				do
				{
					handler = cd;
					newHandler = (OnMessageBodyXmlHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref cd, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageBodyXmlHandler handler;
				OnMessageBodyXmlHandler newHandler;
				do
				{
					handler = cd;
					newHandler = (OnMessageBodyXmlHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref cd, newHandler, handler) != handler);
			}
		}

		internal void OnMessageBodyXmlInNewThread(object o)
		{
			OnMessageBodyXmlArgs me = (OnMessageBodyXmlArgs)o;
			cd(me.sender, me);
		}
		internal void FireOnMessageBodyXml( SktMessage sender, string value )
		{
			if (cd==null) return;
			OnMessageBodyXmlArgs me = new OnMessageBodyXmlArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(cd, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageBodyXmlInNewThread));
		}
#endregion

#region OnMessageIdentities
		public event OnMessageIdentitiesHandler OnMessageIdentities
		{
			add
			{
				OnMessageIdentitiesHandler handler;
				OnMessageIdentitiesHandler newHandler;
				do
				{
					handler = ce;
					newHandler = (OnMessageIdentitiesHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ce, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageIdentitiesHandler handler;
				OnMessageIdentitiesHandler newHandler;
				do
				{
					handler = ce;
					newHandler = (OnMessageIdentitiesHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ce, newHandler, handler) != handler);
			}
		}

		internal void OnMessageIdentitiesInNewThread(object o)
		{
			OnMessageIdentitiesArgs me = (OnMessageIdentitiesArgs)o;
			ce(me.sender, me);
		}
		internal void FireOnMessageIdentities( SktMessage sender, string value )
		{
			if (ce==null) return;
			OnMessageIdentitiesArgs me = new OnMessageIdentitiesArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ce, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageIdentitiesInNewThread));
		}
#endregion

#region OnMessageReason
		public event OnMessageReasonHandler OnMessageReason
		{
			add
			{
				OnMessageReasonHandler handler;
				OnMessageReasonHandler newHandler;
				do
				{
					handler = cf;
					newHandler = (OnMessageReasonHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref cf, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageReasonHandler handler;
				OnMessageReasonHandler newHandler;
				do
				{
					handler = cf;
					newHandler = (OnMessageReasonHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref cf, newHandler, handler) != handler);
			}
		}

		internal void OnMessageReasonInNewThread(object o)
		{
			OnMessageReasonArgs me = (OnMessageReasonArgs)o;
			cf(me.sender, me);
		}
		internal void FireOnMessageReason( SktMessage sender, string value )
		{
			if (cf==null) return;
			OnMessageReasonArgs me = new OnMessageReasonArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(cf, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageReasonInNewThread));
		}
#endregion

#region OnMessageLeavereason
		public event OnMessageLeavereasonHandler OnMessageLeavereason
		{
			add
			{
				OnMessageLeavereasonHandler handler;
				OnMessageLeavereasonHandler newHandler;
				do
				{
					handler = cg;
					newHandler = (OnMessageLeavereasonHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref cg, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageLeavereasonHandler handler;
				OnMessageLeavereasonHandler newHandler;
				do
				{
					handler = cg;
					newHandler = (OnMessageLeavereasonHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref cg, newHandler, handler) != handler);
			}
		}

		internal void OnMessageLeavereasonInNewThread(object o)
		{
			OnMessageLeavereasonArgs me = (OnMessageLeavereasonArgs)o;
			cg(me.sender, me);
		}
		internal void FireOnMessageLeavereason( SktMessage sender, SktCyvotra.LEAVE_REASON value )
		{
			if (cg==null) return;
			OnMessageLeavereasonArgs me = new OnMessageLeavereasonArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(cg, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageLeavereasonInNewThread));
		}
#endregion

#region OnMessageParticipantCount
		public event OnMessageParticipantCountHandler OnMessageParticipantCount
		{
			add
			{
				OnMessageParticipantCountHandler handler;
				OnMessageParticipantCountHandler newHandler;
				do
				{
					handler = ch;
					newHandler = (OnMessageParticipantCountHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ch, newHandler, handler) != handler);
			}
			remove
			{
				OnMessageParticipantCountHandler handler;
				OnMessageParticipantCountHandler newHandler;
				do
				{
					handler = ch;
					newHandler = (OnMessageParticipantCountHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ch, newHandler, handler) != handler);
			}
		}

		internal void OnMessageParticipantCountInNewThread(object o)
		{
			OnMessageParticipantCountArgs me = (OnMessageParticipantCountArgs)o;
			ch(me.sender, me);
		}
		internal void FireOnMessageParticipantCount( SktMessage sender, uint value )
		{
			if (ch==null) return;
			OnMessageParticipantCountArgs me = new OnMessageParticipantCountArgs( sender, value );
			if (gui!=null) gui.BeginInvoke(ch, new Object[] { sender, me });
			else FireCallbackInSeparateThread(me, new ParameterizedThreadStart(OnMessageParticipantCountInNewThread));
		}
#endregion

#region OnVoicemailType
		public event OnVoicemailTypeHandler OnVoicemailType
		{
			add
			{
				OnVoicemailTypeHandler handler;
				OnVoicemailTypeHandler newHandler;
				do
				{
					handler = ci;
					newHandler = (OnVoicemailTypeHandler)Delegate.Combine(handler, value);
				} while (Interlocked.CompareExchange(ref ci, newHandler, handler) != handler);
			}
			remove
			{
				OnVoicemailTypeHandler handler;
				OnVoicemailTypeHandler newHandler;
				do
				{
					handler = ci;
					newHandler = (OnVoicemailTypeHandler)Delegate.Remove(handler, value);
				} while (Interlocked.CompareExchange(ref ci, newHandler, handler) != handler);
			}
		}

		internal void OnVoicemailTypeInNewThread(object o)
		{
			OnVoicemailTypeArgs me = (OnVoicemailTypeArgs)o;
			ci(me.sender, me);
		}
#endregion

	}
}
