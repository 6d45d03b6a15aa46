/*
 * Mirrors one remote contact object identified by OID, following the same cache scheme as
 * SktAccount. Runtime pushes arrive in DispatchPropertyUpdate, which records presence in the cache
 * BitArray, stores the value in a volatile cache_ field and usually raises an OnContact event. The
 * P_ getters fetch a missing value on first read. Getters and pushes share one bit per property,
 * so a push without a value sends the next read back to the runtime. The five action methods
 * encode a method number and tagged parameters under cyvotraRef.globalLock, submit, and decode the
 * reply before releasing the lock. Two of them return a single value taken from a prefilled
 * response array.
 */
using System;
using System.Collections.Generic;

namespace ValriTec
{
    /// <summary>
    /// A property's bit index must match across its dispatcher case, getter and Fetch method. For
    /// example, P_AVAILABILITY uses 29 in all three places.
    /// </summary>
    public class SktContact : SktObject
    {
        // values as sent by the runtime; no caller names a member
        public enum TYPE
        {
        };

        /// <summary>
        /// Also used by SktAccount's cache and SetAvailability. Members run without gaps from 1 to
        /// 18. A pushed or fetched number outside that range still casts, but names no member.
        /// </summary>
        public enum AVAILABILITY
        {
            OFFLINE = 1,
            OFFLINE_BUT_VM_ABLE = 2,
            OFFLINE_BUT_CF_ABLE = 3,
            ONLINE = 4,
            CYVOTRA_ME = 5,
            ONLINE_FROM_MOBILE = 6,
            CYVOTRA_ME_FROM_MOBILE = 7,
            AWAY = 8,
            NOT_AVAILABLE = 9,
            AWAY_FROM_MOBILE = 10,
            NOT_AVAILABLE_FROM_MOBILE = 11,
            DO_NOT_DISTURB = 12,
            DO_NOT_DISTURB_FROM_MOBILE = 13,
            INVISIBLE = 14,
            SKYPEOUT = 15,
            CONNECTING = 16,
            BLOCKED = 17,
            BLOCKED_SKYPEOUT = 18,
        };

        /// <summary>
        /// FetchGivenAuthlevelFromRuntime casts a decoded uint to this type. Before any value
        /// arrives cache_given_authlevel is 0, which is neither member.
        /// </summary>
        public enum AUTHLEVEL
        {
            AUTHORIZED_BY_ME = 1,
            BLOCKED_BY_ME = 2,
        };

        // arrays of objects are proxied using this class
        public class List : SktObjectList
        {
            // add operations
            public void Add(SktContact item) { base.Add(item); }
            // element access operations
            new public SktContact this[int index] { get { return (SktContact)(base[index]); } }
        }

        /// <summary>
        /// Only ids with a case in DispatchPropertyUpdate are cached. Others, such as P_GENDER,
        /// P_CAPABILITIES or P_POPULARITY_ORD, reach the default branch and are dropped. Adding a
        /// getter for one of them therefore also needs a case and a free bit.
        /// </summary>
        public static class PropKeys
        {
            public const int P_TYPE = 202;
            public const int P_SKYPENAME = 4;
            public const int P_PSTNNUMBER = 6;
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
            public const int P_AVATAR_IMAGE = 37;
            public const int P_MOOD_TEXT = 26;
            public const int P_RICH_MOOD_TEXT = 205;
            public const int P_TIMEZONE = 27;
            public const int P_CAPABILITIES = 36;
            public const int P_PROFILE_TIMESTAMP = 19;
            public const int P_NROF_AUTHED_BUDDIES = 28;
            public const int P_IPCOUNTRY = 29;
            public const int P_AVATAR_TIMESTAMP = 182;
            public const int P_MOOD_TIMESTAMP = 183;
            public const int P_RECEIVED_AUTHREQUEST = 20;
            public const int P_AUTHREQ_TIMESTAMP = 25;
            public const int P_LASTONLINE_TIMESTAMP = 35;
            public const int P_AVAILABILITY = 34;
            public const int P_DISPLAYNAME = 21;
            public const int P_REFRESHING = 22;
            public const int P_GIVEN_AUTHLEVEL = 23;
            public const int P_GIVEN_DISPLAYNAME = 33;
            public const int P_ASSIGNED_COMMENT = 180;
            public const int P_LASTUSED_TIMESTAMP = 39;
            public const int P_AUTHREQUEST_COUNT = 41;
            public const int P_ASSIGNED_PHONE1 = 184;
            public const int P_ASSIGNED_PHONE1_LABEL = 185;
            public const int P_ASSIGNED_PHONE2 = 186;
            public const int P_ASSIGNED_PHONE2_LABEL = 187;
            public const int P_ASSIGNED_PHONE3 = 188;
            public const int P_ASSIGNED_PHONE3_LABEL = 189;
            public const int P_POPULARITY_ORD = 42;
        }

        /// <summary>
        /// Volatile because getters read these fields after testing the bit outside globalLock,
        /// while fetches and dispatcher cases write them under it.
        /// </summary>
        volatile SktContact.TYPE cache_type;
        volatile string cache_skypename;
        volatile string cache_pstnnumber;
        volatile string cache_fullname;
        /// <summary>
        /// Forwarded as the raw uint, unlike the *_TIMESTAMP fields, which are converted with
        /// UnixTimestampToDateTime before their events fire.
        /// </summary>
        volatile uint cache_birthday;
        volatile string cache_city;
        volatile string cache_about;
        /// <summary>
        /// Handed out as the same array by P_AVATAR_IMAGE. Changes a caller makes to it are seen by
        /// later readers until a new array replaces the field.
        /// </summary>
        volatile byte[] cache_avatar_image;
        volatile string cache_mood_text;
        volatile uint cache_profile_timestamp;
        volatile uint cache_nrof_authed_buddies;
        volatile string cache_ipcountry;
        volatile uint cache_avatar_timestamp;
        volatile uint cache_mood_timestamp;
        volatile string cache_received_authrequest;
        volatile uint cache_authreq_timestamp;
        volatile uint cache_lastonline_timestamp;
        volatile SktContact.AVAILABILITY cache_availability;
        volatile string cache_displayname;
        /// <summary>
        /// Has no getter. It is read only to pass to FireOnContactRefreshing.
        /// </summary>
        volatile bool cache_refreshing;
        volatile SktContact.AUTHLEVEL cache_given_authlevel;
        volatile string cache_given_displayname;
        volatile string cache_assigned_comment;
        volatile uint cache_lastused_timestamp;

        // base class overrides
        public override string ClassName { get { return "Contact"; } }

        /// <summary>
        /// Used as the class number in AddMethodHeader. Every Fetch method passes the literal 2
        /// instead, so the two must change together.
        /// </summary>
        public override UInt32 ClassId { get { return 2; } }

        /// <summary>
        /// This class declares no object-valued properties. The call is treated as fatal, and 0 is
        /// what a caller gets if FatalError returns.
        /// </summary>
        internal override UInt32 MapPropIdToClassId(UInt32 propId)
        {
            cyvotraRef.FatalError("MapPropIdToClassId called for Contact - the wrapper has no object properties for this class.");
            return 0;
        }

        // This routine dispatches a property update event to all registered listeners
        internal override void DispatchPropertyUpdate(UInt32 propId, object value, bool hasValue)
        {
            // The message is built only when logging is on. A value-less update logs a fixed
            // phrase instead of the value.
            if (cyvotraRef.logging)
                cyvotraRef.Log("Prop -> Contact." + propId + (hasValue ? " = " + value : " - update without value"));

            // store cache value
            switch (propId)
            {
                // Each case follows the account pattern. The bit takes hasValue, the field is
                // written only when a value came, and the event then fires with the field, which
                // is stale or default when hasValue is false.
                case PropKeys.P_TYPE:
                    cache[0] = hasValue;
                    if (hasValue) cache_type = (SktContact.TYPE)value;
                    cyvotraRef.events.FireOnContactType(this, cache_type);
                    break;
                case PropKeys.P_SKYPENAME:
                    cache[1] = hasValue;
                    if (hasValue) cache_skypename = (string)value;
                    cyvotraRef.events.FireOnContactSkypename(this, cache_skypename);
                    break;
                case PropKeys.P_PSTNNUMBER:
                    cache[2] = hasValue;
                    if (hasValue) cache_pstnnumber = (string)value;
                    cyvotraRef.events.FireOnContactPstnnumber(this, cache_pstnnumber);
                    break;
                case PropKeys.P_FULLNAME:
                    cache[3] = hasValue;
                    if (hasValue) cache_fullname = (string)value;
                    cyvotraRef.events.FireOnContactFullname(this, cache_fullname);
                    break;
                // Cached at bit 4, but no getter reads that bit. The value reaches code outside
                // the class only through this event.
                case PropKeys.P_BIRTHDAY:
                    cache[4] = hasValue;
                    if (hasValue) cache_birthday = (uint)value;
                    cyvotraRef.events.FireOnContactBirthday(this, cache_birthday);
                    break;
                // CITY, ABOUT, AVATAR_IMAGE and MOOD_TEXT are cached silently, with no event.
                // Their getters, at bits 9, 15, 16 and 17, are the only way to observe these
                // pushes.
                case PropKeys.P_CITY:
                    cache[9] = hasValue;
                    if (hasValue) cache_city = (string)value;
                    break;
                case PropKeys.P_ABOUT:
                    cache[15] = hasValue;
                    if (hasValue) cache_about = (string)value;
                    break;
                case PropKeys.P_AVATAR_IMAGE:
                    cache[16] = hasValue;
                    if (hasValue) cache_avatar_image = (byte[])value;
                    break;
                case PropKeys.P_MOOD_TEXT:
                    cache[17] = hasValue;
                    if (hasValue) cache_mood_text = (string)value;
                    break;
                case PropKeys.P_PROFILE_TIMESTAMP:
                    cache[21] = hasValue;
                    if (hasValue) cache_profile_timestamp = (uint)value;
                    // The event receives the DateTime form, while cache_profile_timestamp keeps
                    // the uint. A push without a value converts the previous number, or 0.
                    cyvotraRef.events.FireOnContactProfileTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_profile_timestamp));
                    break;
                case PropKeys.P_NROF_AUTHED_BUDDIES:
                    cache[22] = hasValue;
                    if (hasValue) cache_nrof_authed_buddies = (uint)value;
                    cyvotraRef.events.FireOnContactNrofAuthedBuddies(this, cache_nrof_authed_buddies);
                    break;
                case PropKeys.P_IPCOUNTRY:
                    cache[23] = hasValue;
                    if (hasValue) cache_ipcountry = (string)value;
                    cyvotraRef.events.FireOnContactIpcountry(this, cache_ipcountry);
                    break;
                case PropKeys.P_AVATAR_TIMESTAMP:
                    cache[24] = hasValue;
                    if (hasValue) cache_avatar_timestamp = (uint)value;
                    cyvotraRef.events.FireOnContactAvatarTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_avatar_timestamp));
                    break;
                case PropKeys.P_MOOD_TIMESTAMP:
                    cache[25] = hasValue;
                    if (hasValue) cache_mood_timestamp = (uint)value;
                    cyvotraRef.events.FireOnContactMoodTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_mood_timestamp));
                    break;
                // Shares bit 26 with the P_RECEIVED_AUTHREQUEST getter. Unlike the silent cases
                // above, it is both cached and announced.
                case PropKeys.P_RECEIVED_AUTHREQUEST:
                    cache[26] = hasValue;
                    if (hasValue) cache_received_authrequest = (string)value;
                    cyvotraRef.events.FireOnContactReceivedAuthrequest(this, cache_received_authrequest);
                    break;
                case PropKeys.P_AUTHREQ_TIMESTAMP:
                    cache[27] = hasValue;
                    if (hasValue) cache_authreq_timestamp = (uint)value;
                    cyvotraRef.events.FireOnContactAuthreqTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_authreq_timestamp));
                    break;
                case PropKeys.P_LASTONLINE_TIMESTAMP:
                    cache[28] = hasValue;
                    if (hasValue) cache_lastonline_timestamp = (uint)value;
                    cyvotraRef.events.FireOnContactLastonlineTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_lastonline_timestamp));
                    break;
                // A push of 4 sets bit 29, stores ONLINE and fires the event. A later push of the
                // same id without a value clears bit 29 and fires again with ONLINE still in the
                // field. It also makes P_AVAILABILITY fetch on its next read.
                case PropKeys.P_AVAILABILITY:
                    cache[29] = hasValue;
                    if (hasValue) cache_availability = (SktContact.AVAILABILITY)value;
                    cyvotraRef.events.FireOnContactAvailability(this, cache_availability);
                    break;
                case PropKeys.P_DISPLAYNAME:
                    cache[30] = hasValue;
                    if (hasValue) cache_displayname = (string)value;
                    cyvotraRef.events.FireOnContactDisplayname(this, cache_displayname);
                    break;
                // The boxed value is unboxed as bool, so the runtime must push this id as a
                // boolean or the cast throws InvalidCastException.
                case PropKeys.P_REFRESHING:
                    cache[31] = hasValue;
                    if (hasValue) cache_refreshing = (bool)value;
                    cyvotraRef.events.FireOnContactRefreshing(this, cache_refreshing);
                    break;
                // Stored unchecked like the other enum casts. Listeners can receive numbers other
                // than 1 and 2.
                case PropKeys.P_GIVEN_AUTHLEVEL:
                    cache[32] = hasValue;
                    if (hasValue) cache_given_authlevel = (SktContact.AUTHLEVEL)value;
                    cyvotraRef.events.FireOnContactGivenAuthlevel(this, cache_given_authlevel);
                    break;
                case PropKeys.P_GIVEN_DISPLAYNAME:
                    cache[33] = hasValue;
                    if (hasValue) cache_given_displayname = (string)value;
                    cyvotraRef.events.FireOnContactGivenDisplayname(this, cache_given_displayname);
                    break;
                case PropKeys.P_ASSIGNED_COMMENT:
                    cache[34] = hasValue;
                    if (hasValue) cache_assigned_comment = (string)value;
                    cyvotraRef.events.FireOnContactAssignedComment(this, cache_assigned_comment);
                    break;
                case PropKeys.P_LASTUSED_TIMESTAMP:
                    cache[35] = hasValue;
                    if (hasValue) cache_lastused_timestamp = (uint)value;
                    cyvotraRef.events.FireOnContactLastusedTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_lastused_timestamp));
                    break;
                default:
                    // no event and no reader for this property: the update is ignored
                    break;
            }
        }


        // class constructor
        public SktContact(UInt32 ObjectID, SktCyvotra Cyvotra)
            : base(ObjectID, Cyvotra)
        {
            // 44 bits give indexes 0 to 43. The highest index used here is 35, for
            // P_LASTUSED_TIMESTAMP, which leaves room below the length for new properties.
            cache = new System.Collections.BitArray(44);
        }


        // property accessors
        public string P_SKYPENAME
        {
            get
            {
                // Tested outside the lock. When the bit is false the fetch runs under globalLock,
                // and the field is returned afterwards either way.
                if (cache[1] == false)
                    lock (cyvotraRef.globalLock)
                    FetchSkypenameFromRuntime();
                // null if neither a push nor a successful fetch has supplied a value yet.
                return cache_skypename;
            }
        }
        internal void FetchSkypenameFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_SKYPENAME from runtime");
            // The literal 2 is this class's ClassId. The property id is repeated in the reply
            // check below.
            cyvotraRef.transport.SubmitPropertyRequest(2, PropKeys.P_SKYPENAME, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_SKYPENAME) == true)
            {
                cache_skypename = cyvotraRef.decoder.DecodeString();
                cache[1] = true;
            }
            // Runs after decoding on success and also on failure, so the transport is resumed once
            // per request.
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_FULLNAME
        {
            get
            {
                // Bit 3 is shared with the P_FULLNAME dispatcher case, so a push fills this getter
                // without a round trip.
                if (cache[3] == false)
                    lock (cyvotraRef.globalLock)
                    FetchFullnameFromRuntime();
                return cache_fullname;
            }
        }
        internal void FetchFullnameFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_FULLNAME from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(2, PropKeys.P_FULLNAME, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_FULLNAME) == true)
            {
                cache_fullname = cyvotraRef.decoder.DecodeString();
                cache[3] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_CITY
        {
            get
            {
                // Bit 9 is only ever set by this fetch or a silent P_CITY push. A value-less push
                // clears it and forces a refetch.
                if (cache[9] == false)
                    lock (cyvotraRef.globalLock)
                    FetchCityFromRuntime();
                return cache_city;
            }
        }
        internal void FetchCityFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_CITY from runtime");
            // Follows the same request, check, decode and resume order as every other Fetch method
            // here.
            cyvotraRef.transport.SubmitPropertyRequest(2, PropKeys.P_CITY, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_CITY) == true)
            {
                cache_city = cyvotraRef.decoder.DecodeString();
                cache[9] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_ABOUT
        {
            get
            {
                // Bit 15 is cleared by a value-less P_ABOUT push, which raises no event, so the
                // first sign of the change is a refetch on read.
                if (cache[15] == false)
                    lock (cyvotraRef.globalLock)
                    FetchAboutFromRuntime();
                return cache_about;
            }
        }
        internal void FetchAboutFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_ABOUT from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(2, PropKeys.P_ABOUT, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_ABOUT) == true)
            {
                cache_about = cyvotraRef.decoder.DecodeString();
                cache[15] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        /// <summary>
        /// Returns the cached array reference itself, not a copy made here.
        /// </summary>
        public byte[] P_AVATAR_IMAGE
        {
            get
            {
                if (cache[16] == false)
                    lock (cyvotraRef.globalLock)
                    FetchAvatarImageFromRuntime();
                return cache_avatar_image;
            }
        }
        internal void FetchAvatarImageFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_AVATAR_IMAGE from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(2, PropKeys.P_AVATAR_IMAGE, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_AVATAR_IMAGE) == true)
            {
                // DecodeBinary is used here because this is the only byte[] property with a getter
                // in this class.
                cache_avatar_image = cyvotraRef.decoder.DecodeBinary();
                cache[16] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_MOOD_TEXT
        {
            get
            {
                // The text may have come from a silent P_MOOD_TEXT push; no event accompanies that
                // path.
                if (cache[17] == false)
                    lock (cyvotraRef.globalLock)
                    FetchMoodTextFromRuntime();
                return cache_mood_text;
            }
        }
        internal void FetchMoodTextFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_MOOD_TEXT from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(2, PropKeys.P_MOOD_TEXT, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_MOOD_TEXT) == true)
            {
                cache_mood_text = cyvotraRef.decoder.DecodeString();
                cache[17] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_RECEIVED_AUTHREQUEST
        {
            get
            {
                // Bit 26 is also set by pushes of id 20, which fire
                // FireOnContactReceivedAuthrequest.
                if (cache[26] == false)
                    lock (cyvotraRef.globalLock)
                    FetchReceivedAuthrequestFromRuntime();
                return cache_received_authrequest;
            }
        }
        internal void FetchReceivedAuthrequestFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_RECEIVED_AUTHREQUEST from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(2, PropKeys.P_RECEIVED_AUTHREQUEST, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_RECEIVED_AUTHREQUEST) == true)
            {
                cache_received_authrequest = cyvotraRef.decoder.DecodeString();
                cache[26] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public SktContact.AVAILABILITY P_AVAILABILITY
        {
            get
            {
                // Before any value arrives the field is 0, which is not an AVAILABILITY member. A
                // failed fetch at that point returns 0.
                if (cache[29] == false)
                    lock (cyvotraRef.globalLock)
                    FetchAvailabilityFromRuntime();
                return cache_availability;
            }
        }
        internal void FetchAvailabilityFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_AVAILABILITY from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(2, PropKeys.P_AVAILABILITY, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_AVAILABILITY) == true)
            {
                // The uint is cast unchecked, so 8 becomes AWAY and 19 stays an unnamed value.
                cache_availability = (SktContact.AVAILABILITY)cyvotraRef.decoder.DecodeUint();
                cache[29] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_DISPLAYNAME
        {
            get
            {
                if (cache[30] == false)
                    lock (cyvotraRef.globalLock)
                    FetchDisplaynameFromRuntime();
                return cache_displayname;
            }
        }
        internal void FetchDisplaynameFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_DISPLAYNAME from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(2, PropKeys.P_DISPLAYNAME, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_DISPLAYNAME) == true)
            {
                cache_displayname = cyvotraRef.decoder.DecodeString();
                cache[30] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public SktContact.AUTHLEVEL P_GIVEN_AUTHLEVEL
        {
            get
            {
                // Uses bit 32, which the P_GIVEN_AUTHLEVEL case also writes.
                if (cache[32] == false)
                    lock (cyvotraRef.globalLock)
                    FetchGivenAuthlevelFromRuntime();
                return cache_given_authlevel;
            }
        }
        internal void FetchGivenAuthlevelFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_GIVEN_AUTHLEVEL from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(2, PropKeys.P_GIVEN_AUTHLEVEL, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_GIVEN_AUTHLEVEL) == true)
            {
                // Decoded as uint and cast, in the same way as the availability fetch.
                cache_given_authlevel = (SktContact.AUTHLEVEL)cyvotraRef.decoder.DecodeUint();
                cache[32] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }


        /// <summary>
        /// Calls method 1 of class 2 with groupType as enum tag 1. Unlike the void methods, it
        /// decodes the reply into responseParameters and returns that array's single slot.
        /// </summary>
        public bool IsMemberOfHardwiredGroup(SktContactGroup.TYPE groupType)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Contact.IsMemberOfHardwiredGroup");

            Dictionary<uint, uint> tagToIndex;
            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 1, OID);
                cyvotraRef.encoder.AddEnumParam(1, (uint)groupType);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                // Built inside the lock and passed by ref together with a one-entry uint array to
                // DecodeMethodResponseArguments, which fills responseParameters.
                tagToIndex = new Dictionary<uint, uint>();
                tagToIndex.Add(1, 1);
                // The slot is prefilled with false. If the decoder does not overwrite it, false is
                // returned.
                object[] responseParameters = new object[1] { (bool)false };
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[1] { 0 }, ref tagToIndex, "SktContact.IsMemberOfHardwiredGroup");
                // The return leaves the lock block, which releases globalLock as the method exits.
                return (bool)responseParameters[0];
            }
        }

        /// <summary>
        /// Both flags are sent as bool tags 1 and 2. Cached contact properties are not changed
        /// here; new values arrive only through later pushes.
        /// </summary>
        public void SetBuddyStatus(bool isMyBuddy, bool syncAuth)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Contact.SetBuddyStatus");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 2, OID);
                cyvotraRef.encoder.AddBoolParam(1, isMyBuddy);
                cyvotraRef.encoder.AddBoolParam(2, syncAuth);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContact.SetBuddyStatus");
            }
        }

        /// <summary>
        /// Calls method 3, with blocked and abuse as bool tags 1 and 2, and returns nothing.
        /// </summary>
        public void SetBlocked(bool blocked, bool abuse)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Contact.SetBlocked");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 3, OID);
                cyvotraRef.encoder.AddBoolParam(1, blocked);
                cyvotraRef.encoder.AddBoolParam(2, abuse);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContact.SetBlocked");
            }
        }

        /// <summary>
        /// message goes out as string tag 1 and extras_bitmask as uint tag 2, with no check on
        /// either.
        /// </summary>
        public void SendAuthRequest(string message, uint extras_bitmask)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Contact.SendAuthRequest");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 4, OID);
                cyvotraRef.encoder.AddStringParam(1, message);
                cyvotraRef.encoder.AddUintParam(2, extras_bitmask);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContact.SendAuthRequest");
            }
        }

        /// <summary>
        /// Calls method 5 with no parameters beyond the header. The result comes from a one-slot
        /// response array prefilled with null.
        /// </summary>
        public SktConversation OpenConversation()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Contact.OpenConversation");

            Dictionary<uint, uint> tagToIndex;
            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 5, OID);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                tagToIndex = new Dictionary<uint, uint>();
                tagToIndex.Add(1, 1);
                object[] responseParameters = new object[1] { null };
                // Decoded in the same way as IsMemberOfHardwiredGroup, except for the uint array
                // and the prefilled null.
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[1] { 18 }, ref tagToIndex, "SktContact.OpenConversation");
                // Casting null gives null. Any slot content other than a SktConversation or null
                // makes the cast throw InvalidCastException.
                return (SktConversation)responseParameters[0];
            }
        }

        /// <summary>
        /// Any eventId ends in FatalError, because this class routes no events.
        /// </summary>
        internal override void DispatchEvent(UInt32 eventId)
        {
            cyvotraRef.FatalError("Event dispatcher fired for Contact - the wrapper has no events for this class.");
        }
    }
}
