/*
 * Holds a client-side proxy for one conversation participant on the runtime, with a cache of its
 * properties that is filled in two ways. Pushed updates arrive through DispatchPropertyUpdate,
 * which records each value, sets a per-property bit to say whether a value came, and raises the
 * matching event. The getters read the cache and, when a bit is clear, fetch that one property
 * synchronously under the shared global lock. GetVideo and DispatchEvent use the same class id 19
 * and object id for method calls and incoming events.
 */
using System;
using System.Collections.Generic;

namespace ValriTec
{
    /// <summary>
    /// Each instance is tied to one runtime object id and to the SktCyvotra whose transport,
    /// encoder, decoder, events and global lock the methods below go through.
    /// </summary>
    public class SktParticipant : SktObject
    {
        // values as sent by the runtime; no caller names a member
        public enum RANK
        {
        };

        /// <summary>
        /// Members start at 1, and C# enum casts do not check range, so a value the runtime sends
        /// without a member here, such as 0, is still kept after the cast.
        /// </summary>
        public enum TEXT_STATUS
        {
            WRITING = 1,
            WRITING_AS_ANGRY = 2,
            WRITING_AS_CAT = 3,
        };

        public enum VOICE_STATUS
        {
            SPEAKING = 1,
            VOICE_ON_HOLD = 2,
            LISTENING = 3,
        };

        public enum VIDEO_STATUS
        {
            VIDEO_AVAILABLE = 1,
        };

        // values as sent by the runtime; no caller names a member
        public enum DTMF
        {
        };

        // arrays of objects are proxied using this class
        public class List : SktObjectList
        {
            // add operations
            public void Add(SktParticipant item) { base.Add(item); }
            // element access operations
            new public SktParticipant this[int index] { get { return (SktParticipant)(base[index]); } }
        }

        /// <summary>
        /// These are the runtime's property ids and are not contiguous. They are not cache bit
        /// indices either, since DispatchPropertyUpdate assigns those separately: P_IDENTITY 931
        /// uses bit 1 and P_LIVE_IDENTITY 943 uses bit 7.
        /// </summary>
        public static class PropKeys
        {
            public const int P_CONVO_ID = 930;
            public const int P_IDENTITY = 931;
            public const int P_RANK = 932;
            public const int P_REQUESTED_RANK = 933;
            public const int P_TEXT_STATUS = 934;
            public const int P_VOICE_STATUS = 935;
            public const int P_VIDEO_STATUS = 936;
            public const int P_LIVE_IDENTITY = 943;
            public const int P_LIVE_PRICE_FOR_ME = 938;
            public const int P_LIVE_FWD_IDENTITIES = 948;
            public const int P_LIVE_START_TIMESTAMP = 939;
            public const int P_SOUND_LEVEL = 941;
            public const int P_DEBUGINFO = 942;
            public const int P_LAST_VOICE_ERROR = 947;
            public const int P_QUALITY_PROBLEMS = 949;
            public const int P_LIVE_TYPE = 950;
            public const int P_LIVE_COUNTRY = 951;
            public const int P_TRANSFERRED_BY = 952;
            public const int P_TRANSFERRED_TO = 953;
            public const int P_ADDER = 954;
            public const int P_LAST_LEAVEREASON = 955;
        }

        /// <summary>
        /// Last known value of each handled property, volatile so a getter on another thread sees
        /// what the dispatcher or a fetch wrote without taking the lock. A field counts as current
        /// only while its bit is set; clearing the bit leaves the old value in place.
        /// </summary>
        volatile SktConversation cache_convo_id;
        volatile string cache_identity;
        volatile SktParticipant.RANK cache_rank;
        volatile SktParticipant.RANK cache_requested_rank;
        volatile SktParticipant.TEXT_STATUS cache_text_status;
        volatile SktParticipant.VOICE_STATUS cache_voice_status;
        volatile SktParticipant.VIDEO_STATUS cache_video_status;
        volatile string cache_live_identity;

        // base class overrides
        public override string ClassName { get { return "Participant"; } }

        /// <summary>
        /// The fetches below pass 19 literally to SubmitPropertyRequest, so that number and this
        /// one must change together.
        /// </summary>
        public override UInt32 ClassId { get { return 19; } }

        /// <summary>
        /// Only the conversation reference points at another object, so it is the only id mapped,
        /// to 18, the class id SktTransfer also uses to decode conversation references.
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
                cyvotraRef.Log("Prop -> Participant." + propId + (hasValue ? " = " + value : " - update without value"));

            // store cache value
            switch (propId)
            {
                // Each case sets the bit from hasValue before touching the field. An update
                // without a value therefore clears the bit but keeps the old field, the event
                // fires with that old value, and the next getter read goes back to the runtime.
                case PropKeys.P_CONVO_ID:
                    cache[0] = hasValue;
                    if (hasValue) cache_convo_id = (SktConversation)value;
                    cyvotraRef.events.FireOnParticipantConvoId(this, cache_convo_id);
                    break;
                case PropKeys.P_IDENTITY:
                    cache[1] = hasValue;
                    if (hasValue) cache_identity = (string)value;
                    cyvotraRef.events.FireOnParticipantIdentity(this, cache_identity);
                    break;
                case PropKeys.P_RANK:
                    cache[2] = hasValue;
                    if (hasValue) cache_rank = (SktParticipant.RANK)value;
                    cyvotraRef.events.FireOnParticipantRank(this, cache_rank);
                    break;
                case PropKeys.P_REQUESTED_RANK:
                    cache[3] = hasValue;
                    if (hasValue) cache_requested_rank = (SktParticipant.RANK)value;
                    cyvotraRef.events.FireOnParticipantRequestedRank(this, cache_requested_rank);
                    break;
                case PropKeys.P_TEXT_STATUS:
                    cache[4] = hasValue;
                    if (hasValue) cache_text_status = (SktParticipant.TEXT_STATUS)value;
                    cyvotraRef.events.FireOnParticipantTextStatus(this, cache_text_status);
                    break;
                case PropKeys.P_VOICE_STATUS:
                    cache[5] = hasValue;
                    if (hasValue) cache_voice_status = (SktParticipant.VOICE_STATUS)value;
                    cyvotraRef.events.FireOnParticipantVoiceStatus(this, cache_voice_status);
                    break;
                case PropKeys.P_VIDEO_STATUS:
                    cache[6] = hasValue;
                    if (hasValue) cache_video_status = (SktParticipant.VIDEO_STATUS)value;
                    cyvotraRef.events.FireOnParticipantVideoStatus(this, cache_video_status);
                    break;
                case PropKeys.P_LIVE_IDENTITY:
                    cache[7] = hasValue;
                    if (hasValue) cache_live_identity = (string)value;
                    cyvotraRef.events.FireOnParticipantLiveIdentity(this, cache_live_identity);
                    break;
                default:
                    // no event and no reader for this property: the update is ignored
                    break;
            }
        }


        // class constructor
        public SktParticipant(UInt32 ObjectID, SktCyvotra Cyvotra)
            : base(ObjectID, Cyvotra)
        {
            // All bits start false, so the first read of a getter fetches from the runtime unless
            // a pushed update has already set its bit.
            cache = new System.Collections.BitArray(21);
        }


        // property accessors
        public string P_IDENTITY
        {
            get
            {
                // The bit is tested outside the lock so a cached read never blocks, and only a
                // miss takes the global lock. If the fetch fails, the bit stays clear, the field's
                // current value (null on a fresh object) is returned, and the next read tries
                // again.
                if (cache[1] == false)
                    lock (cyvotraRef.globalLock)
                    FetchIdentityFromRuntime();
                return cache_identity;
            }
        }
        /// <summary>
        /// Must run with the global lock held, as the getter does. The resume call is reached
        /// whether or not the response was ok, and the bit is set only after the decoded value is
        /// in the field.
        /// </summary>
        internal void FetchIdentityFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_IDENTITY from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(19, PropKeys.P_IDENTITY, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_IDENTITY) == true)
            {
                cache_identity = cyvotraRef.decoder.DecodeString();
                cache[1] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public SktParticipant.TEXT_STATUS P_TEXT_STATUS
        {
            get
            {
                if (cache[4] == false)
                    lock (cyvotraRef.globalLock)
                    FetchTextStatusFromRuntime();
                return cache_text_status;
            }
        }
        /// <summary>
        /// Follows the same sequence as FetchIdentityFromRuntime, but the value arrives as an
        /// unsigned integer and is cast, so a decoded 3 becomes WRITING_AS_CAT.
        /// </summary>
        internal void FetchTextStatusFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_TEXT_STATUS from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(19, PropKeys.P_TEXT_STATUS, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_TEXT_STATUS) == true)
            {
                cache_text_status = (SktParticipant.TEXT_STATUS)cyvotraRef.decoder.DecodeUint();
                cache[4] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public SktParticipant.VOICE_STATUS P_VOICE_STATUS
        {
            get
            {
                if (cache[5] == false)
                    lock (cyvotraRef.globalLock)
                    FetchVoiceStatusFromRuntime();
                return cache_voice_status;
            }
        }
        /// <summary>
        /// Works as above for voice status; a decoded 2 reads as VOICE_ON_HOLD.
        /// </summary>
        internal void FetchVoiceStatusFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_VOICE_STATUS from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(19, PropKeys.P_VOICE_STATUS, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_VOICE_STATUS) == true)
            {
                cache_voice_status = (SktParticipant.VOICE_STATUS)cyvotraRef.decoder.DecodeUint();
                cache[5] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public SktParticipant.VIDEO_STATUS P_VIDEO_STATUS
        {
            get
            {
                if (cache[6] == false)
                    lock (cyvotraRef.globalLock)
                    FetchVideoStatusFromRuntime();
                return cache_video_status;
            }
        }
        /// <summary>
        /// Only 1 has a name here (VIDEO_AVAILABLE), so any other decoded number is kept as an
        /// unnamed enum value.
        /// </summary>
        internal void FetchVideoStatusFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_VIDEO_STATUS from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(19, PropKeys.P_VIDEO_STATUS, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_VIDEO_STATUS) == true)
            {
                cache_video_status = (SktParticipant.VIDEO_STATUS)cyvotraRef.decoder.DecodeUint();
                cache[6] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }


        /// <summary>
        /// Calls method 1 on this object and returns the object reference from the reply. The lock
        /// spans header, submit and decode, so no other caller taking the same lock can send or
        /// read between this request and its response.
        /// </summary>
        public SktVideo GetVideo()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Participant.GetVideo");

            Dictionary<uint, uint> tagToIndex;
            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 1, OID);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                tagToIndex = new Dictionary<uint, uint>();
                // Response tag 1 is the only one registered. The result slot starts as null, which
                // is what is returned if the decoder leaves it unset.
                tagToIndex.Add(1, 1);
                object[] responseParameters = new object[1] { null };
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[1] { 11 }, ref tagToIndex, "SktParticipant.GetVideo");
                return (SktVideo)responseParameters[0];
            }
        }

        /// <summary>
        /// Ids 1 and 2 go to the event hub with this participant as the source. Any other id is
        /// fatal, whereas unknown property ids in DispatchPropertyUpdate are only ignored.
        /// </summary>
        internal override void DispatchEvent(UInt32 eventId)
        {
            switch (eventId)
            {
                case 1:
                    cyvotraRef.events.ProcessOnParticipantIncomingDTMF(this);
                    break;
                case 2:
                    cyvotraRef.events.ProcessOnParticipantLiveSessionVideosChanged(this);
                    break;
                default:
                    cyvotraRef.FatalError(string.Format("Invalid event ID {0} received for class Participant", eventId));
                    break;
            }
        }
    }
}
