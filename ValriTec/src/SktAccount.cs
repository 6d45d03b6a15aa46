/*
 * Mirrors one remote account object, identified by OID. Property values reach it in two ways:
 * pushed through DispatchPropertyUpdate, or pulled on first read by the P_ getters. Both paths
 * write the same volatile cache_ fields and set the same bit in the inherited cache BitArray. A
 * set bit means the field holds a value from the runtime, and a cleared bit makes the next getter
 * call fetch the value again under cyvotraRef.globalLock. Pushed updates are also forwarded to
 * cyvotraRef.events, with uint timestamps turned into DateTime on the way. The three action
 * methods encode a header and tagged parameters, submit them and decode an empty reply, all inside
 * globalLock.
 */
using System;
using System.Collections.Generic;

namespace ValriTec
{
    /// <summary>
    /// Each cached property owns one fixed bit index in cache. The same index must be used by its
    /// dispatcher case, its getter and its Fetch method, or a read and a push would disagree about
    /// whether the value is present.
    /// </summary>
    public class SktAccount : SktObject
    {
        /// <summary>
        /// FetchStatusFromRuntime casts a decoded uint straight to this type, and C# enum casts do
        /// not check range. A number other than 1 or 2 is therefore kept as an unnamed STATUS
        /// value.
        /// </summary>
        public enum STATUS
        {
            LOGGED_OUT = 1,
            LOGGED_IN = 2,
        };

        // values as sent by the runtime; no caller names a member
        public enum PWDCHANGESTATUS
        {
        };

        // values as sent by the runtime; no caller names a member
        public enum LOGOUTREASON
        {
        };

        // values as sent by the runtime; no caller names a member
        public enum COMMITSTATUS
        {
        };

        // values as sent by the runtime; no caller names a member
        public enum CBLSYNCSTATUS
        {
        };

        // values as sent by the runtime; no caller names a member
        public enum CHATPOLICY
        {
        };

        // values as sent by the runtime; no caller names a member
        public enum SKYPECALLPOLICY
        {
        };

        // profile property ids passed to SetStrProperty
        public enum PROPKEY
        {
            /// <summary>
            /// Same number as PropKeys.P_ABOUT. Passing (uint)PROPKEY.ABOUT to SetStrProperty sends
            /// the id that the P_ABOUT getter requests and that DispatchPropertyUpdate caches at
            /// bit 37.
            /// </summary>
            ABOUT = 18,
            /// <summary>
            /// Same number as PropKeys.P_MOOD_TEXT, so (uint)PROPKEY.MOOD_TEXT = 26 names the
            /// property cached at bit 39 and read by P_MOOD_TEXT.
            /// </summary>
            MOOD_TEXT = 26,
        };

        // arrays of objects are proxied using this class
        public class List : SktObjectList
        {
            // add operations
            public void Add(SktAccount item) { base.Add(item); }
            // element access operations
            new public SktAccount this[int index] { get { return (SktAccount)(base[index]); } }
        }

        /// <summary>
        /// These are the ids sent in property requests and matched by the DispatchPropertyUpdate
        /// switch. C# rejects duplicate constant case labels, so any two ids used as cases there
        /// must differ. Ids without a case end in the default branch and are dropped.
        /// </summary>
        public static class PropKeys
        {
            public const int P_STATUS = 70;
            public const int P_PWDCHANGESTATUS = 71;
            public const int P_LOGOUTREASON = 73;
            public const int P_COMMITSTATUS = 78;
            public const int P_SUGGESTED_SKYPENAME = 72;
            public const int P_SKYPEOUT_BALANCE_CURRENCY = 74;
            public const int P_SKYPEOUT_BALANCE = 75;
            public const int P_SKYPEOUT_PRECISION = 804;
            public const int P_SKYPEIN_NUMBERS = 76;
            public const int P_CBLSYNCSTATUS = 79;
            public const int P_OFFLINE_CALLFORWARD = 77;
            public const int P_CHAT_POLICY = 160;
            public const int P_CYVOTRA_CALL_POLICY = 161;
            public const int P_PSTN_CALL_POLICY = 162;
            public const int P_AVATAR_POLICY = 163;
            public const int P_BUDDYCOUNT_POLICY = 164;
            public const int P_TIMEZONE_POLICY = 165;
            public const int P_WEBPRESENCE_POLICY = 166;
            public const int P_PHONENUMBERS_POLICY = 168;
            public const int P_VOICEMAIL_POLICY = 169;
            public const int P_PARTNER_OPTEDOUT = 773;
            public const int P_SERVICE_PROVIDER_INFO = 800;
            public const int P_REGISTRATION_TIMESTAMP = 801;
            public const int P_NR_OF_OTHER_INSTANCES = 802;
            /// <summary>
            /// Ids from P_SKYPENAME through P_NROF_AUTHED_BUDDIES carry the same numbers as in
            /// SktContact.PropKeys. The two tables are separate, and each class keeps its own bit
            /// index for a shared id.
            /// </summary>
            public const int P_SKYPENAME = 4;
            public const int P_FULLNAME = 5;
            public const int P_BIRTHDAY = 7;
            public const int P_GENDER = 8;
            public const int P_LANGUAGES = 9;
            public const int P_COUNTRY = 10;
            public const int P_PROVINCE = 11;
            public const int P_CITY = 12;
            public const int P_PHONE_HOME = 13;
            public const int P_PHONE_OFFICE = 14;
            public const int P_PHONE_MOBILE = 15;
            public const int P_EMAILS = 16;
            public const int P_HOMEPAGE = 17;
            public const int P_ABOUT = 18;
            public const int P_PROFILE_TIMESTAMP = 19;
            public const int P_MOOD_TEXT = 26;
            public const int P_TIMEZONE = 27;
            public const int P_NROF_AUTHED_BUDDIES = 28;
            public const int P_AVAILABILITY = 34;
            public const int P_AVATAR_IMAGE = 37;
            public const int P_AVATAR_TIMESTAMP = 182;
            public const int P_MOOD_TIMESTAMP = 183;
            public const int P_RICH_MOOD_TEXT = 205;
        }

        /// <summary>
        /// Each field is written under globalLock by a fetch or by a dispatcher case. It is read by
        /// getters that test the bit outside the lock, which is why the fields are volatile.
        /// </summary>
        volatile SktAccount.STATUS cache_status;
        volatile SktAccount.PWDCHANGESTATUS cache_pwdchangestatus;
        volatile SktAccount.LOGOUTREASON cache_logoutreason;
        volatile SktAccount.COMMITSTATUS cache_commitstatus;
        volatile string cache_suggested_skypename;
        volatile string cache_skypeout_balance_currency;
        /// <summary>
        /// Stored exactly as received. No scaling with cache_skypeout_precision is applied anywhere
        /// in this class.
        /// </summary>
        volatile uint cache_skypeout_balance;
        volatile uint cache_skypeout_precision;
        volatile string cache_skypein_numbers;
        volatile SktAccount.CBLSYNCSTATUS cache_cblsyncstatus;
        volatile string cache_offline_callforward;
        volatile SktAccount.CHATPOLICY cache_chat_policy;
        volatile SktAccount.SKYPECALLPOLICY cache_cyvotra_call_policy;
        volatile string cache_skypename;
        volatile string cache_fullname;
        volatile uint cache_gender;
        volatile string cache_languages;
        volatile string cache_country;
        volatile string cache_province;
        volatile string cache_city;
        volatile string cache_phone_home;
        volatile string cache_phone_office;
        volatile string cache_phone_mobile;
        volatile string cache_emails;
        volatile string cache_homepage;
        volatile string cache_about;
        /// <summary>
        /// Like the avatar and mood timestamps, this holds the raw uint. Conversion to DateTime
        /// happens only when the matching event is fired.
        /// </summary>
        volatile uint cache_profile_timestamp;
        volatile string cache_mood_text;
        volatile uint cache_timezone;
        volatile uint cache_nrof_authed_buddies;
        volatile SktContact.AVAILABILITY cache_availability;
        /// <summary>
        /// No getter exists for this field. Within the class it is only handed, as the same array
        /// reference, to FireOnAccountAvatarImage.
        /// </summary>
        volatile byte[] cache_avatar_image;
        volatile uint cache_avatar_timestamp;
        volatile uint cache_mood_timestamp;
        volatile string cache_rich_mood_text;

        // base class overrides
        public override string ClassName { get { return "Account"; } }

        /// <summary>
        /// Sent as the class number by every AddMethodHeader call in this class. The Fetch methods
        /// pass the literal 5 to SubmitPropertyRequest instead, so the two must change together.
        /// </summary>
        public override UInt32 ClassId { get { return 5; } }

        /// <summary>
        /// This class declares no properties that refer to other objects. Any call here is treated
        /// as a fatal condition rather than mapped.
        /// </summary>
        internal override UInt32 MapPropIdToClassId(UInt32 propId)
        {
            cyvotraRef.FatalError("MapPropIdToClassId called for Account - the wrapper has no object properties for this class.");
            // Needed only to satisfy the compiler; it is the result callers see if FatalError
            // returns instead of stopping.
            return 0;
        }

        // This routine dispatches a property update event to all registered listeners
        internal override void DispatchPropertyUpdate(UInt32 propId, object value, bool hasValue)
        {
            // The message is concatenated only when logging is on. When hasValue is false the
            // value is left out, because it carries nothing meaningful.
            if (cyvotraRef.logging)
                cyvotraRef.Log("Prop -> Account." + propId + (hasValue ? " = " + value : " - update without value"));

            // store cache value
            switch (propId)
            {
                // Every case follows the same pattern. The bit is set to hasValue, the field is
                // overwritten only when a value came with the update, and then the event fires
                // with the field. For example, if LOGGED_IN is cached and an update arrives
                // without a value, bit 0 becomes false and listeners still receive LOGGED_IN. The
                // next P_STATUS read then goes to the runtime.
                case PropKeys.P_STATUS:
                    cache[0] = hasValue;
                    if (hasValue) cache_status = (SktAccount.STATUS)value;
                    cyvotraRef.events.FireOnAccountStatus(this, cache_status);
                    break;
                case PropKeys.P_PWDCHANGESTATUS:
                    cache[1] = hasValue;
                    if (hasValue) cache_pwdchangestatus = (SktAccount.PWDCHANGESTATUS)value;
                    cyvotraRef.events.FireOnAccountPwdchangestatus(this, cache_pwdchangestatus);
                    break;
                // The cast turns whatever number the runtime pushed into a LOGOUTREASON. The enum
                // has no named members, so listeners always receive a bare number.
                case PropKeys.P_LOGOUTREASON:
                    cache[2] = hasValue;
                    if (hasValue) cache_logoutreason = (SktAccount.LOGOUTREASON)value;
                    cyvotraRef.events.FireOnAccountLogoutreason(this, cache_logoutreason);
                    break;
                case PropKeys.P_COMMITSTATUS:
                    cache[3] = hasValue;
                    if (hasValue) cache_commitstatus = (SktAccount.COMMITSTATUS)value;
                    cyvotraRef.events.FireOnAccountCommitstatus(this, cache_commitstatus);
                    break;
                case PropKeys.P_SUGGESTED_SKYPENAME:
                    cache[4] = hasValue;
                    if (hasValue) cache_suggested_skypename = (string)value;
                    cyvotraRef.events.FireOnAccountSuggestedSkypename(this, cache_suggested_skypename);
                    break;
                case PropKeys.P_SKYPEOUT_BALANCE_CURRENCY:
                    cache[5] = hasValue;
                    if (hasValue) cache_skypeout_balance_currency = (string)value;
                    cyvotraRef.events.FireOnAccountSkypeoutBalanceCurrency(this, cache_skypeout_balance_currency);
                    break;
                // Forwarded as a plain uint. Interpreting it together with the precision value at
                // id 804 is left to listeners.
                case PropKeys.P_SKYPEOUT_BALANCE:
                    cache[6] = hasValue;
                    if (hasValue) cache_skypeout_balance = (uint)value;
                    cyvotraRef.events.FireOnAccountSkypeoutBalance(this, cache_skypeout_balance);
                    break;
                case PropKeys.P_SKYPEOUT_PRECISION:
                    cache[7] = hasValue;
                    if (hasValue) cache_skypeout_precision = (uint)value;
                    cyvotraRef.events.FireOnAccountSkypeoutPrecision(this, cache_skypeout_precision);
                    break;
                case PropKeys.P_SKYPEIN_NUMBERS:
                    cache[8] = hasValue;
                    if (hasValue) cache_skypein_numbers = (string)value;
                    cyvotraRef.events.FireOnAccountSkypeinNumbers(this, cache_skypein_numbers);
                    break;
                case PropKeys.P_CBLSYNCSTATUS:
                    cache[9] = hasValue;
                    if (hasValue) cache_cblsyncstatus = (SktAccount.CBLSYNCSTATUS)value;
                    cyvotraRef.events.FireOnAccountCblsyncstatus(this, cache_cblsyncstatus);
                    break;
                case PropKeys.P_OFFLINE_CALLFORWARD:
                    cache[10] = hasValue;
                    if (hasValue) cache_offline_callforward = (string)value;
                    cyvotraRef.events.FireOnAccountOfflineCallforward(this, cache_offline_callforward);
                    break;
                case PropKeys.P_CHAT_POLICY:
                    cache[11] = hasValue;
                    if (hasValue) cache_chat_policy = (SktAccount.CHATPOLICY)value;
                    cyvotraRef.events.FireOnAccountChatPolicy(this, cache_chat_policy);
                    break;
                case PropKeys.P_CYVOTRA_CALL_POLICY:
                    cache[12] = hasValue;
                    if (hasValue) cache_cyvotra_call_policy = (SktAccount.SKYPECALLPOLICY)value;
                    cyvotraRef.events.FireOnAccountCyvotraCallPolicy(this, cache_cyvotra_call_policy);
                    break;
                // P_SKYPENAME and P_FULLNAME only refresh the cache and raise no event. Their
                // changes are seen solely through the getters, which then return the pushed value
                // without contacting the runtime.
                case PropKeys.P_SKYPENAME:
                    // Bits 24 and 25 are the ones tested by the P_SKYPENAME and P_FULLNAME getters
                    // and set by their Fetch methods.
                    cache[24] = hasValue;
                    if (hasValue) cache_skypename = (string)value;
                    break;
                case PropKeys.P_FULLNAME:
                    cache[25] = hasValue;
                    if (hasValue) cache_fullname = (string)value;
                    break;
                case PropKeys.P_GENDER:
                    cache[27] = hasValue;
                    if (hasValue) cache_gender = (uint)value;
                    cyvotraRef.events.FireOnAccountGender(this, cache_gender);
                    break;
                case PropKeys.P_LANGUAGES:
                    cache[28] = hasValue;
                    if (hasValue) cache_languages = (string)value;
                    cyvotraRef.events.FireOnAccountLanguages(this, cache_languages);
                    break;
                case PropKeys.P_COUNTRY:
                    cache[29] = hasValue;
                    if (hasValue) cache_country = (string)value;
                    cyvotraRef.events.FireOnAccountCountry(this, cache_country);
                    break;
                case PropKeys.P_PROVINCE:
                    cache[30] = hasValue;
                    if (hasValue) cache_province = (string)value;
                    cyvotraRef.events.FireOnAccountProvince(this, cache_province);
                    break;
                case PropKeys.P_CITY:
                    cache[31] = hasValue;
                    if (hasValue) cache_city = (string)value;
                    cyvotraRef.events.FireOnAccountCity(this, cache_city);
                    break;
                case PropKeys.P_PHONE_HOME:
                    cache[32] = hasValue;
                    if (hasValue) cache_phone_home = (string)value;
                    cyvotraRef.events.FireOnAccountPhoneHome(this, cache_phone_home);
                    break;
                case PropKeys.P_PHONE_OFFICE:
                    cache[33] = hasValue;
                    if (hasValue) cache_phone_office = (string)value;
                    cyvotraRef.events.FireOnAccountPhoneOffice(this, cache_phone_office);
                    break;
                case PropKeys.P_PHONE_MOBILE:
                    cache[34] = hasValue;
                    if (hasValue) cache_phone_mobile = (string)value;
                    cyvotraRef.events.FireOnAccountPhoneMobile(this, cache_phone_mobile);
                    break;
                case PropKeys.P_EMAILS:
                    cache[35] = hasValue;
                    if (hasValue) cache_emails = (string)value;
                    cyvotraRef.events.FireOnAccountEmails(this, cache_emails);
                    break;
                case PropKeys.P_HOMEPAGE:
                    cache[36] = hasValue;
                    if (hasValue) cache_homepage = (string)value;
                    cyvotraRef.events.FireOnAccountHomepage(this, cache_homepage);
                    break;
                case PropKeys.P_ABOUT:
                    cache[37] = hasValue;
                    if (hasValue) cache_about = (string)value;
                    cyvotraRef.events.FireOnAccountAbout(this, cache_about);
                    break;
                case PropKeys.P_PROFILE_TIMESTAMP:
                    cache[38] = hasValue;
                    if (hasValue) cache_profile_timestamp = (uint)value;
                    // The event receives a DateTime made by UnixTimestampToDateTime, while
                    // cache_profile_timestamp keeps the uint. An update without a value converts
                    // the old number, which is 0 if nothing was ever stored.
                    cyvotraRef.events.FireOnAccountProfileTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_profile_timestamp));
                    break;
                case PropKeys.P_MOOD_TEXT:
                    cache[39] = hasValue;
                    if (hasValue) cache_mood_text = (string)value;
                    cyvotraRef.events.FireOnAccountMoodText(this, cache_mood_text);
                    break;
                case PropKeys.P_TIMEZONE:
                    cache[40] = hasValue;
                    if (hasValue) cache_timezone = (uint)value;
                    cyvotraRef.events.FireOnAccountTimezone(this, cache_timezone);
                    break;
                case PropKeys.P_NROF_AUTHED_BUDDIES:
                    cache[41] = hasValue;
                    if (hasValue) cache_nrof_authed_buddies = (uint)value;
                    cyvotraRef.events.FireOnAccountNrofAuthedBuddies(this, cache_nrof_authed_buddies);
                    break;
                case PropKeys.P_AVAILABILITY:
                    cache[42] = hasValue;
                    if (hasValue) cache_availability = (SktContact.AVAILABILITY)value;
                    cyvotraRef.events.FireOnAccountAvailability(this, cache_availability);
                    break;
                // The array reference is stored and passed on as received, so listeners and later
                // events share the same array object.
                case PropKeys.P_AVATAR_IMAGE:
                    cache[43] = hasValue;
                    if (hasValue) cache_avatar_image = (byte[])value;
                    cyvotraRef.events.FireOnAccountAvatarImage(this, cache_avatar_image);
                    break;
                case PropKeys.P_AVATAR_TIMESTAMP:
                    cache[44] = hasValue;
                    if (hasValue) cache_avatar_timestamp = (uint)value;
                    cyvotraRef.events.FireOnAccountAvatarTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_avatar_timestamp));
                    break;
                case PropKeys.P_MOOD_TIMESTAMP:
                    cache[45] = hasValue;
                    if (hasValue) cache_mood_timestamp = (uint)value;
                    cyvotraRef.events.FireOnAccountMoodTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_mood_timestamp));
                    break;
                case PropKeys.P_RICH_MOOD_TEXT:
                    cache[46] = hasValue;
                    if (hasValue) cache_rich_mood_text = (string)value;
                    cyvotraRef.events.FireOnAccountRichMoodText(this, cache_rich_mood_text);
                    break;
                default:
                    // no event and no reader for this property: the update is ignored
                    break;
            }
        }


        // class constructor
        public SktAccount(UInt32 ObjectID, SktCyvotra Cyvotra)
            : base(ObjectID, Cyvotra)
        {
            // 47 bits give indexes 0 through 46, and 46 (P_RICH_MOOD_TEXT) is the highest used
            // here. A new index must stay below the length, or BitArray throws
            // ArgumentOutOfRangeException. All bits start false, so each getter fetches on first
            // read unless a push arrived earlier.
            cache = new System.Collections.BitArray(47);
        }


        // property accessors
        public SktAccount.STATUS P_STATUS
        {
            // The bit is tested without the lock. Only when it is false does the getter take
            // globalLock and fetch. The field is then returned whether or not the fetch succeeded.
            get
            {
                if (cache[0] == false)
                    lock (cyvotraRef.globalLock)
                    FetchStatusFromRuntime();
                // After a failed fetch this returns the previous value. Before any value has
                // arrived that is 0, which is not a named STATUS member.
                return cache_status;
            }
        }
        internal void FetchStatusFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_STATUS from runtime");
            // Asks the runtime for this OID's P_STATUS under class 5. Nothing is decoded until
            // PropResponseWasOk has confirmed the reply for this id.
            cyvotraRef.transport.SubmitPropertyRequest(5, PropKeys.P_STATUS, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_STATUS) == true)
            {
                // DecodeUint reads the reply, and the cast keeps it unchecked: 2 becomes
                // LOGGED_IN, and an unknown number stays as it is.
                cache_status = (SktAccount.STATUS)cyvotraRef.decoder.DecodeUint();
                // The bit is set only on success. A refused request leaves it false, so the next
                // getter call tries again.
                cache[0] = true;
            }
            // Called after any decoding and on both the success and the failure path. Every
            // SubmitPropertyRequest is thus paired with one resume.
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        /// <summary>
        /// cache_skypename is null until a fetch succeeds or a push brings a value. A failed first
        /// fetch therefore makes this getter return null.
        /// </summary>
        public string P_SKYPENAME
        {
            get
            {
                if (cache[24] == false)
                    lock (cyvotraRef.globalLock)
                    FetchSkypenameFromRuntime();
                return cache_skypename;
            }
        }
        internal void FetchSkypenameFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_SKYPENAME from runtime");
            // The literal 5 must equal ClassId. The property id doubles as the key for checking
            // the reply on the next line.
            cyvotraRef.transport.SubmitPropertyRequest(5, PropKeys.P_SKYPENAME, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_SKYPENAME) == true)
            {
                // The value is stored before the bit is set, the same order used by every Fetch
                // method in this class.
                cache_skypename = cyvotraRef.decoder.DecodeString();
                cache[24] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        /// <summary>
        /// Shares bit 25 with the P_FULLNAME dispatcher case. A push of the full name therefore
        /// spares this getter a runtime round trip.
        /// </summary>
        public string P_FULLNAME
        {
            get
            {
                if (cache[25] == false)
                    lock (cyvotraRef.globalLock)
                    FetchFullnameFromRuntime();
                return cache_fullname;
            }
        }
        internal void FetchFullnameFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_FULLNAME from runtime");
            // Same request and resume sequence as FetchStatusFromRuntime, decoding a string
            // instead of a uint.
            cyvotraRef.transport.SubmitPropertyRequest(5, PropKeys.P_FULLNAME, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_FULLNAME) == true)
            {
                cache_fullname = cyvotraRef.decoder.DecodeString();
                cache[25] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        /// <summary>
        /// A SetStrProperty call with id 18 does not touch bit 37. This getter keeps returning the
        /// cached text until a P_ABOUT push or a refetch replaces it.
        /// </summary>
        public string P_ABOUT
        {
            get
            {
                if (cache[37] == false)
                    lock (cyvotraRef.globalLock)
                    FetchAboutFromRuntime();
                return cache_about;
            }
        }
        internal void FetchAboutFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_ABOUT from runtime");
            // Requests id 18, the same number as PROPKEY.ABOUT.
            cyvotraRef.transport.SubmitPropertyRequest(5, PropKeys.P_ABOUT, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_ABOUT) == true)
            {
                cache_about = cyvotraRef.decoder.DecodeString();
                cache[37] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        /// <summary>
        /// Reads bit 39, which the P_MOOD_TEXT dispatcher case sets or clears. A push without a
        /// value makes this getter refetch.
        /// </summary>
        public string P_MOOD_TEXT
        {
            get
            {
                if (cache[39] == false)
                    lock (cyvotraRef.globalLock)
                    FetchMoodTextFromRuntime();
                return cache_mood_text;
            }
        }
        internal void FetchMoodTextFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_MOOD_TEXT from runtime");
            // Requests id 26, which SetStrProperty also accepts through PROPKEY.MOOD_TEXT.
            cyvotraRef.transport.SubmitPropertyRequest(5, PropKeys.P_MOOD_TEXT, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_MOOD_TEXT) == true)
            {
                cache_mood_text = cyvotraRef.decoder.DecodeString();
                cache[39] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }


        /// <summary>
        /// Calls method 1 of ClassId on this OID, with the password as string tag 1 and the two
        /// flags as bool tags 2 and 3. Encoding, submission and reply decoding stay inside one
        /// globalLock block, because encoder, transport and decoder belong to cyvotraRef and serve
        /// every object that uses it.
        /// </summary>
        public void LoginWithPassword(string password, bool savePwd, bool saveDataLocally)
        {
            // Only the method name is logged; no parameter value is written.
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Account.LoginWithPassword");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                // The returned methodID is the one handed to SubmitMethodRequest. Parameters are
                // added between the header and the submission.
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 1, OID);
                cyvotraRef.encoder.AddStringParam(1, password);
                cyvotraRef.encoder.AddBoolParam(2, savePwd);
                cyvotraRef.encoder.AddBoolParam(3, saveDataLocally);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                // Nothing is returned to the caller. Account state such as P_STATUS changes only
                // through later pushes or fetches.
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktAccount.LoginWithPassword");
            }
        }

        /// <summary>
        /// AddEnumParam sends the member's number, so SktContact.AVAILABILITY.AWAY goes out as 8.
        /// This method leaves cache_availability and bit 42 untouched; the cached value changes
        /// only when DispatchPropertyUpdate receives P_AVAILABILITY.
        /// </summary>
        public void SetAvailability(SktContact.AVAILABILITY availability)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Account.SetAvailability");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 2, OID);
                cyvotraRef.encoder.AddEnumParam(1, (uint)availability);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktAccount.SetAvailability");
            }
        }

        /// <summary>
        /// propKey is sent as uint tag 1 without any check. PROPKEY members fit once cast, as in
        /// (uint)PROPKEY.MOOD_TEXT, which sends 26. The local cache_mood_text is not updated here,
        /// so P_MOOD_TEXT returns the old text until a push or refetch.
        /// </summary>
        public void SetStrProperty(uint propKey, string value)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Account.SetStrProperty");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                // Method number 3 for this class, after LoginWithPassword (1) and SetAvailability
                // (2).
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 3, OID);
                cyvotraRef.encoder.AddUintParam(1, propKey);
                cyvotraRef.encoder.AddStringParam(2, value);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktAccount.SetStrProperty");
            }
        }

        /// <summary>
        /// Every eventId ends in FatalError, because this class routes no events.
        /// </summary>
        internal override void DispatchEvent(UInt32 eventId)
        {
            cyvotraRef.FatalError("Event dispatcher fired for Account - the wrapper has no events for this class.");
        }
    }
}
