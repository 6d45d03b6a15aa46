/*
 * Mirrors one message object held by an external runtime, identified by OID, and keeps a
 * per-property cache of its values. Values arrive two ways: the runtime pushes updates through
 * DispatchPropertyUpdate, which fills the cache and raises the matching event on
 * cyvotraRef.events, or a property getter finds its cache bit clear and fetches the value over
 * cyvotraRef.transport while holding cyvotraRef.globalLock. The BitArray cache, with one bit per
 * property, and the cache_ fields are shared by both paths. GetTransfers and Edit encode a method
 * call with cyvotraRef.encoder, submit it, and read the reply while holding the same lock.
 */
using System;
using System.Collections.Generic;

namespace ValriTec
{
    public class SktMessage : SktObject
    {
        /// <summary>
        /// The numbered members are the only named values, but a number cast from the runtime
        /// outside 1 to 4 is still stored as an unnamed TYPE value.
        /// </summary>
        public enum TYPE
        {
            POSTED_TEXT = 1,
            POSTED_FILES = 2,
            STARTED_LIVESESSION = 3,
            ENDED_LIVESESSION = 4,
        };

        // values as sent by the runtime; no caller names a member
        public enum SENDING_STATUS
        {
        };

        // values as sent by the runtime; no caller names a member
        public enum CONSUMPTION_STATUS
        {
        };

        // arrays of objects are proxied using this class
        public class List : SktObjectList
        {
            // add operations
            public void Add(SktMessage item) { base.Add(item); }
            // element access operations
            new public SktMessage this[int index] { get { return (SktMessage)(base[index]); } }
        }

        /// <summary>
        /// These values are the wire property IDs. The cache bit used for each key in
        /// DispatchPropertyUpdate and the getters follows declaration order, not value: P_CONVO_ID
        /// is bit 0, P_CONVO_GUID is bit 1, and so on up to P_PARTICIPANT_COUNT at bit 18.
        /// </summary>
        public static class PropKeys
        {
            public const int P_CONVO_ID = 960;
            public const int P_CONVO_GUID = 120;
            public const int P_AUTHOR = 122;
            public const int P_AUTHOR_DISPLAYNAME = 123;
            public const int P_GUID = 792;
            public const int P_ORIGINALLY_MEANT_FOR = 790;
            public const int P_TIMESTAMP = 121;
            public const int P_TYPE = 961;
            public const int P_SENDING_STATUS = 962;
            public const int P_CONSUMPTION_STATUS = 968;
            public const int P_EDITED_BY = 222;
            public const int P_EDIT_TIMESTAMP = 223;
            public const int P_PARAM_KEY = 963;
            public const int P_PARAM_VALUE = 964;
            public const int P_BODY_XML = 127;
            public const int P_IDENTITIES = 125;
            public const int P_REASON = 966;
            public const int P_LEAVEREASON = 126;
            public const int P_PARTICIPANT_COUNT = 982;
        }

        /// <summary>
        /// Each cache_ field holds the last value received for one property. Getters return it even
        /// when a fetch fails, so a fresh object yields null, 0 or the zero enum value until the
        /// runtime supplies one.
        /// </summary>
        volatile SktConversation cache_convo_id;
        volatile string cache_convo_guid;
        volatile string cache_author;
        volatile string cache_author_displayname;
        volatile byte[] cache_guid;
        volatile string cache_originally_meant_for;
        /// <summary>
        /// Timestamps are kept as raw uint seconds and converted by UnixTimestampToDateTime on
        /// every read and every event, so changing that conversion changes both.
        /// </summary>
        volatile uint cache_timestamp;
        volatile SktMessage.TYPE cache_type;
        volatile SktMessage.SENDING_STATUS cache_sending_status;
        volatile SktMessage.CONSUMPTION_STATUS cache_consumption_status;
        volatile string cache_edited_by;
        volatile uint cache_edit_timestamp;
        volatile uint cache_param_key;
        volatile uint cache_param_value;
        volatile string cache_body_xml;
        volatile string cache_identities;
        volatile string cache_reason;
        volatile SktCyvotra.LEAVE_REASON cache_leavereason;
        volatile uint cache_participant_count;

        // base class overrides
        public override string ClassName { get { return "Message"; } }

        /// <summary>
        /// The literal 9 is also passed as the first argument to SubmitPropertyRequest in every
        /// fetch method below, so the two must change together.
        /// </summary>
        public override UInt32 ClassId { get { return 9; } }

        /// <summary>
        /// Only P_CONVO_ID refers to another object, and it maps to class 18, the same ID
        /// FetchConvoIdFromRuntime passes to DecodeObject. Any other property ID goes to
        /// FatalError.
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
            // The log text is built only when logging is on; an update without a value is logged
            // as "- update without value" instead of the value.
            if (cyvotraRef.logging)
                cyvotraRef.Log("Prop -> Message." + propId + (hasValue ? " = " + value : " - update without value"));

            // store cache value
            switch (propId)
            {
                case PropKeys.P_CONVO_ID:
                    // The bit takes hasValue even when it is false. For example, if bit 2 is set
                    // and author "a" is cached, an update without a value clears bit 2 while
                    // FireOnMessageAuthor still receives "a", and the next P_AUTHOR read goes back
                    // to the runtime.
                    cache[0] = hasValue;
                    // Each cast expects the runtime to box the value as the field's type;
                    // otherwise the cast throws before the event is raised.
                    if (hasValue) cache_convo_id = (SktConversation)value;
                    cyvotraRef.events.FireOnMessageConvoId(this, cache_convo_id);
                    break;
                case PropKeys.P_CONVO_GUID:
                    cache[1] = hasValue;
                    if (hasValue) cache_convo_guid = (string)value;
                    cyvotraRef.events.FireOnMessageConvoGuid(this, cache_convo_guid);
                    break;
                case PropKeys.P_AUTHOR:
                    cache[2] = hasValue;
                    if (hasValue) cache_author = (string)value;
                    cyvotraRef.events.FireOnMessageAuthor(this, cache_author);
                    break;
                case PropKeys.P_AUTHOR_DISPLAYNAME:
                    cache[3] = hasValue;
                    if (hasValue) cache_author_displayname = (string)value;
                    cyvotraRef.events.FireOnMessageAuthorDisplayname(this, cache_author_displayname);
                    break;
                case PropKeys.P_GUID:
                    cache[4] = hasValue;
                    if (hasValue) cache_guid = (byte[])value;
                    cyvotraRef.events.FireOnMessageGuid(this, cache_guid);
                    break;
                case PropKeys.P_ORIGINALLY_MEANT_FOR:
                    cache[5] = hasValue;
                    if (hasValue) cache_originally_meant_for = (string)value;
                    cyvotraRef.events.FireOnMessageOriginallyMeantFor(this, cache_originally_meant_for);
                    break;
                case PropKeys.P_TIMESTAMP:
                    cache[6] = hasValue;
                    if (hasValue) cache_timestamp = (uint)value;
                    // Listeners get the converted DateTime, not the raw uint that is cached.
                    cyvotraRef.events.FireOnMessageTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_timestamp));
                    break;
                case PropKeys.P_TYPE:
                    cache[7] = hasValue;
                    if (hasValue) cache_type = (SktMessage.TYPE)value;
                    cyvotraRef.events.FireOnMessageType(this, cache_type);
                    break;
                case PropKeys.P_SENDING_STATUS:
                    cache[8] = hasValue;
                    if (hasValue) cache_sending_status = (SktMessage.SENDING_STATUS)value;
                    cyvotraRef.events.FireOnMessageSendingStatus(this, cache_sending_status);
                    break;
                case PropKeys.P_CONSUMPTION_STATUS:
                    cache[9] = hasValue;
                    if (hasValue) cache_consumption_status = (SktMessage.CONSUMPTION_STATUS)value;
                    cyvotraRef.events.FireOnMessageConsumptionStatus(this, cache_consumption_status);
                    break;
                case PropKeys.P_EDITED_BY:
                    cache[10] = hasValue;
                    if (hasValue) cache_edited_by = (string)value;
                    cyvotraRef.events.FireOnMessageEditedBy(this, cache_edited_by);
                    break;
                case PropKeys.P_EDIT_TIMESTAMP:
                    cache[11] = hasValue;
                    if (hasValue) cache_edit_timestamp = (uint)value;
                    cyvotraRef.events.FireOnMessageEditTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_edit_timestamp));
                    break;
                case PropKeys.P_PARAM_KEY:
                    cache[12] = hasValue;
                    if (hasValue) cache_param_key = (uint)value;
                    cyvotraRef.events.FireOnMessageParamKey(this, cache_param_key);
                    break;
                case PropKeys.P_PARAM_VALUE:
                    cache[13] = hasValue;
                    if (hasValue) cache_param_value = (uint)value;
                    cyvotraRef.events.FireOnMessageParamValue(this, cache_param_value);
                    break;
                case PropKeys.P_BODY_XML:
                    cache[14] = hasValue;
                    if (hasValue) cache_body_xml = (string)value;
                    cyvotraRef.events.FireOnMessageBodyXml(this, cache_body_xml);
                    break;
                case PropKeys.P_IDENTITIES:
                    cache[15] = hasValue;
                    if (hasValue) cache_identities = (string)value;
                    cyvotraRef.events.FireOnMessageIdentities(this, cache_identities);
                    break;
                case PropKeys.P_REASON:
                    cache[16] = hasValue;
                    if (hasValue) cache_reason = (string)value;
                    cyvotraRef.events.FireOnMessageReason(this, cache_reason);
                    break;
                // LEAVE_REASON is an enum of SktCyvotra, not of this class, and it is reported
                // only through the event because no getter reads it.
                case PropKeys.P_LEAVEREASON:
                    cache[17] = hasValue;
                    if (hasValue) cache_leavereason = (SktCyvotra.LEAVE_REASON)value;
                    cyvotraRef.events.FireOnMessageLeavereason(this, cache_leavereason);
                    break;
                case PropKeys.P_PARTICIPANT_COUNT:
                    cache[18] = hasValue;
                    if (hasValue) cache_participant_count = (uint)value;
                    cyvotraRef.events.FireOnMessageParticipantCount(this, cache_participant_count);
                    break;
                default:
                    // no event and no reader for this property: the update is ignored
                    break;
            }
        }


        // class constructor
        public SktMessage(UInt32 ObjectID, SktCyvotra Cyvotra)
            : base(ObjectID, Cyvotra)
        {
            // Nineteen bits, one per PropKeys entry. All start false, so a getter's first read
            // fetches from the runtime unless a pushed update has already set its bit.
            cache = new System.Collections.BitArray(19);
        }


        // property accessors
        public SktConversation P_CONVO_ID
        {
            get
            {
                // The bit is tested before the lock, so reading a cached value never waits on
                // globalLock. The lock is held across the whole request and reply exchange on the
                // shared transport.
                if (cache[0] == false)
                    lock (cyvotraRef.globalLock)
                    FetchConvoIdFromRuntime();
                return cache_convo_id;
            }
        }
        internal void FetchConvoIdFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_CONVO_ID from runtime");
            // The request names the class (9), the property key and this object's OID. The reply
            // is then read from the same transport.
            cyvotraRef.transport.SubmitPropertyRequest(9, PropKeys.P_CONVO_ID, OID);
            // If the reply is not OK, nothing is decoded, the bit stays clear and the getter
            // returns the old cached value, so the next read asks again.
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_CONVO_ID) == true)
            {
                // DecodeObject(18) reads an object reference of the class that MapPropIdToClassId
                // gives for P_CONVO_ID.
                cache_convo_id = (SktConversation)cyvotraRef.decoder.DecodeObject(18);
                cache[0] = true;
            }
            // This runs whether or not the reply was OK, so the socket reader is resumed even when
            // the property was not returned.
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_AUTHOR
        {
            get
            {
                if (cache[2] == false)
                    lock (cyvotraRef.globalLock)
                    FetchAuthorFromRuntime();
                return cache_author;
            }
        }
        internal void FetchAuthorFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_AUTHOR from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(9, PropKeys.P_AUTHOR, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_AUTHOR) == true)
            {
                cache_author = cyvotraRef.decoder.DecodeString();
                cache[2] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_AUTHOR_DISPLAYNAME
        {
            get
            {
                if (cache[3] == false)
                    lock (cyvotraRef.globalLock)
                    FetchAuthorDisplaynameFromRuntime();
                return cache_author_displayname;
            }
        }
        internal void FetchAuthorDisplaynameFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_AUTHOR_DISPLAYNAME from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(9, PropKeys.P_AUTHOR_DISPLAYNAME, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_AUTHOR_DISPLAYNAME) == true)
            {
                cache_author_displayname = cyvotraRef.decoder.DecodeString();
                cache[3] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public DateTime P_TIMESTAMP
        {
            get
            {
                if (cache[6] == false)
                    lock (cyvotraRef.globalLock)
                    FetchTimestampFromRuntime();
                // The conversion runs on each read. If no value was ever obtained, it converts the
                // default raw value 0.
                return cyvotraRef.UnixTimestampToDateTime(cache_timestamp);
            }
        }
        internal void FetchTimestampFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_TIMESTAMP from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(9, PropKeys.P_TIMESTAMP, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_TIMESTAMP) == true)
            {
                cache_timestamp = cyvotraRef.decoder.DecodeUint();
                cache[6] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public SktMessage.TYPE P_TYPE
        {
            get
            {
                if (cache[7] == false)
                    lock (cyvotraRef.globalLock)
                    FetchTypeFromRuntime();
                return cache_type;
            }
        }
        internal void FetchTypeFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_TYPE from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(9, PropKeys.P_TYPE, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_TYPE) == true)
            {
                // The value arrives as a uint and is cast to TYPE without checking that it matches
                // a named member.
                cache_type = (SktMessage.TYPE)cyvotraRef.decoder.DecodeUint();
                cache[7] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_EDITED_BY
        {
            get
            {
                if (cache[10] == false)
                    lock (cyvotraRef.globalLock)
                    FetchEditedByFromRuntime();
                return cache_edited_by;
            }
        }
        internal void FetchEditedByFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_EDITED_BY from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(9, PropKeys.P_EDITED_BY, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_EDITED_BY) == true)
            {
                cache_edited_by = cyvotraRef.decoder.DecodeString();
                cache[10] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public DateTime P_EDIT_TIMESTAMP
        {
            get
            {
                if (cache[11] == false)
                    lock (cyvotraRef.globalLock)
                    FetchEditTimestampFromRuntime();
                return cyvotraRef.UnixTimestampToDateTime(cache_edit_timestamp);
            }
        }
        internal void FetchEditTimestampFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_EDIT_TIMESTAMP from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(9, PropKeys.P_EDIT_TIMESTAMP, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_EDIT_TIMESTAMP) == true)
            {
                cache_edit_timestamp = cyvotraRef.decoder.DecodeUint();
                cache[11] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_BODY_XML
        {
            get
            {
                if (cache[14] == false)
                    lock (cyvotraRef.globalLock)
                    FetchBodyXmlFromRuntime();
                return cache_body_xml;
            }
        }
        internal void FetchBodyXmlFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_BODY_XML from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(9, PropKeys.P_BODY_XML, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_BODY_XML) == true)
            {
                cache_body_xml = cyvotraRef.decoder.DecodeString();
                cache[14] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }


        /// <summary>
        /// Calls method 1 of this class with no arguments. It returns an empty list if the reply
        /// ends without a tag 1 argument.
        /// </summary>
        public SktTransfer.List GetTransfers()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Message.GetTransfers");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                // AddMethodHeader returns the ID that SubmitMethodRequest takes, so encoding and
                // submitting happen in this order inside one lock.
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 1, OID);
                SktTransfer.List list = new SktTransfer.List();
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                int marker;
                int tag;
                // The reply is read as pairs of marker byte and tag byte. The loop stops when
                // either byte is 122.
                do
                {
                    marker = cyvotraRef.transport.ReadByte();
                    // Marker 122 ends the reply before any tag byte is read.
                    if (marker == 122)
                        break;
                    // Marker 78 reports the failure through Error. Reading then continues with the
                    // tag byte, as for any other marker.
                    if (marker == 78)
                        cyvotraRef.Error("SktMessage.GetTransfers failed.");
                    tag = cyvotraRef.transport.ReadByte();
                    switch (tag)
                    {
                        // Tag 1 decodes a list of class 6 objects, replacing the empty list made
                        // above. A repeated tag 1 would replace it again.
                        case 1:
                            list = (SktTransfer.List)cyvotraRef.decoder.DecodeObjectList(6);
                            break;
                        // Copying the tag into marker makes the while condition end the loop.
                        case 122:
                            marker = tag;
                            break;
                        default:
                            // Any tag other than 1 or 122 is fatal, because the reader cannot know
                            // how many bytes that argument would take.
                            cyvotraRef.FatalError(string.Format("Got unexpected response argument {0} from runtime in SktMessage.GetTransfers", tag));
                            break;
                    }
                } while (marker != 122);
                // This hands the transport back once the reply has been read in full, and it is
                // done before the list is returned.
                cyvotraRef.transport.ResumeSocketReaderFromMethod();
                return list;
            }
        }

        /// <summary>
        /// Calls method 2 of this class. newText is sent as argument 1 and isXML as argument 2;
        /// these numbers must match what the runtime expects for this method.
        /// </summary>
        public void Edit(string newText, bool isXML)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Message.Edit");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 2, OID);
                cyvotraRef.encoder.AddStringParam(1, newText);
                cyvotraRef.encoder.AddBoolParam(2, isXML);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                // Waits under the lock for a reply that carries no arguments. The method name is
                // passed so the decoder can report which call went wrong.
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktMessage.Edit");
            }
        }

        /// <summary>
        /// Property changes for this class arrive only through DispatchPropertyUpdate, so any event
        /// ID sent here is treated as fatal.
        /// </summary>
        internal override void DispatchEvent(UInt32 eventId)
        {
            cyvotraRef.FatalError("Event dispatcher fired for Message - the wrapper has no events for this class.");
        }
    }
}
