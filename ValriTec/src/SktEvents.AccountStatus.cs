/*
 * Raises change notifications for SMS and account properties, each property served by a group of
 * one public event, one thread invoker and one fire method. Subscribers live in a private delegate
 * field that add and remove update with a compare-and-swap retry loop rather than a lock. A FireOn
 * method reads that field and returns at once when it is null; otherwise it packs sender and new
 * value into an args object. When gui is set, the handler is posted through gui.BeginInvoke; when
 * gui is null, the args and the matching InNewThread method go to FireCallbackInSeparateThread,
 * and that method unpacks the args and calls the field's current handlers.
 */
#pragma warning disable 1591
#pragma warning disable 1572
#pragma warning disable 1573
#pragma warning disable 1574

using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ValriTec
{
	public partial class SktEvents: SktEventsBase
	{
		/// <summary>
		/// Callback for the background path. The object parameter must be the OnSmsBodyArgs built
		/// by FireOnSmsBody, because the cast below fails for any other type.
		/// </summary>
		internal void OnSmsBodyInNewThread(object o)
		{
			OnSmsBodyArgs args = (OnSmsBodyArgs)o;
			// The field is read again here rather than taken from the fire call. Handlers added or
			// removed after FireOnSmsBody ran are therefore honoured, and if every handler was
			// removed in the meantime, the null-conditional call does nothing.
			ehForSmsOnBody?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// Notifies ehForSmsOnBody subscribers of a new value for the given SktSms. No check is
		/// made here on sender or value, so a null or empty string is forwarded like any other.
		/// </summary>
		internal void FireOnSmsBody(SktSms sender, string value)
		{
			// Returning before the args are built means an event with no subscribers allocates
			// nothing and reaches neither dispatch path.
			if (ehForSmsOnBody == null) return;
			OnSmsBodyArgs args = new OnSmsBodyArgs(sender, value);
			// The path is chosen on every call. Setting or clearing gui changes how later
			// notifications are delivered without touching the subscriber lists.
			if (gui == null)
			{
				// OnSmsBodyInNewThread casts its object parameter to OnSmsBodyArgs, so the args
				// built above are exactly what it must receive.
				FireCallbackInSeparateThread(args, OnSmsBodyInNewThread);
			}
			else
			{
				// This path posts the handler list as it stands now, so unlike the background path
				// it does not see later subscription changes. The array order must match the
				// handler's (sender, args) parameters.
				gui.BeginInvoke(ehForSmsOnBody, new object[] { sender, args });
			}
			
		}

		/// <summary>
		/// Subscribers are kept in ehForSmsOnChatmsgId. Each accessor replaces that field with a
		/// new delegate instead of mutating it, which is what lets the fire methods read it without
		/// locking.
		/// </summary>
		public event OnSmsChatmsgIdHandler OnSmsChatmsgId
		{
			// Delegate.Combine appends value after the existing handlers, so a multicast call runs
			// them in subscription order. Combining with a null value returns the list unchanged,
			// and adding the same handler twice makes it run twice.
			add
			{
				OnSmsChatmsgIdHandler temp;
				do
				{
					// CompareExchange stores the combined delegate only if the field still equals
					// this snapshot, and it returns the field's prior value. Example: threads A
					// and B both read null. A stores its handler; B's exchange then returns A's
					// handler instead of null, so B loops, re-reads, and stores the combination of
					// both.
					temp = ehForSmsOnChatmsgId;
				} while(System.Threading.Interlocked.CompareExchange<OnSmsChatmsgIdHandler>(ref ehForSmsOnChatmsgId, (OnSmsChatmsgIdHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			// Delegate.Remove takes out the last occurrence of value, so a handler added twice
			// must be removed twice. Removing a handler that is not subscribed leaves the list as
			// it was. Removing the final handler yields null, which makes FireOnSmsChatmsgId
			// return early.
			remove
			{
				OnSmsChatmsgIdHandler temp;
				do
				{
					temp = ehForSmsOnChatmsgId;
				} while(System.Threading.Interlocked.CompareExchange<OnSmsChatmsgIdHandler>(ref ehForSmsOnChatmsgId, (OnSmsChatmsgIdHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		/// <summary>
		/// Background-path callback for the chat message event. Its cast type must match what
		/// FireOnSmsChatmsgId builds; pairing it with another event's args would throw at the cast.
		/// </summary>
		internal void OnSmsChatmsgIdInNewThread(object o)
		{
			OnSmsChatmsgIdArgs args = (OnSmsChatmsgIdArgs)o;
			ehForSmsOnChatmsgId?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// The value is an SktMessage reference rather than a plain value, and neither it nor
		/// sender is checked for null before it goes into the args.
		/// </summary>
		internal void FireOnSmsChatmsgId(SktSms sender, SktMessage value)
		{
			if (ehForSmsOnChatmsgId == null) return;
			OnSmsChatmsgIdArgs args = new OnSmsChatmsgIdArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnSmsChatmsgIdInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForSmsOnChatmsgId, new object[] { sender, args });
			}
			
		}

		/// <summary>
		/// From here on, every property repeats the same three members, differing only in field,
		/// args type and value type. A change to the dispatch pattern has to be made in every group
		/// to keep delivery consistent across events.
		/// </summary>
		public event OnAccountStatusHandler OnAccountStatus
		{
			add
			{
				OnAccountStatusHandler temp;
				do
				{
					// Delegate.Combine runs inside the loop condition, so each retry builds a
					// fresh delegate from the latest snapshot. A list built from a stale snapshot
					// is never stored.
					temp = ehForAccountOnStatus;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountStatusHandler>(ref ehForAccountOnStatus, (OnAccountStatusHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountStatusHandler temp;
				do
				{
					temp = ehForAccountOnStatus;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountStatusHandler>(ref ehForAccountOnStatus, (OnAccountStatusHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		/// <summary>
		/// Handlers in a multicast list run one after another here. If one throws, the handlers
		/// after it in the list are not called for this notification.
		/// </summary>
		internal void OnAccountStatusInNewThread(object o)
		{
			OnAccountStatusArgs args = (OnAccountStatusArgs)o;
			ehForAccountOnStatus?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// The STATUS value is handed to the args constructor without any range check in this
		/// method.
		/// </summary>
		internal void FireOnAccountStatus(SktAccount sender, SktAccount.STATUS value)
		{
			if (ehForAccountOnStatus == null) return;
			OnAccountStatusArgs args = new OnAccountStatusArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountStatusInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnStatus, new object[] { sender, args });
			}
			
		}

		public event OnAccountPwdchangestatusHandler OnAccountPwdchangestatus
		{
			add
			{
				OnAccountPwdchangestatusHandler temp;
				do
				{
					temp = ehForAccountOnPwdchangestatus;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountPwdchangestatusHandler>(ref ehForAccountOnPwdchangestatus, (OnAccountPwdchangestatusHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountPwdchangestatusHandler temp;
				do
				{
					temp = ehForAccountOnPwdchangestatus;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountPwdchangestatusHandler>(ref ehForAccountOnPwdchangestatus, (OnAccountPwdchangestatusHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		/// <summary>
		/// Same unpacking as the other invokers, cast to OnAccountPwdchangestatusArgs. The value a
		/// handler sees is the one given to the fire call, not a fresh read of any account state.
		/// </summary>
		internal void OnAccountPwdchangestatusInNewThread(object o)
		{
			OnAccountPwdchangestatusArgs args = (OnAccountPwdchangestatusArgs)o;
			ehForAccountOnPwdchangestatus?.Invoke(args.sender, args);
		}

	
		internal void FireOnAccountPwdchangestatus(SktAccount sender, SktAccount.PWDCHANGESTATUS value)
		{
			if (ehForAccountOnPwdchangestatus == null) return;
			OnAccountPwdchangestatusArgs args = new OnAccountPwdchangestatusArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountPwdchangestatusInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnPwdchangestatus, new object[] { sender, args });
			}
			
		}

		public event OnAccountLogoutreasonHandler OnAccountLogoutreason
		{
			add
			{
				OnAccountLogoutreasonHandler temp;
				do
				{
					temp = ehForAccountOnLogoutreason;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountLogoutreasonHandler>(ref ehForAccountOnLogoutreason, (OnAccountLogoutreasonHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountLogoutreasonHandler temp;
				do
				{
					temp = ehForAccountOnLogoutreason;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountLogoutreasonHandler>(ref ehForAccountOnLogoutreason, (OnAccountLogoutreasonHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountLogoutreasonInNewThread(object o)
		{
			OnAccountLogoutreasonArgs args = (OnAccountLogoutreasonArgs)o;
			ehForAccountOnLogoutreason?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// With no subscribers the value is dropped, not stored. A handler added later does not
		/// learn of an earlier logout reason and only sees values fired after it subscribed.
		/// </summary>
		internal void FireOnAccountLogoutreason(SktAccount sender, SktAccount.LOGOUTREASON value)
		{
			if (ehForAccountOnLogoutreason == null) return;
			OnAccountLogoutreasonArgs args = new OnAccountLogoutreasonArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountLogoutreasonInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnLogoutreason, new object[] { sender, args });
			}
			
		}

		public event OnAccountCommitstatusHandler OnAccountCommitstatus
		{
			add
			{
				OnAccountCommitstatusHandler temp;
				do
				{
					temp = ehForAccountOnCommitstatus;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCommitstatusHandler>(ref ehForAccountOnCommitstatus, (OnAccountCommitstatusHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountCommitstatusHandler temp;
				do
				{
					temp = ehForAccountOnCommitstatus;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCommitstatusHandler>(ref ehForAccountOnCommitstatus, (OnAccountCommitstatusHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountCommitstatusInNewThread(object o)
		{
			OnAccountCommitstatusArgs args = (OnAccountCommitstatusArgs)o;
			ehForAccountOnCommitstatus?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// Each call raises one notification. Repeated calls with the same commit status are not
		/// merged here, so handlers can receive the same value several times in a row.
		/// </summary>
		internal void FireOnAccountCommitstatus(SktAccount sender, SktAccount.COMMITSTATUS value)
		{
			if (ehForAccountOnCommitstatus == null) return;
			OnAccountCommitstatusArgs args = new OnAccountCommitstatusArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountCommitstatusInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnCommitstatus, new object[] { sender, args });
			}
			
		}

		public event OnAccountSuggestedSkypenameHandler OnAccountSuggestedSkypename
		{
			add
			{
				OnAccountSuggestedSkypenameHandler temp;
				do
				{
					temp = ehForAccountOnSuggestedSkypename;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSuggestedSkypenameHandler>(ref ehForAccountOnSuggestedSkypename, (OnAccountSuggestedSkypenameHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountSuggestedSkypenameHandler temp;
				do
				{
					temp = ehForAccountOnSuggestedSkypename;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSuggestedSkypenameHandler>(ref ehForAccountOnSuggestedSkypename, (OnAccountSuggestedSkypenameHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		/// <summary>
		/// Reads ehForAccountOnSuggestedSkypename only when this callback runs, not when the
		/// notification was fired.
		/// </summary>
		internal void OnAccountSuggestedSkypenameInNewThread(object o)
		{
			OnAccountSuggestedSkypenameArgs args = (OnAccountSuggestedSkypenameArgs)o;
			ehForAccountOnSuggestedSkypename?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// The string value is not inspected, so null and empty strings reach handlers exactly as
		/// passed in.
		/// </summary>
		internal void FireOnAccountSuggestedSkypename(SktAccount sender, string value)
		{
			if (ehForAccountOnSuggestedSkypename == null) return;
			OnAccountSuggestedSkypenameArgs args = new OnAccountSuggestedSkypenameArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountSuggestedSkypenameInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnSuggestedSkypename, new object[] { sender, args });
			}
			
		}

		public event OnAccountSkypeoutBalanceCurrencyHandler OnAccountSkypeoutBalanceCurrency
		{
			add
			{
				OnAccountSkypeoutBalanceCurrencyHandler temp;
				do
				{
					temp = ehForAccountOnSkypeoutBalanceCurrency;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutBalanceCurrencyHandler>(ref ehForAccountOnSkypeoutBalanceCurrency, (OnAccountSkypeoutBalanceCurrencyHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountSkypeoutBalanceCurrencyHandler temp;
				do
				{
					temp = ehForAccountOnSkypeoutBalanceCurrency;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutBalanceCurrencyHandler>(ref ehForAccountOnSkypeoutBalanceCurrency, (OnAccountSkypeoutBalanceCurrencyHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountSkypeoutBalanceCurrencyInNewThread(object o)
		{
			OnAccountSkypeoutBalanceCurrencyArgs args = (OnAccountSkypeoutBalanceCurrencyArgs)o;
			ehForAccountOnSkypeoutBalanceCurrency?.Invoke(args.sender, args);
		}

	
		internal void FireOnAccountSkypeoutBalanceCurrency(SktAccount sender, string value)
		{
			if (ehForAccountOnSkypeoutBalanceCurrency == null) return;
			OnAccountSkypeoutBalanceCurrencyArgs args = new OnAccountSkypeoutBalanceCurrencyArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountSkypeoutBalanceCurrencyInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnSkypeoutBalanceCurrency, new object[] { sender, args });
			}
			
		}

		public event OnAccountSkypeoutBalanceHandler OnAccountSkypeoutBalance
		{
			add
			{
				OnAccountSkypeoutBalanceHandler temp;
				do
				{
					temp = ehForAccountOnSkypeoutBalance;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutBalanceHandler>(ref ehForAccountOnSkypeoutBalance, (OnAccountSkypeoutBalanceHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountSkypeoutBalanceHandler temp;
				do
				{
					temp = ehForAccountOnSkypeoutBalance;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutBalanceHandler>(ref ehForAccountOnSkypeoutBalance, (OnAccountSkypeoutBalanceHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountSkypeoutBalanceInNewThread(object o)
		{
			OnAccountSkypeoutBalanceArgs args = (OnAccountSkypeoutBalanceArgs)o;
			ehForAccountOnSkypeoutBalance?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// The balance is an unsigned integer delivered as is. Zero is an ordinary value and is
		/// reported like any other; only a null handler list suppresses the call.
		/// </summary>
		internal void FireOnAccountSkypeoutBalance(SktAccount sender, uint value)
		{
			if (ehForAccountOnSkypeoutBalance == null) return;
			OnAccountSkypeoutBalanceArgs args = new OnAccountSkypeoutBalanceArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountSkypeoutBalanceInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnSkypeoutBalance, new object[] { sender, args });
			}
			
		}

		public event OnAccountSkypeoutPrecisionHandler OnAccountSkypeoutPrecision
		{
			add
			{
				OnAccountSkypeoutPrecisionHandler temp;
				do
				{
					temp = ehForAccountOnSkypeoutPrecision;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutPrecisionHandler>(ref ehForAccountOnSkypeoutPrecision, (OnAccountSkypeoutPrecisionHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountSkypeoutPrecisionHandler temp;
				do
				{
					temp = ehForAccountOnSkypeoutPrecision;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutPrecisionHandler>(ref ehForAccountOnSkypeoutPrecision, (OnAccountSkypeoutPrecisionHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountSkypeoutPrecisionInNewThread(object o)
		{
			OnAccountSkypeoutPrecisionArgs args = (OnAccountSkypeoutPrecisionArgs)o;
			ehForAccountOnSkypeoutPrecision?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// Mirrors FireOnAccountSkypeoutBalance but uses its own field and args type, so
		/// subscribers to one of the two events are not told about the other.
		/// </summary>
		internal void FireOnAccountSkypeoutPrecision(SktAccount sender, uint value)
		{
			if (ehForAccountOnSkypeoutPrecision == null) return;
			OnAccountSkypeoutPrecisionArgs args = new OnAccountSkypeoutPrecisionArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountSkypeoutPrecisionInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnSkypeoutPrecision, new object[] { sender, args });
			}
			
		}

		public event OnAccountSkypeinNumbersHandler OnAccountSkypeinNumbers
		{
			add
			{
				OnAccountSkypeinNumbersHandler temp;
				do
				{
					temp = ehForAccountOnSkypeinNumbers;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeinNumbersHandler>(ref ehForAccountOnSkypeinNumbers, (OnAccountSkypeinNumbersHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountSkypeinNumbersHandler temp;
				do
				{
					temp = ehForAccountOnSkypeinNumbers;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeinNumbersHandler>(ref ehForAccountOnSkypeinNumbers, (OnAccountSkypeinNumbersHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		/// <summary>
		/// Background-path callback for the number list. Like the other invokers, it runs no
		/// handlers if the field became null before it executed.
		/// </summary>
		internal void OnAccountSkypeinNumbersInNewThread(object o)
		{
			OnAccountSkypeinNumbersArgs args = (OnAccountSkypeinNumbersArgs)o;
			ehForAccountOnSkypeinNumbers?.Invoke(args.sender, args);
		}

	
		internal void FireOnAccountSkypeinNumbers(SktAccount sender, string value)
		{
			if (ehForAccountOnSkypeinNumbers == null) return;
			OnAccountSkypeinNumbersArgs args = new OnAccountSkypeinNumbersArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountSkypeinNumbersInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnSkypeinNumbers, new object[] { sender, args });
			}
			
		}

		public event OnAccountCblsyncstatusHandler OnAccountCblsyncstatus
		{
			add
			{
				OnAccountCblsyncstatusHandler temp;
				do
				{
					temp = ehForAccountOnCblsyncstatus;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCblsyncstatusHandler>(ref ehForAccountOnCblsyncstatus, (OnAccountCblsyncstatusHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountCblsyncstatusHandler temp;
				do
				{
					temp = ehForAccountOnCblsyncstatus;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCblsyncstatusHandler>(ref ehForAccountOnCblsyncstatus, (OnAccountCblsyncstatusHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountCblsyncstatusInNewThread(object o)
		{
			OnAccountCblsyncstatusArgs args = (OnAccountCblsyncstatusArgs)o;
			ehForAccountOnCblsyncstatus?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// CBLSYNCSTATUS values take the same two routes as the other enums. When gui is set,
		/// handlers run only once gui processes the posted call.
		/// </summary>
		internal void FireOnAccountCblsyncstatus(SktAccount sender, SktAccount.CBLSYNCSTATUS value)
		{
			if (ehForAccountOnCblsyncstatus == null) return;
			OnAccountCblsyncstatusArgs args = new OnAccountCblsyncstatusArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountCblsyncstatusInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnCblsyncstatus, new object[] { sender, args });
			}
			
		}

		public event OnAccountOfflineCallforwardHandler OnAccountOfflineCallforward
		{
			add
			{
				OnAccountOfflineCallforwardHandler temp;
				do
				{
					temp = ehForAccountOnOfflineCallforward;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountOfflineCallforwardHandler>(ref ehForAccountOnOfflineCallforward, (OnAccountOfflineCallforwardHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountOfflineCallforwardHandler temp;
				do
				{
					temp = ehForAccountOnOfflineCallforward;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountOfflineCallforwardHandler>(ref ehForAccountOnOfflineCallforward, (OnAccountOfflineCallforwardHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountOfflineCallforwardInNewThread(object o)
		{
			OnAccountOfflineCallforwardArgs args = (OnAccountOfflineCallforwardArgs)o;
			ehForAccountOnOfflineCallforward?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// The string is forwarded without parsing, so any format checks on it are left to the
		/// handlers.
		/// </summary>
		internal void FireOnAccountOfflineCallforward(SktAccount sender, string value)
		{
			if (ehForAccountOnOfflineCallforward == null) return;
			OnAccountOfflineCallforwardArgs args = new OnAccountOfflineCallforwardArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountOfflineCallforwardInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnOfflineCallforward, new object[] { sender, args });
			}
			
		}

		public event OnAccountChatPolicyHandler OnAccountChatPolicy
		{
			add
			{
				OnAccountChatPolicyHandler temp;
				do
				{
					temp = ehForAccountOnChatPolicy;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountChatPolicyHandler>(ref ehForAccountOnChatPolicy, (OnAccountChatPolicyHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountChatPolicyHandler temp;
				do
				{
					temp = ehForAccountOnChatPolicy;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountChatPolicyHandler>(ref ehForAccountOnChatPolicy, (OnAccountChatPolicyHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountChatPolicyInNewThread(object o)
		{
			OnAccountChatPolicyArgs args = (OnAccountChatPolicyArgs)o;
			ehForAccountOnChatPolicy?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// CHATPOLICY notifications follow the same early return, so a policy change fired before
		/// any subscription is not replayed.
		/// </summary>
		internal void FireOnAccountChatPolicy(SktAccount sender, SktAccount.CHATPOLICY value)
		{
			if (ehForAccountOnChatPolicy == null) return;
			OnAccountChatPolicyArgs args = new OnAccountChatPolicyArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountChatPolicyInNewThread);
			}
			else
			{
				gui.BeginInvoke(ehForAccountOnChatPolicy, new object[] { sender, args });
			}
			
		}

		/// <summary>
		/// This event's accessors follow the same compare-and-swap loop and use
		/// ehForAccountOnCyvotraCallPolicy as their only store of subscribers.
		/// </summary>
		public event OnAccountCyvotraCallPolicyHandler OnAccountCyvotraCallPolicy
		{
			add
			{
				OnAccountCyvotraCallPolicyHandler temp;
				do
				{
					temp = ehForAccountOnCyvotraCallPolicy;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCyvotraCallPolicyHandler>(ref ehForAccountOnCyvotraCallPolicy, (OnAccountCyvotraCallPolicyHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountCyvotraCallPolicyHandler temp;
				do
				{
					temp = ehForAccountOnCyvotraCallPolicy;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCyvotraCallPolicyHandler>(ref ehForAccountOnCyvotraCallPolicy, (OnAccountCyvotraCallPolicyHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountCyvotraCallPolicyInNewThread(object o)
		{
			OnAccountCyvotraCallPolicyArgs args = (OnAccountCyvotraCallPolicyArgs)o;
			ehForAccountOnCyvotraCallPolicy?.Invoke(args.sender, args);
		}

	
		/// <summary>
		/// The event is named CyvotraCallPolicy, but its value type is SktAccount.SKYPECALLPOLICY.
		/// Handlers receive that enum through OnAccountCyvotraCallPolicyArgs.
		/// </summary>
		internal void FireOnAccountCyvotraCallPolicy(SktAccount sender, SktAccount.SKYPECALLPOLICY value)
		{
			if (ehForAccountOnCyvotraCallPolicy == null) return;
			OnAccountCyvotraCallPolicyArgs args = new OnAccountCyvotraCallPolicyArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountCyvotraCallPolicyInNewThread);
			}
			else
			{
				// Last gui-path post in this group. It passes the handler captured at fire time,
				// together with sender and args in parameter order.
				gui.BeginInvoke(ehForAccountOnCyvotraCallPolicy, new object[] { sender, args });
			}
			
		}



	}
}
