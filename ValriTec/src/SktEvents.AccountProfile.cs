using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;


namespace ValriTec
{
	public partial class SktEvents : SktEventsBase
	{
		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountGender(SktAccount sender, uint value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnGender == null) return;
			SktEvents.OnAccountGenderArgs args = new SktEvents.OnAccountGenderArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnGender, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountGenderInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountLanguagesInNewThread(object o) {
			SktEvents.OnAccountLanguagesArgs args = (SktEvents.OnAccountLanguagesArgs)o;
			ehForAccountOnLanguages?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountLanguages(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnLanguages == null) return;
			SktEvents.OnAccountLanguagesArgs args = new SktEvents.OnAccountLanguagesArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnLanguages, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountLanguagesInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountCountryInNewThread(object o) {
			SktEvents.OnAccountCountryArgs args = (SktEvents.OnAccountCountryArgs)o;
			ehForAccountOnCountry?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountCountry(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnCountry == null) return;
			SktEvents.OnAccountCountryArgs args = new SktEvents.OnAccountCountryArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnCountry, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountCountryInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountProvinceInNewThread(object o) {
			SktEvents.OnAccountProvinceArgs args = (SktEvents.OnAccountProvinceArgs)o;
			ehForAccountOnProvince?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountProvince(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnProvince == null) return;
			SktEvents.OnAccountProvinceArgs args = new SktEvents.OnAccountProvinceArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnProvince, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountProvinceInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountCityInNewThread(object o) {
			SktEvents.OnAccountCityArgs args = (SktEvents.OnAccountCityArgs)o;
			ehForAccountOnCity?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountCity(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnCity == null) return;
			SktEvents.OnAccountCityArgs args = new SktEvents.OnAccountCityArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnCity, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountCityInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountPhoneHomeInNewThread(object o) {
			SktEvents.OnAccountPhoneHomeArgs args = (SktEvents.OnAccountPhoneHomeArgs)o;
			ehForAccountOnPhoneHome?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountPhoneHome(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnPhoneHome == null) return;
			SktEvents.OnAccountPhoneHomeArgs args = new SktEvents.OnAccountPhoneHomeArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnPhoneHome, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountPhoneHomeInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountPhoneOfficeInNewThread(object o) {
			SktEvents.OnAccountPhoneOfficeArgs args = (SktEvents.OnAccountPhoneOfficeArgs)o;
			ehForAccountOnPhoneOffice?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountPhoneOffice(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnPhoneOffice == null) return;
			SktEvents.OnAccountPhoneOfficeArgs args = new SktEvents.OnAccountPhoneOfficeArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnPhoneOffice, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountPhoneOfficeInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountPhoneMobileInNewThread(object o) {
			SktEvents.OnAccountPhoneMobileArgs args = (SktEvents.OnAccountPhoneMobileArgs)o;
			ehForAccountOnPhoneMobile?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountPhoneMobile(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnPhoneMobile == null) return;
			SktEvents.OnAccountPhoneMobileArgs args = new SktEvents.OnAccountPhoneMobileArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnPhoneMobile, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountPhoneMobileInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountEmailsInNewThread(object o) {
			SktEvents.OnAccountEmailsArgs args = (SktEvents.OnAccountEmailsArgs)o;
			ehForAccountOnEmails?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountEmails(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnEmails == null) return;
			SktEvents.OnAccountEmailsArgs args = new SktEvents.OnAccountEmailsArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnEmails, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountEmailsInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountHomepageInNewThread(object o) {
			SktEvents.OnAccountHomepageArgs args = (SktEvents.OnAccountHomepageArgs)o;
			ehForAccountOnHomepage?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountHomepage(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnHomepage == null) return;
			SktEvents.OnAccountHomepageArgs args = new SktEvents.OnAccountHomepageArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnHomepage, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountHomepageInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountAboutInNewThread(object o) {
			SktEvents.OnAccountAboutArgs args = (SktEvents.OnAccountAboutArgs)o;
			ehForAccountOnAbout?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountAbout(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnAbout == null) return;
			SktEvents.OnAccountAboutArgs args = new SktEvents.OnAccountAboutArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnAbout, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountAboutInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountProfileTimestampInNewThread(object o) {
			SktEvents.OnAccountProfileTimestampArgs args = (SktEvents.OnAccountProfileTimestampArgs)o;
			ehForAccountOnProfileTimestamp?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountProfileTimestamp(SktAccount sender, DateTime value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnProfileTimestamp == null) return;
			SktEvents.OnAccountProfileTimestampArgs args = new SktEvents.OnAccountProfileTimestampArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnProfileTimestamp, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountProfileTimestampInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountMoodTextInNewThread(object o) {
			SktEvents.OnAccountMoodTextArgs args = (SktEvents.OnAccountMoodTextArgs)o;
			ehForAccountOnMoodText?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountMoodText(SktAccount sender, String value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnMoodText == null) return;
			SktEvents.OnAccountMoodTextArgs args = new SktEvents.OnAccountMoodTextArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnMoodText, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountMoodTextInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountTimezoneInNewThread(object o) {
			SktEvents.OnAccountTimezoneArgs args = (SktEvents.OnAccountTimezoneArgs)o;
			ehForAccountOnTimezone?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountTimezone(SktAccount sender, uint value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnTimezone == null) return;
			SktEvents.OnAccountTimezoneArgs args = new SktEvents.OnAccountTimezoneArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnTimezone, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountTimezoneInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountNrofAuthedBuddiesInNewThread(object o) {
			SktEvents.OnAccountNrofAuthedBuddiesArgs args = (SktEvents.OnAccountNrofAuthedBuddiesArgs)o;
			ehForAccountOnNrofAuthedBuddies?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountNrofAuthedBuddies(SktAccount sender, uint value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnNrofAuthedBuddies == null) return;
			SktEvents.OnAccountNrofAuthedBuddiesArgs args = new SktEvents.OnAccountNrofAuthedBuddiesArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnNrofAuthedBuddies, new object[] { sender, args });
				return;
			}
			FireCallbackInSeparateThread(args, new ParameterizedThreadStart(OnAccountNrofAuthedBuddiesInNewThread));
		}

		// each event field must have own Thread invoker
		internal void OnAccountAvailabilityInNewThread(object o) {
			SktEvents.OnAccountAvailabilityArgs args = (SktEvents.OnAccountAvailabilityArgs)o;
			ehForAccountOnAvailability?.Invoke(args.sender, args);
		}

		// each event field must have these accessors, which must be used internaly (instead onXXX(Handler))
		internal void FireOnAccountAvailability(SktAccount sender, SktContact.AVAILABILITY value) {
			// No handler? Nobody is interested, skipping notification
			if (ehForAccountOnAvailability == null) return;
			SktEvents.OnAccountAvailabilityArgs args = new SktEvents.OnAccountAvailabilityArgs(sender, value);
			if (this.gui != null) {
				gui.BeginInvoke(ehForAccountOnAvailability, new object[] { sender, args });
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
					oldHandler = this.ehForAccountOnLanguages;
					newHandler = (SktEvents.OnAccountLanguagesHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountLanguagesHandler>(ref this.ehForAccountOnLanguages, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountLanguagesHandler oldHandler;
				SktEvents.OnAccountLanguagesHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnLanguages;
					newHandler = (SktEvents.OnAccountLanguagesHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountLanguagesHandler>(ref this.ehForAccountOnLanguages, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountCountryHandler OnAccountCountry {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountCountryHandler oldHandler;
				SktEvents.OnAccountCountryHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnCountry;
					newHandler = (SktEvents.OnAccountCountryHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountCountryHandler>(ref this.ehForAccountOnCountry, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountCountryHandler oldHandler;
				SktEvents.OnAccountCountryHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnCountry;
					newHandler = (SktEvents.OnAccountCountryHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountCountryHandler>(ref this.ehForAccountOnCountry, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountProvinceHandler OnAccountProvince {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountProvinceHandler oldHandler;
				SktEvents.OnAccountProvinceHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnProvince;
					newHandler = (SktEvents.OnAccountProvinceHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountProvinceHandler>(ref this.ehForAccountOnProvince, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountProvinceHandler oldHandler;
				SktEvents.OnAccountProvinceHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnProvince;
					newHandler = (SktEvents.OnAccountProvinceHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountProvinceHandler>(ref this.ehForAccountOnProvince, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountCityHandler OnAccountCity {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountCityHandler oldHandler;
				SktEvents.OnAccountCityHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnCity;
					newHandler = (SktEvents.OnAccountCityHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountCityHandler>(ref this.ehForAccountOnCity, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountCityHandler oldHandler;
				SktEvents.OnAccountCityHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnCity;
					newHandler = (SktEvents.OnAccountCityHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountCityHandler>(ref this.ehForAccountOnCity, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountPhoneHomeHandler OnAccountPhoneHome {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountPhoneHomeHandler oldHandler;
				SktEvents.OnAccountPhoneHomeHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnPhoneHome;
					newHandler = (SktEvents.OnAccountPhoneHomeHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneHomeHandler>(ref this.ehForAccountOnPhoneHome, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountPhoneHomeHandler oldHandler;
				SktEvents.OnAccountPhoneHomeHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnPhoneHome;
					newHandler = (SktEvents.OnAccountPhoneHomeHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneHomeHandler>(ref this.ehForAccountOnPhoneHome, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountPhoneOfficeHandler OnAccountPhoneOffice {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountPhoneOfficeHandler oldHandler;
				SktEvents.OnAccountPhoneOfficeHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnPhoneOffice;
					newHandler = (SktEvents.OnAccountPhoneOfficeHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneOfficeHandler>(ref this.ehForAccountOnPhoneOffice, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountPhoneOfficeHandler oldHandler;
				SktEvents.OnAccountPhoneOfficeHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnPhoneOffice;
					newHandler = (SktEvents.OnAccountPhoneOfficeHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneOfficeHandler>(ref this.ehForAccountOnPhoneOffice, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountPhoneMobileHandler OnAccountPhoneMobile {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountPhoneMobileHandler oldHandler;
				SktEvents.OnAccountPhoneMobileHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnPhoneMobile;
					newHandler = (SktEvents.OnAccountPhoneMobileHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneMobileHandler>(ref this.ehForAccountOnPhoneMobile, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountPhoneMobileHandler oldHandler;
				SktEvents.OnAccountPhoneMobileHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnPhoneMobile;
					newHandler = (SktEvents.OnAccountPhoneMobileHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountPhoneMobileHandler>(ref this.ehForAccountOnPhoneMobile, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountEmailsHandler OnAccountEmails {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountEmailsHandler oldHandler;
				SktEvents.OnAccountEmailsHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnEmails;
					newHandler = (SktEvents.OnAccountEmailsHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountEmailsHandler>(ref this.ehForAccountOnEmails, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountEmailsHandler oldHandler;
				SktEvents.OnAccountEmailsHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnEmails;
					newHandler = (SktEvents.OnAccountEmailsHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountEmailsHandler>(ref this.ehForAccountOnEmails, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountHomepageHandler OnAccountHomepage {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountHomepageHandler oldHandler;
				SktEvents.OnAccountHomepageHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnHomepage;
					newHandler = (SktEvents.OnAccountHomepageHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountHomepageHandler>(ref this.ehForAccountOnHomepage, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountHomepageHandler oldHandler;
				SktEvents.OnAccountHomepageHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnHomepage;
					newHandler = (SktEvents.OnAccountHomepageHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountHomepageHandler>(ref this.ehForAccountOnHomepage, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountAboutHandler OnAccountAbout {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountAboutHandler oldHandler;
				SktEvents.OnAccountAboutHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnAbout;
					newHandler = (SktEvents.OnAccountAboutHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAboutHandler>(ref this.ehForAccountOnAbout, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountAboutHandler oldHandler;
				SktEvents.OnAccountAboutHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnAbout;
					newHandler = (SktEvents.OnAccountAboutHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAboutHandler>(ref this.ehForAccountOnAbout, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountProfileTimestampHandler OnAccountProfileTimestamp {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountProfileTimestampHandler oldHandler;
				SktEvents.OnAccountProfileTimestampHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnProfileTimestamp;
					newHandler = (SktEvents.OnAccountProfileTimestampHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountProfileTimestampHandler>(ref this.ehForAccountOnProfileTimestamp, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountProfileTimestampHandler oldHandler;
				SktEvents.OnAccountProfileTimestampHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnProfileTimestamp;
					newHandler = (SktEvents.OnAccountProfileTimestampHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountProfileTimestampHandler>(ref this.ehForAccountOnProfileTimestamp, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountMoodTextHandler OnAccountMoodText {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountMoodTextHandler oldHandler;
				SktEvents.OnAccountMoodTextHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnMoodText;
					newHandler = (SktEvents.OnAccountMoodTextHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountMoodTextHandler>(ref this.ehForAccountOnMoodText, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountMoodTextHandler oldHandler;
				SktEvents.OnAccountMoodTextHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnMoodText;
					newHandler = (SktEvents.OnAccountMoodTextHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountMoodTextHandler>(ref this.ehForAccountOnMoodText, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountTimezoneHandler OnAccountTimezone {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountTimezoneHandler oldHandler;
				SktEvents.OnAccountTimezoneHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnTimezone;
					newHandler = (SktEvents.OnAccountTimezoneHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountTimezoneHandler>(ref this.ehForAccountOnTimezone, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountTimezoneHandler oldHandler;
				SktEvents.OnAccountTimezoneHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnTimezone;
					newHandler = (SktEvents.OnAccountTimezoneHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountTimezoneHandler>(ref this.ehForAccountOnTimezone, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountNrofAuthedBuddiesHandler OnAccountNrofAuthedBuddies {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountNrofAuthedBuddiesHandler oldHandler;
				SktEvents.OnAccountNrofAuthedBuddiesHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnNrofAuthedBuddies;
					newHandler = (SktEvents.OnAccountNrofAuthedBuddiesHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountNrofAuthedBuddiesHandler>(ref this.ehForAccountOnNrofAuthedBuddies, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountNrofAuthedBuddiesHandler oldHandler;
				SktEvents.OnAccountNrofAuthedBuddiesHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnNrofAuthedBuddies;
					newHandler = (SktEvents.OnAccountNrofAuthedBuddiesHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountNrofAuthedBuddiesHandler>(ref this.ehForAccountOnNrofAuthedBuddies, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountAvailabilityHandler OnAccountAvailability {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountAvailabilityHandler oldHandler;
				SktEvents.OnAccountAvailabilityHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnAvailability;
					newHandler = (SktEvents.OnAccountAvailabilityHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAvailabilityHandler>(ref this.ehForAccountOnAvailability, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountAvailabilityHandler oldHandler;
				SktEvents.OnAccountAvailabilityHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnAvailability;
					newHandler = (SktEvents.OnAccountAvailabilityHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAvailabilityHandler>(ref this.ehForAccountOnAvailability, newHandler, oldHandler));
			}
		}

		public event SktEvents.OnAccountAvatarImageHandler OnAccountAvatarImage {
			// calls to += or -= will just modify local handler
			add {
				SktEvents.OnAccountAvatarImageHandler oldHandler;
				SktEvents.OnAccountAvatarImageHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnAvatarImage;
					newHandler = (SktEvents.OnAccountAvatarImageHandler)Delegate.Combine(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAvatarImageHandler>(ref this.ehForAccountOnAvatarImage, newHandler, oldHandler));
			}
			remove {
				SktEvents.OnAccountAvatarImageHandler oldHandler;
				SktEvents.OnAccountAvatarImageHandler newHandler;
				do {
					oldHandler = this.ehForAccountOnAvatarImage;
					newHandler = (SktEvents.OnAccountAvatarImageHandler)Delegate.Remove(oldHandler, value);
				} while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountAvatarImageHandler>(ref this.ehForAccountOnAvatarImage, newHandler, oldHandler));
			}
		}
	}
}
