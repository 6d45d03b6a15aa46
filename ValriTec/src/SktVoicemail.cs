/*
 * Mirrors one runtime object of class 7. For each 'P' frame addressed to it, the transport's
 * reader thread decodes the value and calls DispatchPropertyUpdate. That method stores the value
 * in one of twelve volatile cache fields, sets or clears the matching bit of the cache BitArray,
 * and fires the per-property event on cyvotraRef.events. MapPropIdToClassId is asked during
 * decoding, before the dispatch, whenever the value is an object. The class has no events, so an
 * 'E' frame for such an object ends in FatalError.
 */
using System;

namespace ValriTec
{
    public class SktVoicemail : SktObject
    {
        // values as sent by the runtime; no caller names a member
        public enum TYPE
        {
        };

        // values as sent by the runtime; no caller names a member
        public enum STATUS
        {
        };

        // values as sent by the runtime; no caller names a member
        public enum FAILUREREASON
        {
        };

        // arrays of objects are proxied using this class
        public class List : SktObjectList
        {
            // add operations
            public void Add(SktVoicemail item) { base.Add(item); }
            // element access operations
            new public SktVoicemail this[int index] { get { return (SktVoicemail)(base[index]); } }
        }

        /// <summary>
        /// Ids as they travel in 'G' requests and 'P' updates. P_TYPE maps to cache bit 0 and so on
        /// up to P_CHATMSG_GUID at bit 11, even though the last two ids jump to 830 and 831.
        /// </summary>
        public static class PropKeys
        {
            public const int P_TYPE = 100;
            public const int P_PARTNER_HANDLE = 101;
            public const int P_PARTNER_DISPNAME = 102;
            public const int P_STATUS = 103;
            public const int P_FAILUREREASON = 104;
            public const int P_SUBJECT = 105;
            public const int P_TIMESTAMP = 106;
            public const int P_DURATION = 107;
            public const int P_ALLOWED_DURATION = 108;
            public const int P_PLAYBACK_PROGRESS = 109;
            public const int P_CONVO_ID = 830;
            public const int P_CHATMSG_GUID = 831;
        }

        /// <summary>
        /// Written only by DispatchPropertyUpdate on the transport's reader thread; volatile so
        /// that a read on another thread sees the latest write without a lock.
        /// </summary>
        volatile SktVoicemail.TYPE cache_type;
        volatile string cache_partner_handle;
        volatile string cache_partner_dispname;
        volatile SktVoicemail.STATUS cache_status;
        volatile SktVoicemail.FAILUREREASON cache_failurereason;
        volatile string cache_subject;
        volatile uint cache_timestamp;
        volatile uint cache_duration;
        volatile uint cache_allowed_duration;
        volatile uint cache_playback_progress;
        volatile SktConversation cache_convo_id;
        volatile byte[] cache_chatmsg_guid;

        // base class overrides
        public override string ClassName { get { return "Voicemail"; } }

        public override UInt32 ClassId { get { return 7; } }

        /// <summary>
        /// The transport calls this only for a 'P' value whose type byte is 'O', because the wire
        /// carries just the OID and the decoder must be told which class to build. Here only
        /// P_CONVO_ID carries an object, of class 18, which DispatchPropertyUpdate then casts to
        /// SktConversation.
        /// </summary>
        internal override UInt32 MapPropIdToClassId(UInt32 propId)
        {
            switch (propId)
            {
                case PropKeys.P_CONVO_ID:
                    return 18;
                default:
                    cyvotraRef.FatalError("Invalid property ID while trying to map for Class ID.");
                    return 0;		// this will never be executed as cyvotraRef.FatalError shuts down the program
            }
        }

        // This routine dispatches a property update event to all registered listeners
        internal override void DispatchPropertyUpdate(UInt32 propId, object value, bool hasValue)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Prop -> Voicemail." + propId + (hasValue ? " = " + value : " - update without value"));

            // store cache value
            switch (propId)
            {
                // Every case takes the same three steps: the bit records whether the latest update
                // had a value, the field is overwritten only when it had, and the event fires
                // either way. An update without a value therefore hands listeners the previously
                // cached value, or the type's default if none ever arrived.
                case PropKeys.P_TYPE:
                    cache[0] = hasValue;
                    // The transport reboxes an 'e' value as Int32, and unboxing an Int32 to an
                    // int-backed enum is allowed, so this works although TYPE names no members. A
                    // boxed uint would throw InvalidCastException here, which the reader thread's
                    // catch turns into a lost link.
                    if (hasValue) cache_type = (SktVoicemail.TYPE)value;
                    cyvotraRef.events.FireOnVoicemailType(this, cache_type);
                    break;
                case PropKeys.P_PARTNER_HANDLE:
                    cache[1] = hasValue;
                    if (hasValue) cache_partner_handle = (string)value;
                    cyvotraRef.events.FireOnVoicemailPartnerHandle(this, cache_partner_handle);
                    break;
                case PropKeys.P_PARTNER_DISPNAME:
                    cache[2] = hasValue;
                    if (hasValue) cache_partner_dispname = (string)value;
                    cyvotraRef.events.FireOnVoicemailPartnerDispname(this, cache_partner_dispname);
                    break;
                case PropKeys.P_STATUS:
                    cache[3] = hasValue;
                    if (hasValue) cache_status = (SktVoicemail.STATUS)value;
                    cyvotraRef.events.FireOnVoicemailStatus(this, cache_status);
                    break;
                case PropKeys.P_FAILUREREASON:
                    cache[4] = hasValue;
                    if (hasValue) cache_failurereason = (SktVoicemail.FAILUREREASON)value;
                    cyvotraRef.events.FireOnVoicemailFailurereason(this, cache_failurereason);
                    break;
                case PropKeys.P_SUBJECT:
                    cache[5] = hasValue;
                    if (hasValue) cache_subject = (string)value;
                    cyvotraRef.events.FireOnVoicemailSubject(this, cache_subject);
                    break;
                case PropKeys.P_TIMESTAMP:
                    cache[6] = hasValue;
                    // The unbox succeeds only when the decoder boxed exactly a uint; any other
                    // boxed type throws on the reader thread.
                    if (hasValue) cache_timestamp = (uint)value;
                    // Listeners get a DateTime: the cached count of seconds since 1970 goes
                    // through UnixTimestampToDateTime on every update.
                    cyvotraRef.events.FireOnVoicemailTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_timestamp));
                    break;
                case PropKeys.P_DURATION:
                    cache[7] = hasValue;
                    if (hasValue) cache_duration = (uint)value;
                    cyvotraRef.events.FireOnVoicemailDuration(this, cache_duration);
                    break;
                case PropKeys.P_ALLOWED_DURATION:
                    cache[8] = hasValue;
                    if (hasValue) cache_allowed_duration = (uint)value;
                    cyvotraRef.events.FireOnVoicemailAllowedDuration(this, cache_allowed_duration);
                    break;
                case PropKeys.P_PLAYBACK_PROGRESS:
                    cache[9] = hasValue;
                    if (hasValue) cache_playback_progress = (uint)value;
                    cyvotraRef.events.FireOnVoicemailPlaybackProgress(this, cache_playback_progress);
                    break;
                case PropKeys.P_CONVO_ID:
                    cache[10] = hasValue;
                    if (hasValue) cache_convo_id = (SktConversation)value;
                    cyvotraRef.events.FireOnVoicemailConvoId(this, cache_convo_id);
                    break;
                case PropKeys.P_CHATMSG_GUID:
                    cache[11] = hasValue;
                    if (hasValue) cache_chatmsg_guid = (byte[])value;
                    cyvotraRef.events.FireOnVoicemailChatmsgGuid(this, cache_chatmsg_guid);
                    break;
                default:
                    // no event and no reader for this property: the update is ignored
                    break;
            }
        }


        // class constructor
        public SktVoicemail(UInt32 ObjectID, SktCyvotra Cyvotra)
            : base(ObjectID, Cyvotra)
        {
            // One bit per case of DispatchPropertyUpdate, in PropKeys order; a new property needs
            // both a larger array and its own index there.
            cache = new System.Collections.BitArray(12);
        }


        // property accessors

        internal override void DispatchEvent(UInt32 eventId)
        {
            // The reader thread calls this for each 'E' frame that resolves to this object, so any
            // event frame the runtime sends for it stops the program.
            cyvotraRef.FatalError("Event dispatcher fired for Voicemail - the wrapper has no events for this class.");
        }
    }
}
