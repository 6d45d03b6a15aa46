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
		internal void OnSmsBodyInNewThread(object o)
		{
			OnSmsBodyArgs args = (OnSmsBodyArgs)o;
			gz(args.sender, args);
		}

	
		internal void FireOnSmsBody(SktSms sender, string value)
		{
			if (gz == null) return;
			OnSmsBodyArgs args = new OnSmsBodyArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnSmsBodyInNewThread);
			}
			else
			{
				gui.BeginInvoke(gz, new object[] { sender, args });
			}
			
		}

		public event OnSmsChatmsgIdHandler OnSmsChatmsgId
		{
			add
			{
				OnSmsChatmsgIdHandler temp;
				do
				{
					temp = ha;
				} while(System.Threading.Interlocked.CompareExchange<OnSmsChatmsgIdHandler>(ref ha, (OnSmsChatmsgIdHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnSmsChatmsgIdHandler temp;
				do
				{
					temp = ha;
				} while(System.Threading.Interlocked.CompareExchange<OnSmsChatmsgIdHandler>(ref ha, (OnSmsChatmsgIdHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnSmsChatmsgIdInNewThread(object o)
		{
			OnSmsChatmsgIdArgs args = (OnSmsChatmsgIdArgs)o;
			ha(args.sender, args);
		}

	
		internal void FireOnSmsChatmsgId(SktSms sender, SktMessage value)
		{
			if (ha == null) return;
			OnSmsChatmsgIdArgs args = new OnSmsChatmsgIdArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnSmsChatmsgIdInNewThread);
			}
			else
			{
				gui.BeginInvoke(ha, new object[] { sender, args });
			}
			
		}

		public event OnAccountStatusHandler OnAccountStatus
		{
			add
			{
				OnAccountStatusHandler temp;
				do
				{
					temp = hb;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountStatusHandler>(ref hb, (OnAccountStatusHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountStatusHandler temp;
				do
				{
					temp = hb;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountStatusHandler>(ref hb, (OnAccountStatusHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountStatusInNewThread(object o)
		{
			OnAccountStatusArgs args = (OnAccountStatusArgs)o;
			hb(args.sender, args);
		}

	
		internal void FireOnAccountStatus(SktAccount sender, SktAccount.STATUS value)
		{
			if (hb == null) return;
			OnAccountStatusArgs args = new OnAccountStatusArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountStatusInNewThread);
			}
			else
			{
				gui.BeginInvoke(hb, new object[] { sender, args });
			}
			
		}

		public event OnAccountPwdchangestatusHandler OnAccountPwdchangestatus
		{
			add
			{
				OnAccountPwdchangestatusHandler temp;
				do
				{
					temp = hc;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountPwdchangestatusHandler>(ref hc, (OnAccountPwdchangestatusHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountPwdchangestatusHandler temp;
				do
				{
					temp = hc;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountPwdchangestatusHandler>(ref hc, (OnAccountPwdchangestatusHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountPwdchangestatusInNewThread(object o)
		{
			OnAccountPwdchangestatusArgs args = (OnAccountPwdchangestatusArgs)o;
			hc(args.sender, args);
		}

	
		internal void FireOnAccountPwdchangestatus(SktAccount sender, SktAccount.PWDCHANGESTATUS value)
		{
			if (hc == null) return;
			OnAccountPwdchangestatusArgs args = new OnAccountPwdchangestatusArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountPwdchangestatusInNewThread);
			}
			else
			{
				gui.BeginInvoke(hc, new object[] { sender, args });
			}
			
		}

		public event OnAccountLogoutreasonHandler OnAccountLogoutreason
		{
			add
			{
				OnAccountLogoutreasonHandler temp;
				do
				{
					temp = hd;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountLogoutreasonHandler>(ref hd, (OnAccountLogoutreasonHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountLogoutreasonHandler temp;
				do
				{
					temp = hd;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountLogoutreasonHandler>(ref hd, (OnAccountLogoutreasonHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountLogoutreasonInNewThread(object o)
		{
			OnAccountLogoutreasonArgs args = (OnAccountLogoutreasonArgs)o;
			hd(args.sender, args);
		}

	
		internal void FireOnAccountLogoutreason(SktAccount sender, SktAccount.LOGOUTREASON value)
		{
			if (hd == null) return;
			OnAccountLogoutreasonArgs args = new OnAccountLogoutreasonArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountLogoutreasonInNewThread);
			}
			else
			{
				gui.BeginInvoke(hd, new object[] { sender, args });
			}
			
		}

		public event OnAccountCommitstatusHandler OnAccountCommitstatus
		{
			add
			{
				OnAccountCommitstatusHandler temp;
				do
				{
					temp = he;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCommitstatusHandler>(ref he, (OnAccountCommitstatusHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountCommitstatusHandler temp;
				do
				{
					temp = he;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCommitstatusHandler>(ref he, (OnAccountCommitstatusHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountCommitstatusInNewThread(object o)
		{
			OnAccountCommitstatusArgs args = (OnAccountCommitstatusArgs)o;
			he(args.sender, args);
		}

	
		internal void FireOnAccountCommitstatus(SktAccount sender, SktAccount.COMMITSTATUS value)
		{
			if (he == null) return;
			OnAccountCommitstatusArgs args = new OnAccountCommitstatusArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountCommitstatusInNewThread);
			}
			else
			{
				gui.BeginInvoke(he, new object[] { sender, args });
			}
			
		}

		public event OnAccountSuggestedSkypenameHandler OnAccountSuggestedSkypename
		{
			add
			{
				OnAccountSuggestedSkypenameHandler temp;
				do
				{
					temp = hf;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSuggestedSkypenameHandler>(ref hf, (OnAccountSuggestedSkypenameHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountSuggestedSkypenameHandler temp;
				do
				{
					temp = hf;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSuggestedSkypenameHandler>(ref hf, (OnAccountSuggestedSkypenameHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountSuggestedSkypenameInNewThread(object o)
		{
			OnAccountSuggestedSkypenameArgs args = (OnAccountSuggestedSkypenameArgs)o;
			hf(args.sender, args);
		}

	
		internal void FireOnAccountSuggestedSkypename(SktAccount sender, string value)
		{
			if (hf == null) return;
			OnAccountSuggestedSkypenameArgs args = new OnAccountSuggestedSkypenameArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountSuggestedSkypenameInNewThread);
			}
			else
			{
				gui.BeginInvoke(hf, new object[] { sender, args });
			}
			
		}

		public event OnAccountSkypeoutBalanceCurrencyHandler OnAccountSkypeoutBalanceCurrency
		{
			add
			{
				OnAccountSkypeoutBalanceCurrencyHandler temp;
				do
				{
					temp = hg;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutBalanceCurrencyHandler>(ref hg, (OnAccountSkypeoutBalanceCurrencyHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountSkypeoutBalanceCurrencyHandler temp;
				do
				{
					temp = hg;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutBalanceCurrencyHandler>(ref hg, (OnAccountSkypeoutBalanceCurrencyHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountSkypeoutBalanceCurrencyInNewThread(object o)
		{
			OnAccountSkypeoutBalanceCurrencyArgs args = (OnAccountSkypeoutBalanceCurrencyArgs)o;
			hg(args.sender, args);
		}

	
		internal void FireOnAccountSkypeoutBalanceCurrency(SktAccount sender, string value)
		{
			if (hg == null) return;
			OnAccountSkypeoutBalanceCurrencyArgs args = new OnAccountSkypeoutBalanceCurrencyArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountSkypeoutBalanceCurrencyInNewThread);
			}
			else
			{
				gui.BeginInvoke(hg, new object[] { sender, args });
			}
			
		}

		public event OnAccountSkypeoutBalanceHandler OnAccountSkypeoutBalance
		{
			add
			{
				OnAccountSkypeoutBalanceHandler temp;
				do
				{
					temp = hh;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutBalanceHandler>(ref hh, (OnAccountSkypeoutBalanceHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountSkypeoutBalanceHandler temp;
				do
				{
					temp = hh;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutBalanceHandler>(ref hh, (OnAccountSkypeoutBalanceHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountSkypeoutBalanceInNewThread(object o)
		{
			OnAccountSkypeoutBalanceArgs args = (OnAccountSkypeoutBalanceArgs)o;
			hh(args.sender, args);
		}

	
		internal void FireOnAccountSkypeoutBalance(SktAccount sender, uint value)
		{
			if (hh == null) return;
			OnAccountSkypeoutBalanceArgs args = new OnAccountSkypeoutBalanceArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountSkypeoutBalanceInNewThread);
			}
			else
			{
				gui.BeginInvoke(hh, new object[] { sender, args });
			}
			
		}

		public event OnAccountSkypeoutPrecisionHandler OnAccountSkypeoutPrecision
		{
			add
			{
				OnAccountSkypeoutPrecisionHandler temp;
				do
				{
					temp = hi;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutPrecisionHandler>(ref hi, (OnAccountSkypeoutPrecisionHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountSkypeoutPrecisionHandler temp;
				do
				{
					temp = hi;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeoutPrecisionHandler>(ref hi, (OnAccountSkypeoutPrecisionHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountSkypeoutPrecisionInNewThread(object o)
		{
			OnAccountSkypeoutPrecisionArgs args = (OnAccountSkypeoutPrecisionArgs)o;
			hi(args.sender, args);
		}

	
		internal void FireOnAccountSkypeoutPrecision(SktAccount sender, uint value)
		{
			if (hi == null) return;
			OnAccountSkypeoutPrecisionArgs args = new OnAccountSkypeoutPrecisionArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountSkypeoutPrecisionInNewThread);
			}
			else
			{
				gui.BeginInvoke(hi, new object[] { sender, args });
			}
			
		}

		public event OnAccountSkypeinNumbersHandler OnAccountSkypeinNumbers
		{
			add
			{
				OnAccountSkypeinNumbersHandler temp;
				do
				{
					temp = hj;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeinNumbersHandler>(ref hj, (OnAccountSkypeinNumbersHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountSkypeinNumbersHandler temp;
				do
				{
					temp = hj;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountSkypeinNumbersHandler>(ref hj, (OnAccountSkypeinNumbersHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountSkypeinNumbersInNewThread(object o)
		{
			OnAccountSkypeinNumbersArgs args = (OnAccountSkypeinNumbersArgs)o;
			hj(args.sender, args);
		}

	
		internal void FireOnAccountSkypeinNumbers(SktAccount sender, string value)
		{
			if (hj == null) return;
			OnAccountSkypeinNumbersArgs args = new OnAccountSkypeinNumbersArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountSkypeinNumbersInNewThread);
			}
			else
			{
				gui.BeginInvoke(hj, new object[] { sender, args });
			}
			
		}

		public event OnAccountCblsyncstatusHandler OnAccountCblsyncstatus
		{
			add
			{
				OnAccountCblsyncstatusHandler temp;
				do
				{
					temp = hk;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCblsyncstatusHandler>(ref hk, (OnAccountCblsyncstatusHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountCblsyncstatusHandler temp;
				do
				{
					temp = hk;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCblsyncstatusHandler>(ref hk, (OnAccountCblsyncstatusHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountCblsyncstatusInNewThread(object o)
		{
			OnAccountCblsyncstatusArgs args = (OnAccountCblsyncstatusArgs)o;
			hk(args.sender, args);
		}

	
		internal void FireOnAccountCblsyncstatus(SktAccount sender, SktAccount.CBLSYNCSTATUS value)
		{
			if (hk == null) return;
			OnAccountCblsyncstatusArgs args = new OnAccountCblsyncstatusArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountCblsyncstatusInNewThread);
			}
			else
			{
				gui.BeginInvoke(hk, new object[] { sender, args });
			}
			
		}

		public event OnAccountOfflineCallforwardHandler OnAccountOfflineCallforward
		{
			add
			{
				OnAccountOfflineCallforwardHandler temp;
				do
				{
					temp = hl;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountOfflineCallforwardHandler>(ref hl, (OnAccountOfflineCallforwardHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountOfflineCallforwardHandler temp;
				do
				{
					temp = hl;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountOfflineCallforwardHandler>(ref hl, (OnAccountOfflineCallforwardHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountOfflineCallforwardInNewThread(object o)
		{
			OnAccountOfflineCallforwardArgs args = (OnAccountOfflineCallforwardArgs)o;
			hl(args.sender, args);
		}

	
		internal void FireOnAccountOfflineCallforward(SktAccount sender, string value)
		{
			if (hl == null) return;
			OnAccountOfflineCallforwardArgs args = new OnAccountOfflineCallforwardArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountOfflineCallforwardInNewThread);
			}
			else
			{
				gui.BeginInvoke(hl, new object[] { sender, args });
			}
			
		}

		public event OnAccountChatPolicyHandler OnAccountChatPolicy
		{
			add
			{
				OnAccountChatPolicyHandler temp;
				do
				{
					temp = hm;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountChatPolicyHandler>(ref hm, (OnAccountChatPolicyHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountChatPolicyHandler temp;
				do
				{
					temp = hm;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountChatPolicyHandler>(ref hm, (OnAccountChatPolicyHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountChatPolicyInNewThread(object o)
		{
			OnAccountChatPolicyArgs args = (OnAccountChatPolicyArgs)o;
			hm(args.sender, args);
		}

	
		internal void FireOnAccountChatPolicy(SktAccount sender, SktAccount.CHATPOLICY value)
		{
			if (hm == null) return;
			OnAccountChatPolicyArgs args = new OnAccountChatPolicyArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountChatPolicyInNewThread);
			}
			else
			{
				gui.BeginInvoke(hm, new object[] { sender, args });
			}
			
		}

		public event OnAccountCyvotraCallPolicyHandler OnAccountCyvotraCallPolicy
		{
			add
			{
				OnAccountCyvotraCallPolicyHandler temp;
				do
				{
					temp = hn;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCyvotraCallPolicyHandler>(ref hn, (OnAccountCyvotraCallPolicyHandler)Delegate.Combine(temp, value), temp) != temp);
			}
			remove
			{
				OnAccountCyvotraCallPolicyHandler temp;
				do
				{
					temp = hn;
				} while(System.Threading.Interlocked.CompareExchange<OnAccountCyvotraCallPolicyHandler>(ref hn, (OnAccountCyvotraCallPolicyHandler)Delegate.Remove(temp, value), temp) != temp);
			}
		}

		internal void OnAccountCyvotraCallPolicyInNewThread(object o)
		{
			OnAccountCyvotraCallPolicyArgs args = (OnAccountCyvotraCallPolicyArgs)o;
			hn(args.sender, args);
		}

	
		internal void FireOnAccountCyvotraCallPolicy(SktAccount sender, SktAccount.SKYPECALLPOLICY value)
		{
			if (hn == null) return;
			OnAccountCyvotraCallPolicyArgs args = new OnAccountCyvotraCallPolicyArgs(sender, value);
			if (gui == null)
			{
				FireCallbackInSeparateThread(args, OnAccountCyvotraCallPolicyInNewThread);
			}
			else
			{
				gui.BeginInvoke(hn, new object[] { sender, args });
			}
			
		}



	}
}
