using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ValriTec
{
	public partial class SktEvents : SktEventsBase
	{
		#region OnConversationGivenDisplayname
		public event OnConversationGivenDisplaynameHandler OnConversationGivenDisplayname
		{
			add
			{
				OnConversationGivenDisplaynameHandler han;
				OnConversationGivenDisplaynameHandler x = ehForConversationOnGivenDisplayname;
				do
				{
					han = x;
					OnConversationGivenDisplaynameHandler newhan = (OnConversationGivenDisplaynameHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationGivenDisplaynameHandler>(ref ehForConversationOnGivenDisplayname, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationGivenDisplaynameHandler han;
				OnConversationGivenDisplaynameHandler x = ehForConversationOnGivenDisplayname;
				do
				{
					han = x;
					OnConversationGivenDisplaynameHandler newhan = (OnConversationGivenDisplaynameHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationGivenDisplaynameHandler>(ref ehForConversationOnGivenDisplayname, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationGivenDisplaynameInNewThread(object o)
		{
			OnConversationGivenDisplaynameArgs e = (OnConversationGivenDisplaynameArgs)o;
			this.ehForConversationOnGivenDisplayname?.Invoke(e.sender, e);
		}
		internal void FireOnConversationGivenDisplayname(SktConversation sender, String value)
		{
			if (this.ehForConversationOnGivenDisplayname == null)
			{
				return;
			}
			OnConversationGivenDisplaynameArgs e = new OnConversationGivenDisplaynameArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(e, OnConversationGivenDisplaynameInNewThread);
			}
			else
			{
				gui.BeginInvoke(this.ehForConversationOnGivenDisplayname, sender, e);
			}
		}
		#endregion
		#region OnConversationDisplayname
		public event OnConversationDisplaynameHandler OnConversationDisplayname
		{
			add
			{
				OnConversationDisplaynameHandler han;
				OnConversationDisplaynameHandler x = ehForConversationOnDisplayname;
				do
				{
					han = x;
					OnConversationDisplaynameHandler newhan = (OnConversationDisplaynameHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationDisplaynameHandler>(ref ehForConversationOnDisplayname, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationDisplaynameHandler han;
				OnConversationDisplaynameHandler x = ehForConversationOnDisplayname;
				do
				{
					han = x;
					OnConversationDisplaynameHandler newhan = (OnConversationDisplaynameHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationDisplaynameHandler>(ref ehForConversationOnDisplayname, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationDisplaynameInNewThread(object o)
		{
			OnConversationDisplaynameArgs e = (OnConversationDisplaynameArgs)o;
			this.ehForConversationOnDisplayname?.Invoke(e.sender, e);
		}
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
		public event OnConversationLocalLivestatusHandler OnConversationLocalLivestatus
		{
			add
			{
				OnConversationLocalLivestatusHandler han;
				OnConversationLocalLivestatusHandler x = ehForConversationOnLocalLivestatus;
				do
				{
					han = x;
					OnConversationLocalLivestatusHandler newhan = (OnConversationLocalLivestatusHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationLocalLivestatusHandler>(ref ehForConversationOnLocalLivestatus, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationLocalLivestatusHandler han;
				OnConversationLocalLivestatusHandler x = ehForConversationOnLocalLivestatus;
				do
				{
					han = x;
					OnConversationLocalLivestatusHandler newhan = (OnConversationLocalLivestatusHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationLocalLivestatusHandler>(ref ehForConversationOnLocalLivestatus, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationLocalLivestatusInNewThread(object o)
		{
			OnConversationLocalLivestatusArgs e = (OnConversationLocalLivestatusArgs)o;
			this.ehForConversationOnLocalLivestatus?.Invoke(e.sender, e);
		}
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
				gui.BeginInvoke(this.ehForConversationOnLocalLivestatus, sender, e);
			}
		}
		#endregion
		#region OnConversationInboxTimestamp
		public event OnConversationInboxTimestampHandler OnConversationInboxTimestamp
		{
			add
			{
				OnConversationInboxTimestampHandler han;
				OnConversationInboxTimestampHandler x = ehForConversationOnInboxTimestamp;
				do
				{
					han = x;
					OnConversationInboxTimestampHandler newhan = (OnConversationInboxTimestampHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationInboxTimestampHandler>(ref ehForConversationOnInboxTimestamp, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationInboxTimestampHandler han;
				OnConversationInboxTimestampHandler x = ehForConversationOnInboxTimestamp;
				do
				{
					han = x;
					OnConversationInboxTimestampHandler newhan = (OnConversationInboxTimestampHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationInboxTimestampHandler>(ref ehForConversationOnInboxTimestamp, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationInboxTimestampInNewThread(object o)
		{
			OnConversationInboxTimestampArgs e = (OnConversationInboxTimestampArgs)o;
			this.ehForConversationOnInboxTimestamp?.Invoke(e.sender, e);
		}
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
		public event OnConversationInboxMessageIdHandler OnConversationInboxMessageId
		{
			add
			{
				OnConversationInboxMessageIdHandler han;
				OnConversationInboxMessageIdHandler x = ehForConversationOnInboxMessageId;
				do
				{
					han = x;
					OnConversationInboxMessageIdHandler newhan = (OnConversationInboxMessageIdHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationInboxMessageIdHandler>(ref ehForConversationOnInboxMessageId, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationInboxMessageIdHandler han;
				OnConversationInboxMessageIdHandler x = ehForConversationOnInboxMessageId;
				do
				{
					han = x;
					OnConversationInboxMessageIdHandler newhan = (OnConversationInboxMessageIdHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationInboxMessageIdHandler>(ref ehForConversationOnInboxMessageId, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationInboxMessageIdInNewThread(object o)
		{
			OnConversationInboxMessageIdArgs e = (OnConversationInboxMessageIdArgs)o;
			this.ehForConversationOnInboxMessageId?.Invoke(e.sender, e);
		}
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
		public event OnConversationUnconsumedSuppressedMessagesHandler OnConversationUnconsumedSuppressedMessages
		{
			add
			{
				OnConversationUnconsumedSuppressedMessagesHandler han;
				OnConversationUnconsumedSuppressedMessagesHandler x = ehForConversationOnUnconsumedSuppressedMessages;
				do
				{
					han = x;
					OnConversationUnconsumedSuppressedMessagesHandler newhan = (OnConversationUnconsumedSuppressedMessagesHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedSuppressedMessagesHandler>(ref ehForConversationOnUnconsumedSuppressedMessages, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationUnconsumedSuppressedMessagesHandler han;
				OnConversationUnconsumedSuppressedMessagesHandler x = ehForConversationOnUnconsumedSuppressedMessages;
				do
				{
					han = x;
					OnConversationUnconsumedSuppressedMessagesHandler newhan = (OnConversationUnconsumedSuppressedMessagesHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedSuppressedMessagesHandler>(ref ehForConversationOnUnconsumedSuppressedMessages, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationUnconsumedSuppressedMessagesInNewThread(object o)
		{
			OnConversationUnconsumedSuppressedMessagesArgs e = (OnConversationUnconsumedSuppressedMessagesArgs)o;
			this.ehForConversationOnUnconsumedSuppressedMessages?.Invoke(e.sender, e);
		}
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
		public event OnConversationUnconsumedNormalMessagesHandler OnConversationUnconsumedNormalMessages
		{
			add
			{
				OnConversationUnconsumedNormalMessagesHandler han;
				OnConversationUnconsumedNormalMessagesHandler x = ehForConversationOnUnconsumedNormalMessages;
				do
				{
					han = x;
					OnConversationUnconsumedNormalMessagesHandler newhan = (OnConversationUnconsumedNormalMessagesHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedNormalMessagesHandler>(ref ehForConversationOnUnconsumedNormalMessages, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationUnconsumedNormalMessagesHandler han;
				OnConversationUnconsumedNormalMessagesHandler x = ehForConversationOnUnconsumedNormalMessages;
				do
				{
					han = x;
					OnConversationUnconsumedNormalMessagesHandler newhan = (OnConversationUnconsumedNormalMessagesHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedNormalMessagesHandler>(ref ehForConversationOnUnconsumedNormalMessages, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationUnconsumedNormalMessagesInNewThread(object o)
		{
			OnConversationUnconsumedNormalMessagesArgs e = (OnConversationUnconsumedNormalMessagesArgs)o;
			this.ehForConversationOnUnconsumedNormalMessages?.Invoke(e.sender, e);
		}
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
		public event OnConversationUnconsumedElevatedMessagesHandler OnConversationUnconsumedElevatedMessages
		{
			add
			{
				OnConversationUnconsumedElevatedMessagesHandler han;
				OnConversationUnconsumedElevatedMessagesHandler x = ehForConversationOnUnconsumedElevatedMessages;
				do
				{
					han = x;
					OnConversationUnconsumedElevatedMessagesHandler newhan = (OnConversationUnconsumedElevatedMessagesHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedElevatedMessagesHandler>(ref ehForConversationOnUnconsumedElevatedMessages, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationUnconsumedElevatedMessagesHandler han;
				OnConversationUnconsumedElevatedMessagesHandler x = ehForConversationOnUnconsumedElevatedMessages;
				do
				{
					han = x;
					OnConversationUnconsumedElevatedMessagesHandler newhan = (OnConversationUnconsumedElevatedMessagesHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedElevatedMessagesHandler>(ref ehForConversationOnUnconsumedElevatedMessages, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationUnconsumedElevatedMessagesInNewThread(object o)
		{
			OnConversationUnconsumedElevatedMessagesArgs e = (OnConversationUnconsumedElevatedMessagesArgs)o;
			this.ehForConversationOnUnconsumedElevatedMessages?.Invoke(e.sender, e);
		}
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
		public event OnConversationUnconsumedMessagesVoiceHandler OnConversationUnconsumedMessagesVoice
		{
			add
			{
				OnConversationUnconsumedMessagesVoiceHandler han;
				OnConversationUnconsumedMessagesVoiceHandler x = ehForConversationOnUnconsumedMessagesVoice;
				do
				{
					han = x;
					OnConversationUnconsumedMessagesVoiceHandler newhan = (OnConversationUnconsumedMessagesVoiceHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedMessagesVoiceHandler>(ref ehForConversationOnUnconsumedMessagesVoice, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationUnconsumedMessagesVoiceHandler han;
				OnConversationUnconsumedMessagesVoiceHandler x = ehForConversationOnUnconsumedMessagesVoice;
				do
				{
					han = x;
					OnConversationUnconsumedMessagesVoiceHandler newhan = (OnConversationUnconsumedMessagesVoiceHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationUnconsumedMessagesVoiceHandler>(ref ehForConversationOnUnconsumedMessagesVoice, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationUnconsumedMessagesVoiceInNewThread(object o)
		{
			OnConversationUnconsumedMessagesVoiceArgs e = (OnConversationUnconsumedMessagesVoiceArgs)o;
			this.ehForConversationOnUnconsumedMessagesVoice?.Invoke(e.sender, e);
		}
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
		public event OnConversationActiveVmIdHandler OnConversationActiveVmId
		{
			add
			{
				OnConversationActiveVmIdHandler han;
				OnConversationActiveVmIdHandler x = ehForConversationOnActiveVmId;
				do
				{
					han = x;
					OnConversationActiveVmIdHandler newhan = (OnConversationActiveVmIdHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationActiveVmIdHandler>(ref ehForConversationOnActiveVmId, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationActiveVmIdHandler han;
				OnConversationActiveVmIdHandler x = ehForConversationOnActiveVmId;
				do
				{
					han = x;
					OnConversationActiveVmIdHandler newhan = (OnConversationActiveVmIdHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationActiveVmIdHandler>(ref ehForConversationOnActiveVmId, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationActiveVmIdInNewThread(object o)
		{
			OnConversationActiveVmIdArgs e = (OnConversationActiveVmIdArgs)o;
			this.ehForConversationOnActiveVmId?.Invoke(e.sender, e);
		}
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
		public event OnConversationConsumptionHorizonHandler OnConversationConsumptionHorizon
		{
			add
			{
				OnConversationConsumptionHorizonHandler han;
				OnConversationConsumptionHorizonHandler x = ehForConversationOnConsumptionHorizon;
				do
				{
					han = x;
					OnConversationConsumptionHorizonHandler newhan = (OnConversationConsumptionHorizonHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationConsumptionHorizonHandler>(ref ehForConversationOnConsumptionHorizon, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationConsumptionHorizonHandler han;
				OnConversationConsumptionHorizonHandler x = ehForConversationOnConsumptionHorizon;
				do
				{
					han = x;
					OnConversationConsumptionHorizonHandler newhan = (OnConversationConsumptionHorizonHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationConsumptionHorizonHandler>(ref ehForConversationOnConsumptionHorizon, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationConsumptionHorizonInNewThread(object o)
		{
			OnConversationConsumptionHorizonArgs e = (OnConversationConsumptionHorizonArgs)o;
			this.ehForConversationOnConsumptionHorizon?.Invoke(e.sender, e);
		}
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
		public event OnConversationLastActivityTimestampHandler OnConversationLastActivityTimestamp
		{
			add
			{
				OnConversationLastActivityTimestampHandler han;
				OnConversationLastActivityTimestampHandler x = ehForConversationOnLastActivityTimestamp;
				do
				{
					han = x;
					OnConversationLastActivityTimestampHandler newhan = (OnConversationLastActivityTimestampHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationLastActivityTimestampHandler>(ref ehForConversationOnLastActivityTimestamp, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationLastActivityTimestampHandler han;
				OnConversationLastActivityTimestampHandler x = ehForConversationOnLastActivityTimestamp;
				do
				{
					han = x;
					OnConversationLastActivityTimestampHandler newhan = (OnConversationLastActivityTimestampHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationLastActivityTimestampHandler>(ref ehForConversationOnLastActivityTimestamp, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationLastActivityTimestampInNewThread(object o)
		{
			OnConversationLastActivityTimestampArgs e = (OnConversationLastActivityTimestampArgs)o;
			this.ehForConversationOnLastActivityTimestamp?.Invoke(e.sender, e);
		}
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
		public event OnConversationSpawnedFromConvoIdHandler OnConversationSpawnedFromConvoId
		{
			add
			{
				OnConversationSpawnedFromConvoIdHandler han;
				OnConversationSpawnedFromConvoIdHandler x = ehForConversationOnSpawnedFromConvoId;
				do
				{
					han = x;
					OnConversationSpawnedFromConvoIdHandler newhan = (OnConversationSpawnedFromConvoIdHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationSpawnedFromConvoIdHandler>(ref ehForConversationOnSpawnedFromConvoId, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationSpawnedFromConvoIdHandler han;
				OnConversationSpawnedFromConvoIdHandler x = ehForConversationOnSpawnedFromConvoId;
				do
				{
					han = x;
					OnConversationSpawnedFromConvoIdHandler newhan = (OnConversationSpawnedFromConvoIdHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationSpawnedFromConvoIdHandler>(ref ehForConversationOnSpawnedFromConvoId, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationSpawnedFromConvoIdInNewThread(object o)
		{
			OnConversationSpawnedFromConvoIdArgs e = (OnConversationSpawnedFromConvoIdArgs)o;
			this.ehForConversationOnSpawnedFromConvoId?.Invoke(e.sender, e);
		}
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
		public event OnConversationCreatorHandler OnConversationCreator
		{
			add
			{
				OnConversationCreatorHandler han;
				OnConversationCreatorHandler x = ehForConversationOnCreator;
				do
				{
					han = x;
					OnConversationCreatorHandler newhan = (OnConversationCreatorHandler)Delegate.Combine(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationCreatorHandler>(ref ehForConversationOnCreator, newhan, han);
				} while (x != han);
			}
			remove
			{
				OnConversationCreatorHandler han;
				OnConversationCreatorHandler x = ehForConversationOnCreator;
				do
				{
					han = x;
					OnConversationCreatorHandler newhan = (OnConversationCreatorHandler)Delegate.Remove(han, value);
					x = System.Threading.Interlocked.CompareExchange<OnConversationCreatorHandler>(ref ehForConversationOnCreator, newhan, han);
				} while (x != han);
			}
		}
		internal void OnConversationCreatorInNewThread(object o)
		{
			OnConversationCreatorArgs e = (OnConversationCreatorArgs)o;
			this.ehForConversationOnCreator?.Invoke(e.sender, e);
		}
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
