/*
 * Acts as a client-side proxy for one remote conversation object, identified by OID, in a runtime
 * reached through the shared cyvotraRef transport, encoder and decoder. Property values are held
 * in volatile fields, each paired with one bit of a 32-bit BitArray, and that bit says whether the
 * field is current. A getter whose bit is clear fetches the value synchronously under globalLock.
 * DispatchPropertyUpdate refreshes both the field and its bit when the runtime pushes a change,
 * then raises the matching event. Each remote method encodes a header plus tagged parameters,
 * submits the request and decodes the reply, all inside globalLock.
 */
using System;
using System.Collections.Generic;

namespace ValriTec
{
    /// <summary>
    /// ClassId 18 identifies this class on the wire. The same number is used for the Conversation
    /// results of Assimilate and SpawnConference, and for the spawned-from property.
    /// </summary>
    public class SktConversation : SktObject
    {
        public enum TYPE
        {
            DIALOG = 1,
            CONFERENCE = 2,
        };

        public enum LIST_TYPE
        {
            ALL_CONVERSATIONS = 1,
            INBOX_CONVERSATIONS = 2,
        };

        /// <summary>
        /// The fetch code casts a raw decoded uint to this enum, so a value other than the two
        /// named ones passes through unchanged rather than failing.
        /// </summary>
        public enum LOCAL_LIVESTATUS
        {
            RINGING_FOR_ME = 1,
            IM_LIVE = 2,
        };

        // values as sent by the runtime; no caller names a member
        public enum MY_STATUS
        {
        };

        // values as sent by the runtime; no caller names a member
        public enum ALLOWED_ACTIVITY
        {
        };

        /// <summary>
        /// GetParticipants casts the chosen member to uint and sends it as enum parameter tag 1, so
        /// the numbers here are what the runtime receives.
        /// </summary>
        public enum PARTICIPANTFILTER
        {
            ALL = 1,
            MYSELF = 2,
        };

        // arrays of objects are proxied using this class
        public class List : SktObjectList
        {
            // add operations
            public void Add(SktConversation item) { base.Add(item); }
            // element access operations
            new public SktConversation this[int index] { get { return (SktConversation)(base[index]); } }
        }

        /// <summary>
        /// These numbers are the property ids used on the wire; the switch cases in
        /// DispatchPropertyUpdate and MapPropIdToClassId must match them exactly. The ids for live
        /// host, live start timestamp, live muted, alert string and bookmarked have no case in
        /// DispatchPropertyUpdate, so their updates fall through to the default branch and are
        /// dropped.
        /// </summary>
        public static class PropKeys
        {
            public const int P_IDENTITY = 972;
            public const int P_TYPE = 902;
            public const int P_LIVE_HOST = 918;
            public const int P_LIVE_START_TIMESTAMP = 974;
            public const int P_LIVE_IS_MUTED = 996;
            public const int P_ALERT_STRING = 920;
            public const int P_IS_BOOKMARKED = 921;
            public const int P_GIVEN_DISPLAYNAME = 925;
            public const int P_DISPLAYNAME = 924;
            public const int P_LOCAL_LIVESTATUS = 927;
            public const int P_INBOX_TIMESTAMP = 928;
            public const int P_INBOX_MESSAGE_ID = 973;
            public const int P_UNCONSUMED_SUPPRESSED_MESSAGES = 975;
            public const int P_UNCONSUMED_NORMAL_MESSAGES = 976;
            public const int P_UNCONSUMED_ELEVATED_MESSAGES = 977;
            public const int P_UNCONSUMED_MESSAGES_VOICE = 970;
            public const int P_ACTIVE_VM_ID = 971;
            public const int P_CONSUMPTION_HORIZON = 979;
            public const int P_LAST_ACTIVITY_TIMESTAMP = 981;
            public const int P_SPAWNED_FROM_CONVO_ID = 915;
            public const int P_CREATOR = 903;
            public const int P_CREATION_TIMESTAMP = 904;
            public const int P_MY_STATUS = 919;
            public const int P_OPT_JOINING_ENABLED = 922;
            public const int P_OPT_ENTRY_LEVEL_RANK = 906;
            public const int P_OPT_DISCLOSE_HISTORY = 907;
            public const int P_OPT_ADMIN_ONLY_ACTIVITIES = 909;
            public const int P_PASSWORDHINT = 980;
            public const int P_META_NAME = 910;
            public const int P_META_TOPIC = 911;
            public const int P_META_GUIDELINES = 913;
            public const int P_META_PICTURE = 914;
        }

        /// <summary>
        /// Each field is valid only while its bit in cache is set; getters read it outside the
        /// lock, which is why the fields are volatile. Timestamps are kept as raw uint values and
        /// converted to DateTime only when they are read or reported in an event.
        /// </summary>
        volatile string cache_identity;
        volatile SktConversation.TYPE cache_type;
        volatile string cache_given_displayname;
        volatile string cache_displayname;
        volatile SktConversation.LOCAL_LIVESTATUS cache_local_livestatus;
        volatile uint cache_inbox_timestamp;
        /// <summary>
        /// Object-valued properties such as this one arrive already resolved to proxy objects;
        /// MapPropIdToClassId tells the decoder which class to build for them.
        /// </summary>
        volatile SktMessage cache_inbox_message_id;
        volatile uint cache_unconsumed_suppressed_messages;
        volatile uint cache_unconsumed_normal_messages;
        volatile uint cache_unconsumed_elevated_messages;
        volatile bool cache_unconsumed_messages_voice;
        volatile SktVoicemail cache_active_vm_id;
        volatile uint cache_consumption_horizon;
        volatile uint cache_last_activity_timestamp;
        volatile SktConversation cache_spawned_from_convo_id;
        volatile string cache_creator;
        volatile uint cache_creation_timestamp;
        volatile SktConversation.MY_STATUS cache_my_status;
        volatile bool cache_opt_joining_enabled;
        volatile SktParticipant.RANK cache_opt_entry_level_rank;
        volatile bool cache_opt_disclose_history;
        volatile SktConversation.ALLOWED_ACTIVITY cache_opt_admin_only_activities;
        volatile string cache_passwordhint;
        volatile string cache_meta_name;
        volatile string cache_meta_topic;
        volatile string cache_meta_guidelines;
        volatile byte[] cache_meta_picture;

        // base class overrides
        public override string ClassName { get { return "Conversation"; } }

        /// <summary>
        /// Passed to AddMethodHeader by every method call below. The Fetch methods pass the literal
        /// 18 instead, which is the same number.
        /// </summary>
        public override UInt32 ClassId { get { return 18; } }

        /// <summary>
        /// Only the three object-valued properties have a class to map to: the inbox message maps
        /// to 9, the active voicemail to 7 and the spawned-from conversation to 18, this class
        /// itself. Any other id is treated as fatal.
        /// </summary>
        internal override UInt32 MapPropIdToClassId(UInt32 propId)
        {
            switch (propId)
            {
                case PropKeys.P_INBOX_MESSAGE_ID:
                    return 9;
                case PropKeys.P_ACTIVE_VM_ID:
                    return 7;
                case PropKeys.P_SPAWNED_FROM_CONVO_ID:
                    return 18;
                default:
                    cyvotraRef.FatalError("Invalid property ID while trying to map for Class ID.");
                    return 0;		// this will never be executed as cyvotraRef.FatalError shuts down the program
            }
        }

        // This routine dispatches a property update event to all registered listeners
        internal override void DispatchPropertyUpdate(UInt32 propId, object value, bool hasValue)
        {
            // The string concatenation for the log line happens only when logging is on, so
            // updates cost nothing extra otherwise.
            if (cyvotraRef.logging)
                cyvotraRef.Log("Prop -> Conversation." + propId + (hasValue ? " = " + value : " - update without value"));

            // store cache value
            switch (propId)
            {
                // Each case first copies hasValue into the property's cache bit. An update without
                // a value therefore clears the bit, and the next getter access fetches from the
                // runtime again.
                case PropKeys.P_IDENTITY:
                    cache[0] = hasValue;
                    // Identity and type update the cache silently; no event is raised for them.
                    if (hasValue) cache_identity = (string)value;
                    break;
                case PropKeys.P_TYPE:
                    cache[1] = hasValue;
                    if (hasValue) cache_type = (SktConversation.TYPE)value;
                    break;
                case PropKeys.P_GIVEN_DISPLAYNAME:
                    cache[7] = hasValue;
                    if (hasValue) cache_given_displayname = (string)value;
                    // The event is raised even when hasValue is false, and then it carries
                    // whatever the field held before. Because the store happens first, listeners
                    // that read the property see the new value with its bit set.
                    cyvotraRef.events.FireOnConversationGivenDisplayname(this, cache_given_displayname);
                    break;
                case PropKeys.P_DISPLAYNAME:
                    cache[8] = hasValue;
                    if (hasValue) cache_displayname = (string)value;
                    cyvotraRef.events.FireOnConversationDisplayname(this, cache_displayname);
                    break;
                case PropKeys.P_LOCAL_LIVESTATUS:
                    cache[9] = hasValue;
                    if (hasValue) cache_local_livestatus = (SktConversation.LOCAL_LIVESTATUS)value;
                    cyvotraRef.events.FireOnConversationLocalLivestatus(this, cache_local_livestatus);
                    break;
                case PropKeys.P_INBOX_TIMESTAMP:
                    cache[10] = hasValue;
                    if (hasValue) cache_inbox_timestamp = (uint)value;
                    // The stored uint passes through UnixTimestampToDateTime before listeners see
                    // it. The same applies to consumption horizon, last activity and creation
                    // timestamp.
                    cyvotraRef.events.FireOnConversationInboxTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_inbox_timestamp));
                    break;
                case PropKeys.P_INBOX_MESSAGE_ID:
                    cache[11] = hasValue;
                    // The value is cast straight to SktMessage. A value of any other type here
                    // would throw InvalidCastException from inside the dispatch.
                    if (hasValue) cache_inbox_message_id = (SktMessage)value;
                    cyvotraRef.events.FireOnConversationInboxMessageId(this, cache_inbox_message_id);
                    break;
                case PropKeys.P_UNCONSUMED_SUPPRESSED_MESSAGES:
                    cache[12] = hasValue;
                    if (hasValue) cache_unconsumed_suppressed_messages = (uint)value;
                    cyvotraRef.events.FireOnConversationUnconsumedSuppressedMessages(this, cache_unconsumed_suppressed_messages);
                    break;
                case PropKeys.P_UNCONSUMED_NORMAL_MESSAGES:
                    cache[13] = hasValue;
                    if (hasValue) cache_unconsumed_normal_messages = (uint)value;
                    cyvotraRef.events.FireOnConversationUnconsumedNormalMessages(this, cache_unconsumed_normal_messages);
                    break;
                case PropKeys.P_UNCONSUMED_ELEVATED_MESSAGES:
                    cache[14] = hasValue;
                    if (hasValue) cache_unconsumed_elevated_messages = (uint)value;
                    cyvotraRef.events.FireOnConversationUnconsumedElevatedMessages(this, cache_unconsumed_elevated_messages);
                    break;
                case PropKeys.P_UNCONSUMED_MESSAGES_VOICE:
                    cache[15] = hasValue;
                    if (hasValue) cache_unconsumed_messages_voice = (bool)value;
                    cyvotraRef.events.FireOnConversationUnconsumedMessagesVoice(this, cache_unconsumed_messages_voice);
                    break;
                case PropKeys.P_ACTIVE_VM_ID:
                    cache[16] = hasValue;
                    if (hasValue) cache_active_vm_id = (SktVoicemail)value;
                    cyvotraRef.events.FireOnConversationActiveVmId(this, cache_active_vm_id);
                    break;
                case PropKeys.P_CONSUMPTION_HORIZON:
                    cache[17] = hasValue;
                    if (hasValue) cache_consumption_horizon = (uint)value;
                    cyvotraRef.events.FireOnConversationConsumptionHorizon(this, cyvotraRef.UnixTimestampToDateTime(cache_consumption_horizon));
                    break;
                case PropKeys.P_LAST_ACTIVITY_TIMESTAMP:
                    cache[18] = hasValue;
                    if (hasValue) cache_last_activity_timestamp = (uint)value;
                    cyvotraRef.events.FireOnConversationLastActivityTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_last_activity_timestamp));
                    break;
                case PropKeys.P_SPAWNED_FROM_CONVO_ID:
                    cache[19] = hasValue;
                    // Spawned-from refers to another conversation proxy, matching the 18 that
                    // MapPropIdToClassId returns for this property.
                    if (hasValue) cache_spawned_from_convo_id = (SktConversation)value;
                    cyvotraRef.events.FireOnConversationSpawnedFromConvoId(this, cache_spawned_from_convo_id);
                    break;
                case PropKeys.P_CREATOR:
                    cache[20] = hasValue;
                    if (hasValue) cache_creator = (string)value;
                    cyvotraRef.events.FireOnConversationCreator(this, cache_creator);
                    break;
                case PropKeys.P_CREATION_TIMESTAMP:
                    cache[21] = hasValue;
                    if (hasValue) cache_creation_timestamp = (uint)value;
                    cyvotraRef.events.FireOnConversationCreationTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_creation_timestamp));
                    break;
                case PropKeys.P_MY_STATUS:
                    cache[22] = hasValue;
                    // MY_STATUS names no members, so the cast keeps whatever number the runtime
                    // sent; the same holds for ALLOWED_ACTIVITY below.
                    if (hasValue) cache_my_status = (SktConversation.MY_STATUS)value;
                    cyvotraRef.events.FireOnConversationMyStatus(this, cache_my_status);
                    break;
                case PropKeys.P_OPT_JOINING_ENABLED:
                    cache[23] = hasValue;
                    if (hasValue) cache_opt_joining_enabled = (bool)value;
                    cyvotraRef.events.FireOnConversationOptJoiningEnabled(this, cache_opt_joining_enabled);
                    break;
                case PropKeys.P_OPT_ENTRY_LEVEL_RANK:
                    cache[24] = hasValue;
                    if (hasValue) cache_opt_entry_level_rank = (SktParticipant.RANK)value;
                    cyvotraRef.events.FireOnConversationOptEntryLevelRank(this, cache_opt_entry_level_rank);
                    break;
                case PropKeys.P_OPT_DISCLOSE_HISTORY:
                    cache[25] = hasValue;
                    if (hasValue) cache_opt_disclose_history = (bool)value;
                    cyvotraRef.events.FireOnConversationOptDiscloseHistory(this, cache_opt_disclose_history);
                    break;
                case PropKeys.P_OPT_ADMIN_ONLY_ACTIVITIES:
                    cache[26] = hasValue;
                    if (hasValue) cache_opt_admin_only_activities = (SktConversation.ALLOWED_ACTIVITY)value;
                    cyvotraRef.events.FireOnConversationOptAdminOnlyActivities(this, cache_opt_admin_only_activities);
                    break;
                case PropKeys.P_PASSWORDHINT:
                    cache[27] = hasValue;
                    if (hasValue) cache_passwordhint = (string)value;
                    cyvotraRef.events.FireOnConversationPasswordhint(this, cache_passwordhint);
                    break;
                case PropKeys.P_META_NAME:
                    cache[28] = hasValue;
                    if (hasValue) cache_meta_name = (string)value;
                    cyvotraRef.events.FireOnConversationMetaName(this, cache_meta_name);
                    break;
                case PropKeys.P_META_TOPIC:
                    cache[29] = hasValue;
                    if (hasValue) cache_meta_topic = (string)value;
                    cyvotraRef.events.FireOnConversationMetaTopic(this, cache_meta_topic);
                    break;
                case PropKeys.P_META_GUIDELINES:
                    cache[30] = hasValue;
                    if (hasValue) cache_meta_guidelines = (string)value;
                    cyvotraRef.events.FireOnConversationMetaGuidelines(this, cache_meta_guidelines);
                    break;
                case PropKeys.P_META_PICTURE:
                    // Bit 31 is the last one in the 32-bit BitArray. Bits 2 to 6 are never set in
                    // this class because those properties have no case.
                    cache[31] = hasValue;
                    if (hasValue) cache_meta_picture = (byte[])value;
                    cyvotraRef.events.FireOnConversationMetaPicture(this, cache_meta_picture);
                    break;
                default:
                    // no event and no reader for this property: the update is ignored
                    break;
            }
        }


        // class constructor
        public SktConversation(UInt32 ObjectID, SktCyvotra Cyvotra)
            : base(ObjectID, Cyvotra)
        {
            // A new BitArray starts all false, so every cached property is fetched from the
            // runtime on its first getter access unless an update arrives before then.
            cache = new System.Collections.BitArray(32);
        }


        // property accessors
        public string P_IDENTITY
        {
            // The getters in this file share one pattern: test the bit without locking, and take
            // globalLock only to fetch. Two threads that both see a clear bit can each fetch, one
            // after the other.
            get
            {
                if (cache[0] == false)
                    lock (cyvotraRef.globalLock)
                    FetchIdentityFromRuntime();
                // If the fetch response was not ok, the bit stays clear and this returns the
                // field's current value, null on first use. The next access then tries again.
                return cache_identity;
            }
        }
        internal void FetchIdentityFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_IDENTITY from runtime");
            // 18 is this class's id. The request names the property and the object id, and
            // PropResponseWasOk must see the same property id in the reply.
            cyvotraRef.transport.SubmitPropertyRequest(18, PropKeys.P_IDENTITY, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_IDENTITY) == true)
            {
                // The string is decoded only after an ok response, and the bit is set only after
                // the decode, so the field is never marked valid without a value.
                cache_identity = cyvotraRef.decoder.DecodeString();
                cache[0] = true;
            }
            // The reader is resumed on both the ok and the failed path, so every property request
            // is closed off the same way.
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public SktConversation.TYPE P_TYPE
        {
            get
            {
                if (cache[1] == false)
                    lock (cyvotraRef.globalLock)
                    FetchTypeFromRuntime();
                return cache_type;
            }
        }
        internal void FetchTypeFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_TYPE from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(18, PropKeys.P_TYPE, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_TYPE) == true)
            {
                // The raw uint is cast to TYPE without checking it against the named members.
                cache_type = (SktConversation.TYPE)cyvotraRef.decoder.DecodeUint();
                cache[1] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_DISPLAYNAME
        {
            get
            {
                // Index 8 matches the bit that DispatchPropertyUpdate sets for P_DISPLAYNAME. Bit
                // 7, for the given display name, is updated by events but has no getter here.
                if (cache[8] == false)
                    lock (cyvotraRef.globalLock)
                    FetchDisplaynameFromRuntime();
                return cache_displayname;
            }
        }
        internal void FetchDisplaynameFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_DISPLAYNAME from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(18, PropKeys.P_DISPLAYNAME, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_DISPLAYNAME) == true)
            {
                cache_displayname = cyvotraRef.decoder.DecodeString();
                cache[8] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public SktConversation.LOCAL_LIVESTATUS P_LOCAL_LIVESTATUS
        {
            get
            {
                // Bit 9 must agree with the index used in the update switch; if the two drifted
                // apart, a pushed change would not stop this getter from fetching, or it would
                // return stale data.
                if (cache[9] == false)
                    lock (cyvotraRef.globalLock)
                    FetchLocalLivestatusFromRuntime();
                return cache_local_livestatus;
            }
        }
        internal void FetchLocalLivestatusFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_LOCAL_LIVESTATUS from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(18, PropKeys.P_LOCAL_LIVESTATUS, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_LOCAL_LIVESTATUS) == true)
            {
                cache_local_livestatus = (SktConversation.LOCAL_LIVESTATUS)cyvotraRef.decoder.DecodeUint();
                cache[9] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public DateTime P_CREATION_TIMESTAMP
        {
            get
            {
                // Bit 21 belongs to the creation timestamp in both the update switch and this
                // getter.
                if (cache[21] == false)
                    lock (cyvotraRef.globalLock)
                    FetchCreationTimestampFromRuntime();
                // Conversion happens on every read. With no successful fetch the stored value is
                // 0, and that 0 is what gets converted.
                return cyvotraRef.UnixTimestampToDateTime(cache_creation_timestamp);
            }
        }
        internal void FetchCreationTimestampFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_CREATION_TIMESTAMP from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(18, PropKeys.P_CREATION_TIMESTAMP, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_CREATION_TIMESTAMP) == true)
            {
                // Stored as the undecoded uint, so updates and fetches share one representation
                // and convert only on output.
                cache_creation_timestamp = cyvotraRef.decoder.DecodeUint();
                cache[21] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }


        /// <summary>
        /// Method number 1 of this class. Unlike the other calls, it reads the reply byte by byte
        /// instead of going through DecodeMethodResponseArguments.
        /// </summary>
        public SktParticipant.List GetParticipants(PARTICIPANTFILTER filter)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.GetParticipants");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 1, OID);
                cyvotraRef.encoder.AddEnumParam(1, (uint)filter);
                // The list is created before the request, so if the reply holds no tag 1 argument
                // the caller receives this empty list.
                SktParticipant.List list = new SktParticipant.List();
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                int marker;
                int tag;
                do
                {
                    // A leading marker of 122 ends the reply at once. A marker of 78 is reported
                    // through Error, and the loop then reads a tag byte as usual.
                    marker = cyvotraRef.transport.ReadByte();
                    if (marker == 122)
                        break;
                    if (marker == 78)
                        cyvotraRef.Error("SktConversation.GetParticipants failed.");
                    tag = cyvotraRef.transport.ReadByte();
                    switch (tag)
                    {
                        case 1:
                            // 19 is the class id handed to DecodeObjectList for the participant
                            // proxies; the result is cast to SktParticipant.List.
                            list = (SktParticipant.List)cyvotraRef.decoder.DecodeObjectList(19);
                            break;
                        case 122:
                            // A tag of 122 ends the argument list. Copying it into marker makes
                            // the loop condition stop the loop.
                            marker = tag;
                            break;
                        default:
                            // Any tag other than 1 or 122 is fatal, because the loop cannot tell
                            // how many bytes an unknown argument would take up.
                            cyvotraRef.FatalError(string.Format("Got unexpected response argument {0} from runtime in SktConversation.GetParticipants", tag));
                            break;
                    }
                } while (marker != 122);
                // Called after the loop finishes, inside the lock, so the reader is resumed before
                // another request can be started.
                cyvotraRef.transport.ResumeSocketReaderFromMethod();
                return list;
            }
        }

        /// <summary>
        /// Method number 2. The path list is sent as tag 1 and the body as tag 2, and the reply can
        /// fill up to three out values: an error code, the file it concerns and the resulting
        /// message.
        /// </summary>
        public void PostFiles(out SktCyvotra.TRANSFER_SENDFILE_ERROR error_code, out string error_file, out SktMessage message, List<string> paths, string body)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.PostFiles");

            Dictionary<uint, uint> tagToIndex;
            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 2, OID);
                cyvotraRef.encoder.AddStringListParam(1, paths);
                cyvotraRef.encoder.AddStringParam(2, body);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                // Maps each reply tag to the same number; the decoder uses this to place tagged
                // arguments into responseParameters.
                tagToIndex = new Dictionary<uint, uint>();
                tagToIndex.Add(1, 1);
                tagToIndex.Add(2, 2);
                tagToIndex.Add(3, 3);
                // Pre-filled defaults (error code 0, empty file name, null message) reach the out
                // parameters unchanged for any slot the decoder does not overwrite.
                object[] responseParameters = new object[3] { (SktCyvotra.TRANSFER_SENDFILE_ERROR)0, "", null };
                // The uint array gives a class id for each slot: 0 for the two non-object values,
                // and 9 for the message, the same id MapPropIdToClassId gives the inbox message
                // property.
                cyvotraRef.decoder.DecodeMethodResponseArguments(3, ref responseParameters, new uint[3] { 0, 0, 9 }, ref tagToIndex, "SktConversation.PostFiles");
                error_code = (SktCyvotra.TRANSFER_SENDFILE_ERROR)responseParameters[0];
                error_file = (string)responseParameters[1];
                message = (SktMessage)responseParameters[2];
            }
        }

        /// <summary>
        /// Method number 3. The reply's only argument, tag 1, is decoded as class 9 and cast to
        /// SktMessage; if it is absent, the null default comes back.
        /// </summary>
        public SktMessage PostText(string text, bool isXML)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.PostText");

            Dictionary<uint, uint> tagToIndex;
            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 3, OID);
                cyvotraRef.encoder.AddStringParam(1, text);
                cyvotraRef.encoder.AddBoolParam(2, isXML);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                tagToIndex = new Dictionary<uint, uint>();
                tagToIndex.Add(1, 1);
                object[] responseParameters = new object[1] { null };
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[1] { 9 }, ref tagToIndex, "SktConversation.PostText");
                return (SktMessage)responseParameters[0];
            }
        }

        /// <summary>
        /// Method number 4 sends the status enum as tag 1. Calls like this that return nothing only
        /// check that the reply carries no arguments, labelled with the method name.
        /// </summary>
        public void SetMyTextStatusTo(SktParticipant.TEXT_STATUS status)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.SetMyTextStatusTo");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 4, OID);
                cyvotraRef.encoder.AddEnumParam(1, (uint)status);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktConversation.SetMyTextStatusTo");
            }
        }

        /// <summary>
        /// Method number 5, with the access token sent as string tag 1.
        /// </summary>
        public void JoinLiveSession(string accessToken)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.JoinLiveSession");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 5, OID);
                cyvotraRef.encoder.AddStringParam(1, accessToken);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktConversation.JoinLiveSession");
            }
        }

        /// <summary>
        /// Method number 6. Parameter tags follow argument order: identities as 1, the video flag
        /// as 2 and origin as 3.
        /// </summary>
        public void RingOthers(List<string> identities, bool videoCall, string origin)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.RingOthers");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 6, OID);
                cyvotraRef.encoder.AddStringListParam(1, identities);
                cyvotraRef.encoder.AddBoolParam(2, videoCall);
                cyvotraRef.encoder.AddStringParam(3, origin);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktConversation.RingOthers");
            }
        }

        /// <summary>
        /// Method number 7, with one bool parameter at tag 1.
        /// </summary>
        public void LeaveLiveSession(bool postVoiceAutoresponse)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.LeaveLiveSession");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 7, OID);
                cyvotraRef.encoder.AddBoolParam(1, postVoiceAutoresponse);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktConversation.LeaveLiveSession");
            }
        }

        /// <summary>
        /// Method number 8. The other conversation is sent as an object parameter, and the reply's
        /// tag 1 is decoded as class 18 into a conversation proxy, null if absent.
        /// </summary>
        public SktConversation Assimilate(SktConversation otherConversation)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.Assimilate");

            Dictionary<uint, uint> tagToIndex;
            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 8, OID);
                cyvotraRef.encoder.AddObjectParam(1, otherConversation);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                tagToIndex = new Dictionary<uint, uint>();
                tagToIndex.Add(1, 1);
                object[] responseParameters = new object[1] { null };
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[1] { 18 }, ref tagToIndex, "SktConversation.Assimilate");
                return (SktConversation)responseParameters[0];
            }
        }

        /// <summary>
        /// Method number 9. The identity list goes out as tag 1, and the new conversation comes
        /// back through the same class-18 decode that Assimilate uses.
        /// </summary>
        public SktConversation SpawnConference(List<string> identitiesToAdd)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.SpawnConference");

            Dictionary<uint, uint> tagToIndex;
            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 9, OID);
                cyvotraRef.encoder.AddStringListParam(1, identitiesToAdd);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                tagToIndex = new Dictionary<uint, uint>();
                tagToIndex.Add(1, 1);
                object[] responseParameters = new object[1] { null };
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[1] { 18 }, ref tagToIndex, "SktConversation.SpawnConference");
                return (SktConversation)responseParameters[0];
            }
        }

        /// <summary>
        /// Method number 10, with a single string list parameter.
        /// </summary>
        public void AddConsumers(List<string> identities)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.AddConsumers");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 10, OID);
                cyvotraRef.encoder.AddStringListParam(1, identities);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktConversation.AddConsumers");
            }
        }

        /// <summary>
        /// Methods 11 to 15 send only the header, which carries the class id, method number and
        /// OID; they take no parameters and expect no reply arguments.
        /// </summary>
        public void Delete()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.Delete");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 11, OID);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktConversation.Delete");
            }
        }

        public void RetireFrom()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.RetireFrom");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 12, OID);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktConversation.RetireFrom");
            }
        }

        public void RemoveFromInbox()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.RemoveFromInbox");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 13, OID);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktConversation.RemoveFromInbox");
            }
        }

        public void MuteMyMicrophone()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.MuteMyMicrophone");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 14, OID);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktConversation.MuteMyMicrophone");
            }
        }

        public void UnmuteMyMicrophone()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Conversation.UnmuteMyMicrophone");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 15, OID);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktConversation.UnmuteMyMicrophone");
            }
        }

        /// <summary>
        /// Events arrive by number, and each is routed to a Process handler with this conversation
        /// as its source. Only 1, 2 and 3 are known; any other id is fatal rather than ignored.
        /// </summary>
        internal override void DispatchEvent(UInt32 eventId)
        {
            switch (eventId)
            {
                case 1:
                    cyvotraRef.events.ProcessOnConversationParticipantListChange(this);
                    break;
                case 2:
                    cyvotraRef.events.ProcessOnConversationMessage(this);
                    break;
                case 3:
                    cyvotraRef.events.ProcessOnConversationSpawnConference(this);
                    break;
                default:
                    cyvotraRef.FatalError(string.Format("Invalid event ID {0} received for class Conversation", eventId));
                    break;
            }
        }
    }
}
