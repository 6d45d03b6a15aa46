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
				OnVoicemailPartnerHandleHandler handler = ehForVoicemailOnPartnerHandle;
				OnVoicemailPartnerHandleHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailPartnerHandleHandler value2 = (OnVoicemailPartnerHandleHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnPartnerHandle, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnVoicemailPartnerHandleHandler handler = ehForVoicemailOnPartnerHandle;
				OnVoicemailPartnerHandleHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailPartnerHandleHandler value2 = (OnVoicemailPartnerHandleHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnPartnerHandle, value2, handler2);
				}
				while (handler != handler2);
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
				OnVoicemailPartnerDispnameHandler handler = ehForVoicemailOnPartnerDispname;
				OnVoicemailPartnerDispnameHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailPartnerDispnameHandler value2 = (OnVoicemailPartnerDispnameHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnPartnerDispname, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnVoicemailPartnerDispnameHandler handler = ehForVoicemailOnPartnerDispname;
				OnVoicemailPartnerDispnameHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailPartnerDispnameHandler value2 = (OnVoicemailPartnerDispnameHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnPartnerDispname, value2, handler2);
				}
				while (handler != handler2);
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
				OnVoicemailStatusHandler handler = ehForVoicemailOnStatus;
				OnVoicemailStatusHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailStatusHandler value2 = (OnVoicemailStatusHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnStatus, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnVoicemailStatusHandler handler = ehForVoicemailOnStatus;
				OnVoicemailStatusHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailStatusHandler value2 = (OnVoicemailStatusHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnStatus, value2, handler2);
				}
				while (handler != handler2);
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
				OnVoicemailFailurereasonHandler handler = ehForVoicemailOnFailurereason;
				OnVoicemailFailurereasonHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailFailurereasonHandler value2 = (OnVoicemailFailurereasonHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnFailurereason, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnVoicemailFailurereasonHandler handler = ehForVoicemailOnFailurereason;
				OnVoicemailFailurereasonHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailFailurereasonHandler value2 = (OnVoicemailFailurereasonHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnFailurereason, value2, handler2);
				}
				while (handler != handler2);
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
				OnVoicemailSubjectHandler handler = ehForVoicemailOnSubject;
				OnVoicemailSubjectHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailSubjectHandler value2 = (OnVoicemailSubjectHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnSubject, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnVoicemailSubjectHandler handler = ehForVoicemailOnSubject;
				OnVoicemailSubjectHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailSubjectHandler value2 = (OnVoicemailSubjectHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnSubject, value2, handler2);
				}
				while (handler != handler2);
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
				OnVoicemailTimestampHandler handler = ehForVoicemailOnTimestamp;
				OnVoicemailTimestampHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailTimestampHandler value2 = (OnVoicemailTimestampHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnTimestamp, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnVoicemailTimestampHandler handler = ehForVoicemailOnTimestamp;
				OnVoicemailTimestampHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailTimestampHandler value2 = (OnVoicemailTimestampHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnTimestamp, value2, handler2);
				}
				while (handler != handler2);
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
				OnVoicemailDurationHandler handler = ehForVoicemailOnDuration;
				OnVoicemailDurationHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailDurationHandler value2 = (OnVoicemailDurationHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnDuration, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnVoicemailDurationHandler handler = ehForVoicemailOnDuration;
				OnVoicemailDurationHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailDurationHandler value2 = (OnVoicemailDurationHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnDuration, value2, handler2);
				}
				while (handler != handler2);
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
				OnVoicemailAllowedDurationHandler handler = ehForVoicemailOnAllowedDuration;
				OnVoicemailAllowedDurationHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailAllowedDurationHandler value2 = (OnVoicemailAllowedDurationHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnAllowedDuration, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnVoicemailAllowedDurationHandler handler = ehForVoicemailOnAllowedDuration;
				OnVoicemailAllowedDurationHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailAllowedDurationHandler value2 = (OnVoicemailAllowedDurationHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnAllowedDuration, value2, handler2);
				}
				while (handler != handler2);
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
				OnVoicemailPlaybackProgressHandler handler = ehForVoicemailOnPlaybackProgress;
				OnVoicemailPlaybackProgressHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailPlaybackProgressHandler value2 = (OnVoicemailPlaybackProgressHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnPlaybackProgress, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnVoicemailPlaybackProgressHandler handler = ehForVoicemailOnPlaybackProgress;
				OnVoicemailPlaybackProgressHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailPlaybackProgressHandler value2 = (OnVoicemailPlaybackProgressHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnPlaybackProgress, value2, handler2);
				}
				while (handler != handler2);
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
				OnVoicemailConvoIdHandler handler = ehForVoicemailOnConvoId;
				OnVoicemailConvoIdHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailConvoIdHandler value2 = (OnVoicemailConvoIdHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnConvoId, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnVoicemailConvoIdHandler handler = ehForVoicemailOnConvoId;
				OnVoicemailConvoIdHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailConvoIdHandler value2 = (OnVoicemailConvoIdHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnConvoId, value2, handler2);
				}
				while (handler != handler2);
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
				OnVoicemailChatmsgGuidHandler handler = ehForVoicemailOnChatmsgGuid;
				OnVoicemailChatmsgGuidHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailChatmsgGuidHandler value2 = (OnVoicemailChatmsgGuidHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnChatmsgGuid, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnVoicemailChatmsgGuidHandler handler = ehForVoicemailOnChatmsgGuid;
				OnVoicemailChatmsgGuidHandler handler2;
				do
				{
					handler2 = handler;
					OnVoicemailChatmsgGuidHandler value2 = (OnVoicemailChatmsgGuidHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForVoicemailOnChatmsgGuid, value2, handler2);
				}
				while (handler != handler2);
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
				OnTransferTypeHandler handler = ehForTransferOnType;
				OnTransferTypeHandler handler2;
				do
				{
					handler2 = handler;
					OnTransferTypeHandler value2 = (OnTransferTypeHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForTransferOnType, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnTransferTypeHandler handler = ehForTransferOnType;
				OnTransferTypeHandler handler2;
				do
				{
					handler2 = handler;
					OnTransferTypeHandler value2 = (OnTransferTypeHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForTransferOnType, value2, handler2);
				}
				while (handler != handler2);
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
				OnTransferPartnerHandleHandler handler = ehForTransferOnPartnerHandle;
				OnTransferPartnerHandleHandler handler2;
				do
				{
					handler2 = handler;
					OnTransferPartnerHandleHandler value2 = (OnTransferPartnerHandleHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForTransferOnPartnerHandle, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnTransferPartnerHandleHandler handler = ehForTransferOnPartnerHandle;
				OnTransferPartnerHandleHandler handler2;
				do
				{
					handler2 = handler;
					OnTransferPartnerHandleHandler value2 = (OnTransferPartnerHandleHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForTransferOnPartnerHandle, value2, handler2);
				}
				while (handler != handler2);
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
				OnTransferPartnerDispnameHandler handler = ehForTransferOnPartnerDispname;
				OnTransferPartnerDispnameHandler handler2;
				do
				{
					handler2 = handler;
					OnTransferPartnerDispnameHandler value2 = (OnTransferPartnerDispnameHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForTransferOnPartnerDispname, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnTransferPartnerDispnameHandler handler = ehForTransferOnPartnerDispname;
				OnTransferPartnerDispnameHandler handler2;
				do
				{
					handler2 = handler;
					OnTransferPartnerDispnameHandler value2 = (OnTransferPartnerDispnameHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForTransferOnPartnerDispname, value2, handler2);
				}
				while (handler != handler2);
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
				OnTransferStatusHandler handler = ehForTransferOnStatus;
				OnTransferStatusHandler handler2;
				do
				{
					handler2 = handler;
					OnTransferStatusHandler value2 = (OnTransferStatusHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForTransferOnStatus, value2, handler2);
				}
				while (handler != handler2);
			}
			remove
			{
				OnTransferStatusHandler handler = ehForTransferOnStatus;
				OnTransferStatusHandler handler2;
				do
				{
					handler2 = handler;
					OnTransferStatusHandler value2 = (OnTransferStatusHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref ehForTransferOnStatus, value2, handler2);
				}
				while (handler != handler2);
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
