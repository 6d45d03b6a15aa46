/*
 * Proxies one file transfer held by the runtime, caching its properties and offering two
 * operations on it. DispatchPropertyUpdate stores each of the fifteen pushed properties in its own
 * field, tracks it with one bit, and raises a typed event; start and finish times stay as raw
 * unsigned integers until an event is fired. The getters return cached values and, when a bit is
 * clear, fetch that single property under the global lock. Accept and Cancel send method calls 1
 * and 2 under the same lock, and because this class has no events, DispatchEvent always ends in a
 * fatal error.
 */
using System;
using System.Collections.Generic;

namespace ValriTec
{
    public class SktTransfer : SktObject
    {
        // values as sent by the runtime; no caller names a member
        public enum TYPE
        {
        };

        /// <summary>
        /// Values are cast straight from the runtime's unsigned integer, so 0 or anything above 4
        /// has no member but is still kept as is.
        /// </summary>
        public enum STATUS
        {
            CANCELLED = 1,
            WAITING_FOR_ACCEPT = 2,
            TRANSFERRING = 3,
            COMPLETED = 4,
        };

        // values as sent by the runtime; no caller names a member
        public enum FAILUREREASON
        {
        };

        // arrays of objects are proxied using this class
        public class List : SktObjectList
        {
            // add operations
            public void Add(SktTransfer item) { base.Add(item); }
            // element access operations
            new public SktTransfer this[int index] { get { return (SktTransfer)(base[index]); } }
        }

        /// <summary>
        /// Ids 80 to 93 are contiguous and map in order to cache bits 0 to 13; for example,
        /// P_FILENAME 88 is bit 8. P_CONVO_ID 98 breaks the run and uses bit 14.
        /// </summary>
        public static class PropKeys
        {
            public const int P_TYPE = 80;
            public const int P_PARTNER_HANDLE = 81;
            public const int P_PARTNER_DISPNAME = 82;
            public const int P_STATUS = 83;
            public const int P_FAILUREREASON = 84;
            public const int P_STARTTIME = 85;
            public const int P_FINISHTIME = 86;
            public const int P_FILEPATH = 87;
            public const int P_FILENAME = 88;
            public const int P_FILESIZE = 89;
            public const int P_BYTESTRANSFERRED = 90;
            public const int P_BYTESPERSECOND = 91;
            public const int P_CHATMSG_GUID = 92;
            public const int P_CHATMSG_INDEX = 93;
            public const int P_CONVO_ID = 98;
        }

        /// <summary>
        /// There is one field per property, in PropKeys order, each volatile so getters on other
        /// threads see writes from the dispatcher or a fetch without locking. A field counts as
        /// current only while its bit in cache is set.
        /// </summary>
        volatile SktTransfer.TYPE cache_type;
        volatile string cache_partner_handle;
        volatile string cache_partner_dispname;
        volatile SktTransfer.STATUS cache_status;
        volatile SktTransfer.FAILUREREASON cache_failurereason;
        volatile uint cache_starttime;
        volatile uint cache_finishtime;
        volatile string cache_filepath;
        volatile string cache_filename;
        /// <summary>
        /// File size and bytes transferred are held as strings exactly as delivered and are never
        /// parsed here, so callers must convert them.
        /// </summary>
        volatile string cache_filesize;
        volatile string cache_bytestransferred;
        volatile uint cache_bytespersecond;
        /// <summary>
        /// The event is fired with the same array reference the cache holds; no copy is made.
        /// </summary>
        volatile byte[] cache_chatmsg_guid;
        volatile uint cache_chatmsg_index;
        volatile SktConversation cache_convo_id;

        // base class overrides
        public override string ClassName { get { return "Transfer"; } }

        public override UInt32 ClassId { get { return 6; } }

        /// <summary>
        /// As in SktParticipant, only the conversation reference is mapped, to 18, the same id
        /// FetchConvoIdFromRuntime decodes with.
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
                cyvotraRef.Log("Prop -> Transfer." + propId + (hasValue ? " = " + value : " - update without value"));

            // store cache value
            switch (propId)
            {
                // Every case sets its bit from hasValue first, updates the field only when a value
                // came, and then fires with the field. An update without a value therefore repeats
                // the previous value (or the type's default on a fresh object) and makes the next
                // getter read refetch.
                case PropKeys.P_TYPE:
                    cache[0] = hasValue;
                    if (hasValue) cache_type = (SktTransfer.TYPE)value;
                    cyvotraRef.events.FireOnTransferType(this, cache_type);
                    break;
                case PropKeys.P_PARTNER_HANDLE:
                    cache[1] = hasValue;
                    if (hasValue) cache_partner_handle = (string)value;
                    cyvotraRef.events.FireOnTransferPartnerHandle(this, cache_partner_handle);
                    break;
                case PropKeys.P_PARTNER_DISPNAME:
                    cache[2] = hasValue;
                    if (hasValue) cache_partner_dispname = (string)value;
                    cyvotraRef.events.FireOnTransferPartnerDispname(this, cache_partner_dispname);
                    break;
                case PropKeys.P_STATUS:
                    cache[3] = hasValue;
                    if (hasValue) cache_status = (SktTransfer.STATUS)value;
                    cyvotraRef.events.FireOnTransferStatus(this, cache_status);
                    break;
                case PropKeys.P_FAILUREREASON:
                    cache[4] = hasValue;
                    if (hasValue) cache_failurereason = (SktTransfer.FAILUREREASON)value;
                    cyvotraRef.events.FireOnTransferFailurereason(this, cache_failurereason);
                    break;
                case PropKeys.P_STARTTIME:
                    cache[5] = hasValue;
                    if (hasValue) cache_starttime = (uint)value;
                    // The raw integer is stored and converted again on each fire. An update
                    // without a value on a fresh object fires with the conversion of 0.
                    cyvotraRef.events.FireOnTransferStarttime(this, cyvotraRef.UnixTimestampToDateTime(cache_starttime));
                    break;
                case PropKeys.P_FINISHTIME:
                    cache[6] = hasValue;
                    if (hasValue) cache_finishtime = (uint)value;
                    cyvotraRef.events.FireOnTransferFinishtime(this, cyvotraRef.UnixTimestampToDateTime(cache_finishtime));
                    break;
                case PropKeys.P_FILEPATH:
                    cache[7] = hasValue;
                    if (hasValue) cache_filepath = (string)value;
                    cyvotraRef.events.FireOnTransferFilepath(this, cache_filepath);
                    break;
                case PropKeys.P_FILENAME:
                    cache[8] = hasValue;
                    if (hasValue) cache_filename = (string)value;
                    cyvotraRef.events.FireOnTransferFilename(this, cache_filename);
                    break;
                case PropKeys.P_FILESIZE:
                    cache[9] = hasValue;
                    if (hasValue) cache_filesize = (string)value;
                    cyvotraRef.events.FireOnTransferFilesize(this, cache_filesize);
                    break;
                case PropKeys.P_BYTESTRANSFERRED:
                    cache[10] = hasValue;
                    if (hasValue) cache_bytestransferred = (string)value;
                    cyvotraRef.events.FireOnTransferBytestransferred(this, cache_bytestransferred);
                    break;
                case PropKeys.P_BYTESPERSECOND:
                    cache[11] = hasValue;
                    if (hasValue) cache_bytespersecond = (uint)value;
                    cyvotraRef.events.FireOnTransferBytespersecond(this, cache_bytespersecond);
                    break;
                case PropKeys.P_CHATMSG_GUID:
                    cache[12] = hasValue;
                    if (hasValue) cache_chatmsg_guid = (byte[])value;
                    cyvotraRef.events.FireOnTransferChatmsgGuid(this, cache_chatmsg_guid);
                    break;
                case PropKeys.P_CHATMSG_INDEX:
                    cache[13] = hasValue;
                    if (hasValue) cache_chatmsg_index = (uint)value;
                    cyvotraRef.events.FireOnTransferChatmsgIndex(this, cache_chatmsg_index);
                    break;
                case PropKeys.P_CONVO_ID:
                    cache[14] = hasValue;
                    if (hasValue) cache_convo_id = (SktConversation)value;
                    cyvotraRef.events.FireOnTransferConvoId(this, cache_convo_id);
                    break;
                // Every id in PropKeys has a case above, so only ids outside that list reach here.
                default:
                    // no event and no reader for this property: the update is ignored
                    break;
            }
        }


        // class constructor
        public SktTransfer(UInt32 ObjectID, SktCyvotra Cyvotra)
            : base(ObjectID, Cyvotra)
        {
            // Fifteen bits, one per PropKeys entry, all starting false, so the first getter read
            // fetches unless an update has already arrived.
            cache = new System.Collections.BitArray(15);
        }


        // property accessors
        public string P_PARTNER_HANDLE
        {
            get
            {
                // A cached hit returns without locking, and a miss fetches under the global lock.
                // If the response is not ok, the bit stays clear, the old or default value is
                // returned, and the next read asks again.
                if (cache[1] == false)
                    lock (cyvotraRef.globalLock)
                    FetchPartnerHandleFromRuntime();
                return cache_partner_handle;
            }
        }
        /// <summary>
        /// Uses literal class id 6, matching ClassId. The socket reader is resumed after the ok
        /// check on both paths, and the bit is set only once the decoded value is in the field.
        /// </summary>
        internal void FetchPartnerHandleFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_PARTNER_HANDLE from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(6, PropKeys.P_PARTNER_HANDLE, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_PARTNER_HANDLE) == true)
            {
                cache_partner_handle = cyvotraRef.decoder.DecodeString();
                cache[1] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public SktTransfer.STATUS P_STATUS
        {
            get
            {
                if (cache[3] == false)
                    lock (cyvotraRef.globalLock)
                    FetchStatusFromRuntime();
                return cache_status;
            }
        }
        internal void FetchStatusFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_STATUS from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(6, PropKeys.P_STATUS, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_STATUS) == true)
            {
                // The status arrives as an unsigned integer, so 3 is cast to TRANSFERRING and 4 to
                // COMPLETED.
                cache_status = (SktTransfer.STATUS)cyvotraRef.decoder.DecodeUint();
                cache[3] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_FILENAME
        {
            get
            {
                if (cache[8] == false)
                    lock (cyvotraRef.globalLock)
                    FetchFilenameFromRuntime();
                return cache_filename;
            }
        }
        internal void FetchFilenameFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_FILENAME from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(6, PropKeys.P_FILENAME, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_FILENAME) == true)
            {
                cache_filename = cyvotraRef.decoder.DecodeString();
                cache[8] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_FILESIZE
        {
            get
            {
                if (cache[9] == false)
                    lock (cyvotraRef.globalLock)
                    FetchFilesizeFromRuntime();
                return cache_filesize;
            }
        }
        internal void FetchFilesizeFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_FILESIZE from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(6, PropKeys.P_FILESIZE, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_FILESIZE) == true)
            {
                // Decoded as a string, which matches the string cast DispatchPropertyUpdate
                // applies to pushed P_FILESIZE values.
                cache_filesize = cyvotraRef.decoder.DecodeString();
                cache[9] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_BYTESTRANSFERRED
        {
            get
            {
                if (cache[10] == false)
                    lock (cyvotraRef.globalLock)
                    FetchBytestransferredFromRuntime();
                return cache_bytestransferred;
            }
        }
        internal void FetchBytestransferredFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_BYTESTRANSFERRED from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(6, PropKeys.P_BYTESTRANSFERRED, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_BYTESTRANSFERRED) == true)
            {
                cache_bytestransferred = cyvotraRef.decoder.DecodeString();
                cache[10] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public SktConversation P_CONVO_ID
        {
            get
            {
                if (cache[14] == false)
                    lock (cyvotraRef.globalLock)
                    FetchConvoIdFromRuntime();
                return cache_convo_id;
            }
        }
        internal void FetchConvoIdFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_CONVO_ID from runtime");
            cyvotraRef.transport.SubmitPropertyRequest(6, PropKeys.P_CONVO_ID, OID);
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_CONVO_ID) == true)
            {
                // Unlike the other fetches, this decodes an object reference with class id 18 and
                // casts it to SktConversation.
                cache_convo_id = (SktConversation)cyvotraRef.decoder.DecodeObject(18);
                cache[14] = true;
            }
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }


        /// <summary>
        /// Sends method 1 with the target path as parameter tag 1 and returns the runtime's boolean
        /// reply. The lock spans encode, submit and decode, so no other caller taking the same lock
        /// can put a request between this one and its response.
        /// </summary>
        public bool Accept(string filenameWithPath)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Transfer.Accept");

            Dictionary<uint, uint> tagToIndex;
            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 1, OID);
                cyvotraRef.encoder.AddFileNameParam(1, filenameWithPath);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                tagToIndex = new Dictionary<uint, uint>();
                tagToIndex.Add(1, 1);
                // Response tag 1 is the only tag registered. The result slot starts as false,
                // which is what is returned if the decoder leaves it unset.
                object[] responseParameters = new object[1] { (bool)false };
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[1] { 0 }, ref tagToIndex, "SktTransfer.Accept");
                return (bool)responseParameters[0];
            }
        }

        /// <summary>
        /// Sends method 2 with no parameters, expects a reply with no arguments, and returns
        /// nothing to the caller.
        /// </summary>
        public void Cancel()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Transfer.Cancel");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 2, OID);
                cyvotraRef.transport.SubmitMethodRequest(methodID);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktTransfer.Cancel");
            }
        }

        /// <summary>
        /// No event id is valid for a transfer, so any event that arrives for one is treated as
        /// fatal.
        /// </summary>
        internal override void DispatchEvent(UInt32 eventId)
        {
            cyvotraRef.FatalError("Event dispatcher fired for Transfer - the wrapper has no events for this class.");
        }
    }
}
