using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using ValriTec.Builtins;
using ValriTec.Defines;

namespace ValriTec
{
	public partial class SktEvents : SktEventsBase
	{
		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountGender(SktAccount sender, uint value) {
			// No handler? Nobody is interested, skipping notification
			if (ic == null) return;
			SktEvents.OnAccountGenderArgs args = new SktEvents.OnAccountGenderArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ic, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountGenderInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountLanguagesInNewThread(object o) {
			SktEvents.OnAccountLanguagesArgs args = (SktEvents.OnAccountLanguagesArgs)o;
			ie(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountLanguages(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ie == null) return;
			SktEvents.OnAccountLanguagesArgs args = new SktEvents.OnAccountLanguagesArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ie, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountLanguagesInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountCountryInNewThread(object o) {
			SktEvents.OnAccountCountryArgs args = (SktEvents.OnAccountCountryArgs)o;
			ig(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountCountry(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ig == null) return;
			SktEvents.OnAccountCountryArgs args = new SktEvents.OnAccountCountryArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ig, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountCountryInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountProvinceInNewThread(object o) {
			SktEvents.OnAccountProvinceArgs args = (SktEvents.OnAccountProvinceArgs)o;
			ih(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountProvince(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ih == null) return;
			SktEvents.OnAccountProvinceArgs args = new SktEvents.OnAccountProvinceArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ih, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountProvinceInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountCityInNewThread(object o) {
			SktEvents.OnAccountCityArgs args = (SktEvents.OnAccountCityArgs)o;
			ii(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountCity(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ii == null) return;
			SktEvents.OnAccountCityArgs args = new SktEvents.OnAccountCityArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ii, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountCityInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountPhoneHomeInNewThread(object o) {
			SktEvents.OnAccountPhoneHomeArgs args = (SktEvents.OnAccountPhoneHomeArgs)o;
			ij(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountPhoneHome(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ij == null) return;
			SktEvents.OnAccountPhoneHomeArgs args = new SktEvents.OnAccountPhoneHomeArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ij, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountPhoneHomeInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountPhoneOfficeInNewThread(object o) {
			SktEvents.OnAccountPhoneOfficeArgs args = (SktEvents.OnAccountPhoneOfficeArgs)o;
			ik(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountPhoneOffice(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ik == null) return;
			SktEvents.OnAccountPhoneOfficeArgs args = new SktEvents.OnAccountPhoneOfficeArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ik, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountPhoneOfficeInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountPhoneMobileInNewThread(object o) {
			SktEvents.OnAccountPhoneMobileArgs args = (SktEvents.OnAccountPhoneMobileArgs)o;
			il(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountPhoneMobile(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (il == null) return;
			SktEvents.OnAccountPhoneMobileArgs args = new SktEvents.OnAccountPhoneMobileArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(il, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountPhoneMobileInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountEmailsInNewThread(object o) {
			SktEvents.OnAccountEmailsArgs args = (SktEvents.OnAccountEmailsArgs)o;
			im(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountEmails(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (im == null) return;
			SktEvents.OnAccountEmailsArgs args = new SktEvents.OnAccountEmailsArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(im, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountEmailsInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountHomepageInNewThread(object o) {
			SktEvents.OnAccountHomepageArgs args = (SktEvents.OnAccountHomepageArgs)o;
			io(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountHomepage(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (io == null) return;
			SktEvents.OnAccountHomepageArgs args = new SktEvents.OnAccountHomepageArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(io, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountHomepageInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountAboutInNewThread(object o) {
			SktEvents.OnAccountAboutArgs args = (SktEvents.OnAccountAboutArgs)o;
			ip(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountAbout(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ip == null) return;
			SktEvents.OnAccountAboutArgs args = new SktEvents.OnAccountAboutArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ip, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountAboutInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountProfileTimestampInNewThread(object o) {
			SktEvents.OnAccountProfileTimestampArgs args = (SktEvents.OnAccountProfileTimestampArgs)o;
			iq(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountProfileTimestamp(SktAccount sender, DateTime value) {
			// No handler? Nobody is interested, skipping notification
			if (iq == null) return;
			SktEvents.OnAccountProfileTimestampArgs args = new SktEvents.OnAccountProfileTimestampArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(iq, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountProfileTimestampInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountMoodTextInNewThread(object o) {
			SktEvents.OnAccountMoodTextArgs args = (SktEvents.OnAccountMoodTextArgs)o;
			ir(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountMoodText(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ir == null) return;
			SktEvents.OnAccountMoodTextArgs args = new SktEvents.OnAccountMoodTextArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ir, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountMoodTextInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountTimezoneInNewThread(object o) {
			SktEvents.OnAccountTimezoneArgs args = (SktEvents.OnAccountTimezoneArgs)o;
			it(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountTimezone(SktAccount sender, uint value) {
			// No handler? Nobody is interested, skipping notification
			if (it == null) return;
			SktEvents.OnAccountTimezoneArgs args = new SktEvents.OnAccountTimezoneArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(it, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountTimezoneInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountNrofAuthedBuddiesInNewThread(object o) {
			SktEvents.OnAccountNrofAuthedBuddiesArgs args = (SktEvents.OnAccountNrofAuthedBuddiesArgs)o;
			iu(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountNrofAuthedBuddies(SktAccount sender, uint value) {
			// No handler? Nobody is interested, skipping notification
			if (iu == null) return;
			SktEvents.OnAccountNrofAuthedBuddiesArgs args = new SktEvents.OnAccountNrofAuthedBuddiesArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(iu, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountNrofAuthedBuddiesInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountAvailabilityInNewThread(object o) {
			SktEvents.OnAccountAvailabilityArgs args = (SktEvents.OnAccountAvailabilityArgs)o;
			iv(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountAvailability(SktAccount sender, SktContact.AVAILABILITY value) {
			// No handler? Nobody is interested, skipping notification
			if (iv == null) return;
			SktEvents.OnAccountAvailabilityArgs args = new SktEvents.OnAccountAvailabilityArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(iv, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountAvailabilityInNewThread));
		}

		public event SktEvents.OnAccountLanguagesHandler OnAccountLanguages {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountLanguagesHandler oldHandler;
				SktEvents.OnAccountLanguagesHandler newHandler;
				do {
					oldHandler = this.ie;
					newHandler = (SktEvents.OnAccountLanguagesHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountLanguagesHandler>(ref this.ie, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountLanguagesHandler oldHandler;
				SktEvents.OnAccountLanguagesHandler newHandler;
				do {
					oldHandler = this.ie;
					newHandler = (SktEvents.OnAccountLanguagesHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountLanguagesHandler>(ref this.ie, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountCountryHandler OnAccountCountry {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountCountryHandler oldHandler;
				SktEvents.OnAccountCountryHandler newHandler;
				do {
					oldHandler = this.ig;
					newHandler = (SktEvents.OnAccountCountryHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountCountryHandler>(ref this.ig, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountCountryHandler oldHandler;
				SktEvents.OnAccountCountryHandler newHandler;
				do {
					oldHandler = this.ig;
					newHandler = (SktEvents.OnAccountCountryHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountCountryHandler>(ref this.ig, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountProvinceHandler OnAccountProvince {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountProvinceHandler oldHandler;
				SktEvents.OnAccountProvinceHandler newHandler;
				do {
					oldHandler = this.ih;
					newHandler = (SktEvents.OnAccountProvinceHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountProvinceHandler>(ref this.ih, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountProvinceHandler oldHandler;
				SktEvents.OnAccountProvinceHandler newHandler;
				do {
					oldHandler = this.ih;
					newHandler = (SktEvents.OnAccountProvinceHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountProvinceHandler>(ref this.ih, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountCityHandler OnAccountCity {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountCityHandler oldHandler;
				SktEvents.OnAccountCityHandler newHandler;
				do {
					oldHandler = this.ii;
					newHandler = (SktEvents.OnAccountCityHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountCityHandler>(ref this.ii, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountCityHandler oldHandler;
				SktEvents.OnAccountCityHandler newHandler;
				do {
					oldHandler = this.ii;
					newHandler = (SktEvents.OnAccountCityHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountCityHandler>(ref this.ii, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountPhoneHomeHandler OnAccountPhoneHome {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountPhoneHomeHandler oldHandler;
				SktEvents.OnAccountPhoneHomeHandler newHandler;
				do {
					oldHandler = this.ij;
					newHandler = (SktEvents.OnAccountPhoneHomeHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneHomeHandler>(ref this.ij, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountPhoneHomeHandler oldHandler;
				SktEvents.OnAccountPhoneHomeHandler newHandler;
				do {
					oldHandler = this.ij;
					newHandler = (SktEvents.OnAccountPhoneHomeHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneHomeHandler>(ref this.ij, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountPhoneOfficeHandler OnAccountPhoneOffice {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountPhoneOfficeHandler oldHandler;
				SktEvents.OnAccountPhoneOfficeHandler newHandler;
				do {
					oldHandler = this.ik;
					newHandler = (SktEvents.OnAccountPhoneOfficeHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneOfficeHandler>(ref this.ik, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountPhoneOfficeHandler oldHandler;
				SktEvents.OnAccountPhoneOfficeHandler newHandler;
				do {
					oldHandler = this.ik;
					newHandler = (SktEvents.OnAccountPhoneOfficeHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneOfficeHandler>(ref this.ik, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountPhoneMobileHandler OnAccountPhoneMobile {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountPhoneMobileHandler oldHandler;
				SktEvents.OnAccountPhoneMobileHandler newHandler;
				do {
					oldHandler = this.il;
					newHandler = (SktEvents.OnAccountPhoneMobileHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneMobileHandler>(ref this.il, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountPhoneMobileHandler oldHandler;
				SktEvents.OnAccountPhoneMobileHandler newHandler;
				do {
					oldHandler = this.il;
					newHandler = (SktEvents.OnAccountPhoneMobileHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneMobileHandler>(ref this.il, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountEmailsHandler OnAccountEmails {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountEmailsHandler oldHandler;
				SktEvents.OnAccountEmailsHandler newHandler;
				do {
					oldHandler = this.im;
					newHandler = (SktEvents.OnAccountEmailsHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountEmailsHandler>(ref this.im, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountEmailsHandler oldHandler;
				SktEvents.OnAccountEmailsHandler newHandler;
				do {
					oldHandler = this.im;
					newHandler = (SktEvents.OnAccountEmailsHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountEmailsHandler>(ref this.im, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountHomepageHandler OnAccountHomepage {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountHomepageHandler oldHandler;
				SktEvents.OnAccountHomepageHandler newHandler;
				do {
					oldHandler = this.io;
					newHandler = (SktEvents.OnAccountHomepageHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountHomepageHandler>(ref this.io, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountHomepageHandler oldHandler;
				SktEvents.OnAccountHomepageHandler newHandler;
				do {
					oldHandler = this.io;
					newHandler = (SktEvents.OnAccountHomepageHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountHomepageHandler>(ref this.io, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountAboutHandler OnAccountAbout {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountAboutHandler oldHandler;
				SktEvents.OnAccountAboutHandler newHandler;
				do {
					oldHandler = this.ip;
					newHandler = (SktEvents.OnAccountAboutHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAboutHandler>(ref this.ip, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountAboutHandler oldHandler;
				SktEvents.OnAccountAboutHandler newHandler;
				do {
					oldHandler = this.ip;
					newHandler = (SktEvents.OnAccountAboutHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAboutHandler>(ref this.ip, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountProfileTimestampHandler OnAccountProfileTimestamp {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountProfileTimestampHandler oldHandler;
				SktEvents.OnAccountProfileTimestampHandler newHandler;
				do {
					oldHandler = this.iq;
					newHandler = (SktEvents.OnAccountProfileTimestampHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountProfileTimestampHandler>(ref this.iq, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountProfileTimestampHandler oldHandler;
				SktEvents.OnAccountProfileTimestampHandler newHandler;
				do {
					oldHandler = this.iq;
					newHandler = (SktEvents.OnAccountProfileTimestampHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountProfileTimestampHandler>(ref this.iq, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountMoodTextHandler OnAccountMoodText {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountMoodTextHandler oldHandler;
				SktEvents.OnAccountMoodTextHandler newHandler;
				do {
					oldHandler = this.ir;
					newHandler = (SktEvents.OnAccountMoodTextHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountMoodTextHandler>(ref this.ir, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountMoodTextHandler oldHandler;
				SktEvents.OnAccountMoodTextHandler newHandler;
				do {
					oldHandler = this.ir;
					newHandler = (SktEvents.OnAccountMoodTextHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountMoodTextHandler>(ref this.ir, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountTimezoneHandler OnAccountTimezone {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountTimezoneHandler oldHandler;
				SktEvents.OnAccountTimezoneHandler newHandler;
				do {
					oldHandler = this.it;
					newHandler = (SktEvents.OnAccountTimezoneHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountTimezoneHandler>(ref this.it, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountTimezoneHandler oldHandler;
				SktEvents.OnAccountTimezoneHandler newHandler;
				do {
					oldHandler = this.it;
					newHandler = (SktEvents.OnAccountTimezoneHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountTimezoneHandler>(ref this.it, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountNrofAuthedBuddiesHandler OnAccountNrofAuthedBuddies {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountNrofAuthedBuddiesHandler oldHandler;
				SktEvents.OnAccountNrofAuthedBuddiesHandler newHandler;
				do {
					oldHandler = this.iu;
					newHandler = (SktEvents.OnAccountNrofAuthedBuddiesHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountNrofAuthedBuddiesHandler>(ref this.iu, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountNrofAuthedBuddiesHandler oldHandler;
				SktEvents.OnAccountNrofAuthedBuddiesHandler newHandler;
				do {
					oldHandler = this.iu;
					newHandler = (SktEvents.OnAccountNrofAuthedBuddiesHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountNrofAuthedBuddiesHandler>(ref this.iu, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountAvailabilityHandler OnAccountAvailability {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountAvailabilityHandler oldHandler;
				SktEvents.OnAccountAvailabilityHandler newHandler;
				do {
					oldHandler = this.iv;
					newHandler = (SktEvents.OnAccountAvailabilityHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAvailabilityHandler>(ref this.iv, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountAvailabilityHandler oldHandler;
				SktEvents.OnAccountAvailabilityHandler newHandler;
				do {
					oldHandler = this.iv;
					newHandler = (SktEvents.OnAccountAvailabilityHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAvailabilityHandler>(ref this.iv, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountAvatarImageHandler OnAccountAvatarImage {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountAvatarImageHandler oldHandler;
				SktEvents.OnAccountAvatarImageHandler newHandler;
				do {
					oldHandler = this.iw;
					newHandler = (SktEvents.OnAccountAvatarImageHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAvatarImageHandler>(ref this.iw, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountAvatarImageHandler oldHandler;
				SktEvents.OnAccountAvatarImageHandler newHandler;
				do {
					oldHandler = this.iw;
					newHandler = (SktEvents.OnAccountAvatarImageHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAvatarImageHandler>(ref this.iw, newHandler, oldHandler));
			}
		}
	}
}
