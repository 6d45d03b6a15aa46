using System;
using System.Windows.Forms;
using System.Threading;

namespace ValriTec
{
	/// <summary>
	/// This class is used to register callback methods, which is called whenever various 
	/// events (like an inbound call) occur.  First, create an instance of this class, and 
	/// register your methods with the same function names below.  Then, pass your instance
	/// to cyvotra.Init() to start making use of events.
	/// 
	///	Note that ALL events will be delivered in a SEPARATE THREAD.  This means that you should
	///	use the GUI object passed to Init() in order to make any updates to the windows/controls
	/// in your GUI, or use your own locks to make sure you are not accessing the same memory 
	/// from two places at once.
	/// </summary>
	public partial class SktEvents : SktEventsBase
	{
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailType(SktVoicemail sender, SktVoicemail.TYPE value)
		{
			if (ehForVoicemailOnType == null)
				return ;
			OnVoicemailTypeArgs e = new OnVoicemailTypeArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailTypeInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnType, new object[] { sender, e });
			}
		}
		
		public event OnVoicemailPartnerHandleHandler OnVoicemailPartnerHandle
		{
			add
			{
				OnVoicemailPartnerHandleHandler current = ehForVoicemailOnPartnerHandle;
				OnVoicemailPartnerHandleHandler expected;
				do
				{
					expected = current;
					OnVoicemailPartnerHandleHandler updated = (OnVoicemailPartnerHandleHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnPartnerHandle, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnVoicemailPartnerHandleHandler current = ehForVoicemailOnPartnerHandle;
				OnVoicemailPartnerHandleHandler expected;
				do
				{
					expected = current;
					OnVoicemailPartnerHandleHandler updated = (OnVoicemailPartnerHandleHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnPartnerHandle, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnVoicemailPartnerHandle()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnVoicemailPartnerHandleInNewThread(object o)
		{
			OnVoicemailPartnerHandleArgs e = (OnVoicemailPartnerHandleArgs)o;
			
			ehForVoicemailOnPartnerHandle?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailPartnerHandle(SktVoicemail sender, string value)
		{
			if (ehForVoicemailOnPartnerHandle == null)
				return ;
			OnVoicemailPartnerHandleArgs e = new OnVoicemailPartnerHandleArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailPartnerHandleInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnPartnerHandle, new object[] { sender, e });
			}
		}
		
		public event OnVoicemailPartnerDispnameHandler OnVoicemailPartnerDispname
		{
			add
			{
				OnVoicemailPartnerDispnameHandler current = ehForVoicemailOnPartnerDispname;
				OnVoicemailPartnerDispnameHandler expected;
				do
				{
					expected = current;
					OnVoicemailPartnerDispnameHandler updated = (OnVoicemailPartnerDispnameHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnPartnerDispname, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnVoicemailPartnerDispnameHandler current = ehForVoicemailOnPartnerDispname;
				OnVoicemailPartnerDispnameHandler expected;
				do
				{
					expected = current;
					OnVoicemailPartnerDispnameHandler updated = (OnVoicemailPartnerDispnameHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnPartnerDispname, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnVoicemailPartnerDispname()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnVoicemailPartnerDispnameInNewThread(object o)
		{
			OnVoicemailPartnerDispnameArgs e = (OnVoicemailPartnerDispnameArgs)o;
			
			ehForVoicemailOnPartnerDispname?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailPartnerDispname(SktVoicemail sender, string value)
		{
			if (ehForVoicemailOnPartnerDispname == null)
				return ;
			OnVoicemailPartnerDispnameArgs e = new OnVoicemailPartnerDispnameArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailPartnerDispnameInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnPartnerDispname, new object[] { sender, e });
			}
		}
		
		public event OnVoicemailStatusHandler OnVoicemailStatus
		{
			add
			{
				OnVoicemailStatusHandler current = ehForVoicemailOnStatus;
				OnVoicemailStatusHandler expected;
				do
				{
					expected = current;
					OnVoicemailStatusHandler updated = (OnVoicemailStatusHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnStatus, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnVoicemailStatusHandler current = ehForVoicemailOnStatus;
				OnVoicemailStatusHandler expected;
				do
				{
					expected = current;
					OnVoicemailStatusHandler updated = (OnVoicemailStatusHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnStatus, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnVoicemailStatus()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnVoicemailStatusInNewThread(object o)
		{
			OnVoicemailStatusArgs e = (OnVoicemailStatusArgs)o;
			
			ehForVoicemailOnStatus?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailStatus(SktVoicemail sender, SktVoicemail.STATUS value)
		{
			if (ehForVoicemailOnStatus == null)
				return ;
			OnVoicemailStatusArgs e = new OnVoicemailStatusArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailStatusInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnStatus, new object[] { sender, e });
			}
		}
		
		public event OnVoicemailFailurereasonHandler OnVoicemailFailurereason
		{
			add
			{
				OnVoicemailFailurereasonHandler current = ehForVoicemailOnFailurereason;
				OnVoicemailFailurereasonHandler expected;
				do
				{
					expected = current;
					OnVoicemailFailurereasonHandler updated = (OnVoicemailFailurereasonHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnFailurereason, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnVoicemailFailurereasonHandler current = ehForVoicemailOnFailurereason;
				OnVoicemailFailurereasonHandler expected;
				do
				{
					expected = current;
					OnVoicemailFailurereasonHandler updated = (OnVoicemailFailurereasonHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnFailurereason, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnVoicemailFailurereason()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnVoicemailFailurereasonInNewThread(object o)
		{
			OnVoicemailFailurereasonArgs e = (OnVoicemailFailurereasonArgs)o;
			
			ehForVoicemailOnFailurereason?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailFailurereason(SktVoicemail sender, SktVoicemail.FAILUREREASON value)
		{
			if (ehForVoicemailOnFailurereason == null)
				return ;
			OnVoicemailFailurereasonArgs e = new OnVoicemailFailurereasonArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailFailurereasonInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnFailurereason, new object[] { sender, e });
			}
		}
		
		public event OnVoicemailSubjectHandler OnVoicemailSubject
		{
			add
			{
				OnVoicemailSubjectHandler current = ehForVoicemailOnSubject;
				OnVoicemailSubjectHandler expected;
				do
				{
					expected = current;
					OnVoicemailSubjectHandler updated = (OnVoicemailSubjectHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnSubject, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnVoicemailSubjectHandler current = ehForVoicemailOnSubject;
				OnVoicemailSubjectHandler expected;
				do
				{
					expected = current;
					OnVoicemailSubjectHandler updated = (OnVoicemailSubjectHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnSubject, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnVoicemailSubject()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnVoicemailSubjectInNewThread(object o)
		{
			OnVoicemailSubjectArgs e = (OnVoicemailSubjectArgs)o;
			
			ehForVoicemailOnSubject?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailSubject(SktVoicemail sender, string value)
		{
			if (ehForVoicemailOnSubject == null)
				return ;
			OnVoicemailSubjectArgs e = new OnVoicemailSubjectArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailSubjectInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnSubject, new object[] { sender, e });
			}
		}
		
		public event OnVoicemailTimestampHandler OnVoicemailTimestamp
		{
			add
			{
				OnVoicemailTimestampHandler current = ehForVoicemailOnTimestamp;
				OnVoicemailTimestampHandler expected;
				do
				{
					expected = current;
					OnVoicemailTimestampHandler updated = (OnVoicemailTimestampHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnTimestamp, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnVoicemailTimestampHandler current = ehForVoicemailOnTimestamp;
				OnVoicemailTimestampHandler expected;
				do
				{
					expected = current;
					OnVoicemailTimestampHandler updated = (OnVoicemailTimestampHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnTimestamp, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnVoicemailTimestamp()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnVoicemailTimestampInNewThread(object o)
		{
			OnVoicemailTimestampArgs e = (OnVoicemailTimestampArgs)o;
			
			ehForVoicemailOnTimestamp?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailTimestamp(SktVoicemail sender, DateTime value)
		{
			if (ehForVoicemailOnTimestamp == null)
				return ;
			OnVoicemailTimestampArgs e = new OnVoicemailTimestampArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailTimestampInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnTimestamp, new object[] { sender, e });
			}
		}
		
		public event OnVoicemailDurationHandler OnVoicemailDuration
		{
			add
			{
				OnVoicemailDurationHandler current = ehForVoicemailOnDuration;
				OnVoicemailDurationHandler expected;
				do
				{
					expected = current;
					OnVoicemailDurationHandler updated = (OnVoicemailDurationHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnDuration, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnVoicemailDurationHandler current = ehForVoicemailOnDuration;
				OnVoicemailDurationHandler expected;
				do
				{
					expected = current;
					OnVoicemailDurationHandler updated = (OnVoicemailDurationHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnDuration, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnVoicemailDuration()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnVoicemailDurationInNewThread(object o)
		{
			OnVoicemailDurationArgs e = (OnVoicemailDurationArgs)o;
			
			ehForVoicemailOnDuration?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailDuration(SktVoicemail sender, UInt32 value)
		{
			if (ehForVoicemailOnDuration == null)
				return ;
			OnVoicemailDurationArgs e = new OnVoicemailDurationArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailDurationInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnDuration, new object[] { sender, e });
			}
		}
		
		public event OnVoicemailAllowedDurationHandler OnVoicemailAllowedDuration
		{
			add
			{
				OnVoicemailAllowedDurationHandler current = ehForVoicemailOnAllowedDuration;
				OnVoicemailAllowedDurationHandler expected;
				do
				{
					expected = current;
					OnVoicemailAllowedDurationHandler updated = (OnVoicemailAllowedDurationHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnAllowedDuration, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnVoicemailAllowedDurationHandler current = ehForVoicemailOnAllowedDuration;
				OnVoicemailAllowedDurationHandler expected;
				do
				{
					expected = current;
					OnVoicemailAllowedDurationHandler updated = (OnVoicemailAllowedDurationHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnAllowedDuration, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnVoicemailAllowedDuration()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnVoicemailAllowedDurationInNewThread(object o)
		{
			OnVoicemailAllowedDurationArgs e = (OnVoicemailAllowedDurationArgs)o;
			
			ehForVoicemailOnAllowedDuration?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailAllowedDuration(SktVoicemail sender, UInt32 value)
		{
			if (ehForVoicemailOnAllowedDuration == null)
				return ;
			OnVoicemailAllowedDurationArgs e = new OnVoicemailAllowedDurationArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailAllowedDurationInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnAllowedDuration, new object[] { sender, e });
			}
		}
		
		public event OnVoicemailPlaybackProgressHandler OnVoicemailPlaybackProgress
		{
			add
			{
				OnVoicemailPlaybackProgressHandler current = ehForVoicemailOnPlaybackProgress;
				OnVoicemailPlaybackProgressHandler expected;
				do
				{
					expected = current;
					OnVoicemailPlaybackProgressHandler updated = (OnVoicemailPlaybackProgressHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnPlaybackProgress, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnVoicemailPlaybackProgressHandler current = ehForVoicemailOnPlaybackProgress;
				OnVoicemailPlaybackProgressHandler expected;
				do
				{
					expected = current;
					OnVoicemailPlaybackProgressHandler updated = (OnVoicemailPlaybackProgressHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnPlaybackProgress, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnVoicemailPlaybackProgress()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnVoicemailPlaybackProgressInNewThread(object o)
		{
			OnVoicemailPlaybackProgressArgs e = (OnVoicemailPlaybackProgressArgs)o;
			
			ehForVoicemailOnPlaybackProgress?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailPlaybackProgress(SktVoicemail sender, UInt32 value)
		{
			if (ehForVoicemailOnPlaybackProgress == null)
				return ;
			OnVoicemailPlaybackProgressArgs e = new OnVoicemailPlaybackProgressArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailPlaybackProgressInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnPlaybackProgress, new object[] { sender, e });
			}
		}
		
		public event OnVoicemailConvoIdHandler OnVoicemailConvoId
		{
			add
			{
				OnVoicemailConvoIdHandler current = ehForVoicemailOnConvoId;
				OnVoicemailConvoIdHandler expected;
				do
				{
					expected = current;
					OnVoicemailConvoIdHandler updated = (OnVoicemailConvoIdHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnConvoId, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnVoicemailConvoIdHandler current = ehForVoicemailOnConvoId;
				OnVoicemailConvoIdHandler expected;
				do
				{
					expected = current;
					OnVoicemailConvoIdHandler updated = (OnVoicemailConvoIdHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnConvoId, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnVoicemailConvoId()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnVoicemailConvoIdInNewThread(object o)
		{
			OnVoicemailConvoIdArgs e = (OnVoicemailConvoIdArgs)o;
			
			ehForVoicemailOnConvoId?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailConvoId(SktVoicemail sender, SktConversation value)
		{
			if (ehForVoicemailOnConvoId == null)
				return ;
			OnVoicemailConvoIdArgs e = new OnVoicemailConvoIdArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailConvoIdInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnConvoId, new object[] { sender, e });
			}
		}
		
		public event OnVoicemailChatmsgGuidHandler OnVoicemailChatmsgGuid
		{
			add
			{
				OnVoicemailChatmsgGuidHandler current = ehForVoicemailOnChatmsgGuid;
				OnVoicemailChatmsgGuidHandler expected;
				do
				{
					expected = current;
					OnVoicemailChatmsgGuidHandler updated = (OnVoicemailChatmsgGuidHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnChatmsgGuid, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnVoicemailChatmsgGuidHandler current = ehForVoicemailOnChatmsgGuid;
				OnVoicemailChatmsgGuidHandler expected;
				do
				{
					expected = current;
					OnVoicemailChatmsgGuidHandler updated = (OnVoicemailChatmsgGuidHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForVoicemailOnChatmsgGuid, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnVoicemailChatmsgGuid()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnVoicemailChatmsgGuidInNewThread(object o)
		{
			OnVoicemailChatmsgGuidArgs e = (OnVoicemailChatmsgGuidArgs)o;
			
			ehForVoicemailOnChatmsgGuid?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnVoicemailChatmsgGuid(SktVoicemail sender, Byte[] value)
		{
			if (ehForVoicemailOnChatmsgGuid == null)
				return ;
			OnVoicemailChatmsgGuidArgs e = new OnVoicemailChatmsgGuidArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnVoicemailChatmsgGuidInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForVoicemailOnChatmsgGuid, new object[] { sender, e });
			}
		}
		
		public event OnTransferTypeHandler OnTransferType
		{
			add
			{
				OnTransferTypeHandler current = ehForTransferOnType;
				OnTransferTypeHandler expected;
				do
				{
					expected = current;
					OnTransferTypeHandler updated = (OnTransferTypeHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForTransferOnType, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnTransferTypeHandler current = ehForTransferOnType;
				OnTransferTypeHandler expected;
				do
				{
					expected = current;
					OnTransferTypeHandler updated = (OnTransferTypeHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForTransferOnType, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnTransferType()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnTransferTypeInNewThread(object o)
		{
			OnTransferTypeArgs e = (OnTransferTypeArgs)o;
			
			ehForTransferOnType?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnTransferType(SktTransfer sender, SktTransfer.TYPE value)
		{
			if (ehForTransferOnType == null)
				return ;
			OnTransferTypeArgs e = new OnTransferTypeArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferTypeInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForTransferOnType, new object[] { sender, e });
			}
		}
		
		public event OnTransferPartnerHandleHandler OnTransferPartnerHandle
		{
			add
			{
				OnTransferPartnerHandleHandler current = ehForTransferOnPartnerHandle;
				OnTransferPartnerHandleHandler expected;
				do
				{
					expected = current;
					OnTransferPartnerHandleHandler updated = (OnTransferPartnerHandleHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForTransferOnPartnerHandle, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnTransferPartnerHandleHandler current = ehForTransferOnPartnerHandle;
				OnTransferPartnerHandleHandler expected;
				do
				{
					expected = current;
					OnTransferPartnerHandleHandler updated = (OnTransferPartnerHandleHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForTransferOnPartnerHandle, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnTransferPartnerHandle()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnTransferPartnerHandleInNewThread(object o)
		{
			OnTransferPartnerHandleArgs e = (OnTransferPartnerHandleArgs)o;
			
			ehForTransferOnPartnerHandle?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnTransferPartnerHandle(SktTransfer sender, string value)
		{
			if (ehForTransferOnPartnerHandle == null)
				return ;
			OnTransferPartnerHandleArgs e = new OnTransferPartnerHandleArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferPartnerHandleInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForTransferOnPartnerHandle, new object[] { sender, e });
			}
		}
		
		public event OnTransferPartnerDispnameHandler OnTransferPartnerDispname
		{
			add
			{
				OnTransferPartnerDispnameHandler current = ehForTransferOnPartnerDispname;
				OnTransferPartnerDispnameHandler expected;
				do
				{
					expected = current;
					OnTransferPartnerDispnameHandler updated = (OnTransferPartnerDispnameHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForTransferOnPartnerDispname, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnTransferPartnerDispnameHandler current = ehForTransferOnPartnerDispname;
				OnTransferPartnerDispnameHandler expected;
				do
				{
					expected = current;
					OnTransferPartnerDispnameHandler updated = (OnTransferPartnerDispnameHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForTransferOnPartnerDispname, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnTransferPartnerDispname()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnTransferPartnerDispnameInNewThread(object o)
		{
			OnTransferPartnerDispnameArgs e = (OnTransferPartnerDispnameArgs)o;
			
			ehForTransferOnPartnerDispname?.Invoke(e.sender, e);
		}
		
		/// <summary>
		/// This method is used to hook up your own methods which get called when events occur
		/// </summary>     
		internal void FireOnTransferPartnerDispname(SktTransfer sender, string value)
		{
			if (ehForTransferOnPartnerDispname == null)
				return ;
			OnTransferPartnerDispnameArgs e = new OnTransferPartnerDispnameArgs(sender, value);
			
			if (gui == null)
			{
				// Fire in new thread, not using GUI delegation
				FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnTransferPartnerDispnameInNewThread));
			}
			else
			{
				gui.BeginInvoke(ehForTransferOnPartnerDispname, new object[] { sender, e });
			}
		}
		
		public event OnTransferStatusHandler OnTransferStatus
		{
			add
			{
				OnTransferStatusHandler current = ehForTransferOnStatus;
				OnTransferStatusHandler expected;
				do
				{
					expected = current;
					OnTransferStatusHandler updated = (OnTransferStatusHandler)Delegate.Combine(expected, value);
					current = Interlocked.CompareExchange(ref ehForTransferOnStatus, updated, expected);
				}
				while (current != expected);
			}
			remove
			{
				OnTransferStatusHandler current = ehForTransferOnStatus;
				OnTransferStatusHandler expected;
				do
				{
					expected = current;
					OnTransferStatusHandler updated = (OnTransferStatusHandler)Delegate.Remove(expected, value);
					current = Interlocked.CompareExchange(ref ehForTransferOnStatus, updated, expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// This function is called from the regular OnTransferStatus()
		/// after control has switched to a new thread, if in a non-GUI app
		/// </summary>
		internal void OnTransferStatusInNewThread(object o)
		{
			OnTransferStatusArgs e = (OnTransferStatusArgs)o;
			
			ehForTransferOnStatus?.Invoke(e.sender, e);
		}
	}
}
