/*
 * Client-side proxy for one remote video object, identified by OID, that caches seven of its
 * properties locally and forwards method calls over a transport shared through cyvotraRef.
 * Property values arrive by two paths. Pushed updates go through DispatchPropertyUpdate, which
 * stores the value, sets or clears the matching bit in the cache BitArray and fires an event. Lazy
 * pulls happen when a getter finds its bit clear, takes globalLock and calls a Fetch...FromRuntime
 * method. Remote methods encode a header with ClassId and a method number, add tagged parameters,
 * submit and decode the reply, all inside globalLock so one request at a time uses the shared
 * encoder, transport and decoder. Each property key, its cache bit index and its cached field must
 * stay aligned across the dispatcher, the getters and the fetch methods.
 */
using System;
using System.Collections.Generic;

namespace ValriTec
{
    /// <summary>
    /// Each instance stands for one remote object; the ObjectID passed to the constructor goes to
    /// the base class, and cyvotraRef, cache and OID are inherited rather than declared here.
    /// </summary>
    public class SktVideo : SktObject
    {
        /// <summary>
        /// Status codes 0x00 to 0x0c; values come from casting a decoded unsigned integer or a
        /// pushed object, and an enum cast does not check range, so an unlisted number is kept and
        /// ToString prints it as a number.
        /// </summary>
        public enum STATUS
        {
            NOT_AVAILABLE = 0x00,
            AVAILABLE = 0x01,
            STARTING = 0x02,
            REJECTED = 0x03,
            RUNNING = 0x04,
            STOPPING = 0x05,
            PAUSED = 0x06,
            NOT_STARTED = 0x07,
            HINT_IS_VIDEOCALL_RECEIVED = 0x08,
            UNKNOWN = 0x09,
            RENDERING = 0x0a,
            CHECKING_SUBSCRIPTION = 0x0b,
            SWITCHING_DEVICE = 0x0c,
        };

        /// <summary>
        /// These values run 0 to 3 consecutively rather than as single bits, so they are distinct
        /// codes and cannot be combined as flags.
        /// </summary>
        public enum VIDEO_DEVICE_CAPABILITY
        {
            VIDEOCAP_HQ_CAPABLE = 0x00000000,
            VIDEOCAP_HQ_CERTIFIED = 0x00000001,
            VIDEOCAP_REQ_DRIVERUPDATE = 0x00000002,
            VIDEOCAP_USB_HIGHSPEED = 0x00000003,
        };

        /// <summary>
        /// MEDIA_VIDEO is 0, so it is the default for any MEDIATYPE field, including
        /// cache_media_type before its first fetch or update and the 0 placeholder
        /// GetCurrentVideoDevice presets for its media type.
        /// </summary>
        public enum MEDIATYPE
        {
            MEDIA_SCREENSHARING = 1,
            MEDIA_VIDEO = 0,
        };


        // arrays of objects are proxied using this class
        public new class List : SktObjectList
        {
            // constructors
            public List() { }
            // add operations
            public void Add(SktVideo item) { base.Add(item); }
            // element access operations
            new public SktVideo this[int index] { get { return (SktVideo)(base[index]); } }
        }

        /// <summary>
        /// Property ids used by both paths: DispatchPropertyUpdate switches on them, and each fetch
        /// sends one to the runtime. Each key owns one bit of cache in declaration order, from
        /// P_STATUS at bit 0 to P_DEVICE_PATH at bit 6.
        /// </summary>
        public static class PropKeys
        {
            public const int P_STATUS = 130;
            public const int P_ERROR = 131;
            public const int P_DEBUGINFO = 132;
            public const int P_DIMENSIONS = 133;
            public const int P_MEDIA_TYPE = 134;
            public const int P_CONVO_ID = 1104;
            public const int P_DEVICE_PATH = 1105;
        }

        /// <summary>
        /// Cached values are read by the getters without taking the lock; volatile makes each read
        /// see the latest written value instead of a stale copy. Until a property's bit is set its
        /// field holds the type's default, for example NOT_AVAILABLE for status and null for the
        /// strings.
        /// </summary>
        volatile SktVideo.STATUS cache_status;
        volatile string cache_error;
        volatile string cache_debuginfo;
        volatile string cache_dimensions;
        volatile SktVideo.MEDIATYPE cache_media_type;
        /// <summary>
        /// Holds the conversation object decoded as class id 18, the same id MapPropIdToClassId
        /// returns for P_CONVO_ID.
        /// </summary>
        volatile SktConversation cache_convo_id;
        volatile string cache_device_path;

        // base class overrides
        public override string ClassName { get { return "Video"; } }

        /// <summary>
        /// Sent in every method header built here; the fetch methods pass the same number 11 as a
        /// literal, so the two must change together.
        /// </summary>
        public override UInt32 ClassId { get { return 11; } }

        /// <summary>
        /// Only P_CONVO_ID is object-valued, so it alone maps to a class id (18); any other
        /// property id reaches FatalError, and the return after it only gives that path a value.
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
            // store cache value
            switch (propId)
            {
                // Every case has the same shape: record hasValue in the property's cache bit,
                // store the value only when one was sent, log, then fire the property's event.
                case PropKeys.P_STATUS:

                    // A false bit makes the next getter call fetch the value from the runtime
                    // again, even though the old value stays in the field.
                    cache[0] = hasValue;		// mark the cached value as valid/invalid

                    if (hasValue)
                    {
                        cache_status = (SktVideo.STATUS)value;

                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_STATUS = " + cache_status.ToString());
                    }
                    else
                    {
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_STATUS - update without value");
                    }

                    // The event fires on both branches; for an update without a value it carries
                    // whatever cache_status held before, for example NOT_AVAILABLE if the property
                    // was never set.
                    cyvotraRef.events.FireOnVideoStatus(this, cache_status );
                    break;
                case PropKeys.P_ERROR:

                    cache[1] = hasValue;		// mark the cached value as valid/invalid

                    if (hasValue)
                    {
                        // The pushed object is cast directly, so anything other than a string
                        // makes this throw InvalidCastException.
                        cache_error = (string)value;

                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_ERROR = " + cache_error.ToString());
                    }
                    else
                    {
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_ERROR - update without value");
                    }

                    // As with status, listeners get the previous cached error text when the update
                    // carried no value.
                    cyvotraRef.events.FireOnVideoError(this, cache_error );
                    break;
                case PropKeys.P_DEBUGINFO:

                    cache[2] = hasValue;		// mark the cached value as valid/invalid

                    if (hasValue)
                    {
                        cache_debuginfo = (string)value;

                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_DEBUGINFO = " + cache_debuginfo.ToString());
                    }
                    else
                    {
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_DEBUGINFO - update without value");
                    }

                    cyvotraRef.events.FireOnVideoDebuginfo(this, cache_debuginfo );
                    break;
                case PropKeys.P_DIMENSIONS:

                    cache[3] = hasValue;		// mark the cached value as valid/invalid

                    if (hasValue)
                    {
                        cache_dimensions = (string)value;

                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_DIMENSIONS = " + cache_dimensions.ToString());
                    }
                    else
                    {
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_DIMENSIONS - update without value");
                    }

                    cyvotraRef.events.FireOnVideoDimensions(this, cache_dimensions );
                    break;
                case PropKeys.P_MEDIA_TYPE:

                    // Bit 4 matches P_MEDIA_TYPE's index in the getter and in
                    // FetchMediaTypeFromRuntime; changing one index without the others would mark
                    // the wrong property valid.
                    cache[4] = hasValue;		// mark the cached value as valid/invalid

                    if (hasValue)
                    {
                        cache_media_type = (SktVideo.MEDIATYPE)value;

                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_MEDIA_TYPE = " + cache_media_type.ToString());
                    }
                    else
                    {
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_MEDIA_TYPE - update without value");
                    }

                    cyvotraRef.events.FireOnVideoMediaType(this, cache_media_type );
                    break;
                case PropKeys.P_CONVO_ID:

                    cache[5] = hasValue;		// mark the cached value as valid/invalid

                    if (hasValue)
                    {
                        // The pushed value is already an object reference, so it is stored as is
                        // rather than decoded; the log line concatenates it, which prints its
                        // ToString result or nothing when it is null.
                        cache_convo_id = (SktConversation)value;

                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_CONVO_ID = " + cache_convo_id);
                    }
                    else
                    {
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_CONVO_ID - update without value");
                    }

                    // Listeners receive the cached conversation, which stays the previous one when
                    // the update carried no value.
                    cyvotraRef.events.FireOnVideoConvoId(this, cache_convo_id );
                    break;
                case PropKeys.P_DEVICE_PATH:

                    cache[6] = hasValue;		// mark the cached value as valid/invalid

                    if (hasValue)
                    {
                        cache_device_path = (string)value;

                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_DEVICE_PATH = " + cache_device_path.ToString());
                    }
                    else
                    {
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Video.P_DEVICE_PATH - update without value");
                    }

                    cyvotraRef.events.FireOnVideoDevicePath(this, cache_device_path );
                    break;
                default:
                    // A property id outside the seven keys is neither cached nor turned into an
                    // event; it goes to FatalError instead.
                    cyvotraRef.FatalError(string.Format("Invalid Video class property ID ({0})received from socket.", propId));
                    break;
            }
        }


        // class constructor
        public SktVideo(UInt32 ObjectID, SktCyvotra Cyvotra)
            : base(ObjectID, Cyvotra)
        {
            // Seven bits, one per property key, all starting false, so the first read of any
            // property goes to the runtime.
            cache = new System.Collections.BitArray(7);
        }


        // property accessors
        public STATUS P_STATUS
        {
            // The bit is tested before the lock is taken, so two threads that both see it clear
            // each run the fetch in turn, and the second repeats the request. If the response is
            // not ok the bit stays clear, the getter returns the field's current value, and the
            // next read tries again.
            get
            {
                // trigger the fetch/download routine if the value is not yet cached
                if (cache[0] == false)
                    lock (cyvotraRef.globalLock)
                    FetchStatusFromRuntime();

                return cache_status;
            }
        }
        /// <summary>
        /// Pull path: submit a request for class 11, this key and this object, decode the value
        /// only if the response for this key was ok, then set bit 0 so later reads are served from
        /// the field. The getter calls this under globalLock.
        /// </summary>
        internal void FetchStatusFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_STATUS from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(11, PropKeys.P_STATUS, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_STATUS) == true)
            {
                // Status travels as an unsigned integer and is cast to STATUS without a range
                // check; for example 4 becomes RUNNING.
                cache_status = (SktVideo.STATUS)cyvotraRef.decoder.DecodeUint();
                cache[0] = true;
            }

            // Runs whether or not the response was ok, so the socket reader is resumed on both
            // outcomes; any decoding happens before this call.
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_ERROR
        {
            get
            {
                // trigger the fetch/download routine if the value is not yet cached
                if (cache[1] == false)
                    lock (cyvotraRef.globalLock)
                    FetchErrorFromRuntime();

                return cache_error;
            }
        }
        /// <summary>
        /// Same pull sequence as FetchStatusFromRuntime, but for bit 1, and the value is decoded as
        /// a string.
        /// </summary>
        internal void FetchErrorFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_ERROR from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(11, PropKeys.P_ERROR, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_ERROR) == true)
            {
                cache_error = cyvotraRef.decoder.DecodeString();
                cache[1] = true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_DEBUGINFO
        {
            get
            {
                // trigger the fetch/download routine if the value is not yet cached
                if (cache[2] == false)
                    lock (cyvotraRef.globalLock)
                    FetchDebuginfoFromRuntime();

                return cache_debuginfo;
            }
        }
        internal void FetchDebuginfoFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_DEBUGINFO from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(11, PropKeys.P_DEBUGINFO, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_DEBUGINFO) == true)
            {
                cache_debuginfo = cyvotraRef.decoder.DecodeString();
                cache[2] = true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_DIMENSIONS
        {
            get
            {
                // trigger the fetch/download routine if the value is not yet cached
                if (cache[3] == false)
                    lock (cyvotraRef.globalLock)
                    FetchDimensionsFromRuntime();

                return cache_dimensions;
            }
        }
        internal void FetchDimensionsFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_DIMENSIONS from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(11, PropKeys.P_DIMENSIONS, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_DIMENSIONS) == true)
            {
                cache_dimensions = cyvotraRef.decoder.DecodeString();
                cache[3] = true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public MEDIATYPE P_MEDIA_TYPE
        {
            get
            {
                // trigger the fetch/download routine if the value is not yet cached
                if (cache[4] == false)
                    lock (cyvotraRef.globalLock)
                    FetchMediaTypeFromRuntime();

                return cache_media_type;
            }
        }
        internal void FetchMediaTypeFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_MEDIA_TYPE from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(11, PropKeys.P_MEDIA_TYPE, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_MEDIA_TYPE) == true)
            {
                // Decoded as an unsigned integer like status; 1 gives MEDIA_SCREENSHARING and 0
                // gives MEDIA_VIDEO.
                cache_media_type = (SktVideo.MEDIATYPE)cyvotraRef.decoder.DecodeUint();
                cache[4] = true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public SktConversation P_CONVO_ID
        {
            get
            {
                // trigger the fetch/download routine if the value is not yet cached
                if (cache[5] == false)
                    lock (cyvotraRef.globalLock)
                    FetchConvoIdFromRuntime();

                return cache_convo_id;
            }
        }
        internal void FetchConvoIdFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_CONVO_ID from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(11, PropKeys.P_CONVO_ID, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_CONVO_ID) == true)
            {
                // DecodeObject receives 18, the conversation class id, and the result is cast to
                // SktConversation, so an object of any other class makes the cast throw.
                cache_convo_id = (SktConversation)cyvotraRef.decoder.DecodeObject(18);
                cache[5] = true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }

        public string P_DEVICE_PATH
        {
            get
            {
                // trigger the fetch/download routine if the value is not yet cached
                if (cache[6] == false)
                    lock (cyvotraRef.globalLock)
                    FetchDevicePathFromRuntime();

                return cache_device_path;
            }
        }
        internal void FetchDevicePathFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_DEVICE_PATH from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(11, PropKeys.P_DEVICE_PATH, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_DEVICE_PATH) == true)
            {
                cache_device_path = cyvotraRef.decoder.DecodeString();
                cache[6] = true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }



        /// <summary>
        /// Method 2 of class 11 takes no parameters: only the header is encoded, then it is
        /// submitted and a reply with no arguments is decoded. The whole exchange stays inside
        /// globalLock, so no other thread can add to the encoder or read from the decoder between
        /// these steps.
        /// </summary>
        public void Start()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Video.Start");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                // add method header
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 2, OID);


                // execute the abovementioned parameterized function
                cyvotraRef.transport.SubmitMethodRequest(methodID);

                // this decoding only handles no response parameter
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktVideo.Start");
            }

        }
        /// <summary>
        /// The same exchange as Start, with method number 3.
        /// </summary>
        public void Stop()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Video.Stop");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                // add method header
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 3, OID);


                // execute the abovementioned parameterized function
                cyvotraRef.transport.SubmitMethodRequest(methodID);

                // this decoding only handles no response parameter
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktVideo.Stop");
            }

        }
        /// <summary>
        /// Method 5 sends six tagged parameters, tags 1 to 6 in argument order; the offsets are
        /// signed so they may be negative, while the sizes are unsigned. Default arguments are
        /// still sent, so SetScreenCaptureRectangle(-1920, 0, 1920, 1080) encodes -1920, 0, 1920,
        /// 1080, 0 and 0.
        /// </summary>
        public void SetScreenCaptureRectangle(Int32 x0, Int32 y0, UInt32 width, UInt32 height, Int32 monitorNumber = 0, UInt32 windowHandle = 0)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Video.SetScreenCaptureRectangle");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                // add method header
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 5, OID);

                // add parameters as necessary
                cyvotraRef.encoder.AddIntParam(1, x0);

                cyvotraRef.encoder.AddIntParam(2, y0);

                cyvotraRef.encoder.AddUintParam(3, width);

                cyvotraRef.encoder.AddUintParam(4, height);

                cyvotraRef.encoder.AddIntParam(5, monitorNumber);

                cyvotraRef.encoder.AddUintParam(6, windowHandle);


                // execute the abovementioned parameterized function
                cyvotraRef.transport.SubmitMethodRequest(methodID);

                // this decoding only handles no response parameter
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktVideo.SetScreenCaptureRectangle");
            }

        }
        /// <summary>
        /// Method 14, with one unsigned parameter under tag 1.
        /// </summary>
        public void SetRemoteRendererId(UInt32 id)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Video.SetRemoteRendererId");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                // add method header
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 14, OID);

                // add parameters as necessary
                cyvotraRef.encoder.AddUintParam(1, id);


                // execute the abovementioned parameterized function
                cyvotraRef.transport.SubmitMethodRequest(methodID);

                // this decoding only handles no response parameter
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktVideo.SetRemoteRendererId");
            }

        }
        /// <summary>
        /// Method 7; the media type goes as an enum parameter holding its number, so
        /// MEDIA_SCREENSHARING is sent as 1. An omitted webcam name, device path or updateSetup is
        /// still sent, as an empty string or false.
        /// </summary>
        public void SelectVideoSource(MEDIATYPE mediaType, string webcamName = "", string devicePath = "", bool updateSetup = false)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Video.SelectVideoSource");

            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                // add method header
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 7, OID);

                // add parameters as necessary
                cyvotraRef.encoder.AddEnumParam(1, (uint)mediaType);

                cyvotraRef.encoder.AddStringParam(2, webcamName);

                cyvotraRef.encoder.AddStringParam(3, devicePath);

                cyvotraRef.encoder.AddBoolParam(4, updateSetup);


                // execute the abovementioned parameterized function
                cyvotraRef.transport.SubmitMethodRequest(methodID);

                // this decoding only handles no response parameter
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktVideo.SelectVideoSource");
            }

        }
        /// <summary>
        /// Method 10 sends no parameters and expects three tagged reply values, which become the
        /// three out parameters in order.
        /// </summary>
        public void GetCurrentVideoDevice(out MEDIATYPE mediatype, out string deviceName, out string devicePath)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Video.GetCurrentVideoDevice");

            Dictionary<uint, uint> tagToIndex;
            uint methodID;
            lock (cyvotraRef.globalLock)
            {
                // add method header
                methodID = cyvotraRef.encoder.AddMethodHeader(ClassId, 10, OID);


                // execute the abovementioned parameterized function
                cyvotraRef.transport.SubmitMethodRequest(methodID);


                // Setup the types of response parameters we're expecting
                tagToIndex = new Dictionary<uint, uint>();
                // Lists reply tags 1 to 3, one for each of the three values the decoder is told to
                // read below.
                tagToIndex.Add(1, 1);
                tagToIndex.Add(2, 2);
                tagToIndex.Add(3, 3);


                // Decode method response arguments
                object[] responseParameters = new object[3] { 0, "", "" };
                cyvotraRef.decoder.DecodeMethodResponseArguments(3, ref responseParameters, new uint[3], ref tagToIndex, "SktVideo.GetCurrentVideoDevice");

                // When left at its preset, slot 0 holds a boxed int, which unboxes directly to
                // MEDIATYPE because the enum's underlying type is int.
                mediatype = (MEDIATYPE)responseParameters[0];

                deviceName = (string)responseParameters[1];

                devicePath = (string)responseParameters[2];
            }
        }

        /// <summary>
        /// Video defines no events, so any event id routed here, whatever its value, goes to
        /// FatalError rather than to a listener.
        /// </summary>
        internal override void DispatchEvent(UInt32 eventId)
        {
            cyvotraRef.FatalError("Event dispatcher fired for Video - the wrapper has no events for this class.");
        }
    }
}
