/*
 * Client-side proxy for one contact group held by a runtime on the other end of a socket
 * transport; class id 10 and the object's OID identify it in every request. Property values reach
 * the five cache fields two ways: the runtime pushes updates through DispatchPropertyUpdate, which
 * stores the value, sets or clears the matching bit in the cache BitArray and fires an event, or a
 * getter finds its bit clear and pulls the value with a property request. Each remote method
 * encodes a header holding a method number, submits it and decodes the reply, all inside
 * cyvotraRef.globalLock, so the send and its matching read stay together relative to other code
 * that takes that lock. Runtime events come in through DispatchEvent.
 */
using System.Collections;
using System.Collections.Generic;
namespace ValriTec {
    /// <summary>A built-in group of contacts.</summary>
    /// <remarks>
    /// A <see cref="SktContactGroup"/> instance represents a built-in group of contacts,
    /// such as online contacts, blocked contacts, and so on.
    /// </remarks>
    
    public class SktContactGroup : SktObject {
    
            public override string ClassName { get { return "ContactGroup"; } }
    
            /// <summary>
            /// Sent as the first argument of every property request and method header in this
            /// class, so it must match the runtime's number for contact groups or every call
            /// targets the wrong class.
            /// </summary>
            public override uint ClassId { get { return 10; } }
    
            /// <summary>Default group type</summary>
            public enum TYPE {
                /// <summary>
                /// These numbers are the wire values: FetchTypeFromRuntime casts a decoded uint
                /// straight to TYPE, so a number with no member here still converts without error
                /// and prints as the bare number in ToString.
                /// </summary>
                ALL_KNOWN_CONTACTS = 1, /* All contacts known in IM history and the user list */
                ALL_BUDDIES = 2, /* All buddies in the contact list */
                CYVOTRA_BUDDIES = 3, /* Cyvotra buddies in the contact list */
                SKYPEOUT_BUDDIES = 4, /* Cyvotra out buddies in the contact list */
                ONLINE_BUDDIES = 5, /* Online buddies in the contact list */
                UNKNOWN_OR_PENDINGAUTH_BUDDIES = 6, /* Unknown contacts or contacts still pending authorization.	*/
                RECENTLY_CONTACTED_CONTACTS = 7, /* Recently seen */
                CONTACTS_WAITING_MY_AUTHORIZATION = 8, /* Contacts waiting authorization from me */
                CONTACTS_AUTHORIZED_BY_ME = 9, /* Contacts already authorized by me */
                CONTACTS_BLOCKED_BY_ME = 10, /* Contacts blocked by me */
                UNGROUPED_BUDDIES = 11, /* Contacts not in any custom group */
                CUSTOM_GROUP = 12, /* Custom group */
                PROPOSED_SHARED_GROUP = 13, /* Proposed shared group */
                SHARED_GROUP = 14, /* Shared group */
                EXTERNAL_CONTACTS = 15, /* External contacts (extra search results) */
                XMPP_CONTACTS = 16, /* XMPP contacts */
                PASSPORT_CONTACTS = 17, /* Passport contacts */
                LYNC_CONTACTS = 18, /* Lync contacts */
            }
    
            /// <summary>
            /// The five bits start false, one per cached property (0 type, 1 custom group id, 2
            /// display name, 3 contact count, 4 online count), so the first read of each property
            /// goes to the runtime unless a pushed update arrives first.
            /// </summary>
            public SktContactGroup(uint ObjectID, SktCyvotra Cyvotra) : base(ObjectID, Cyvotra) {
                cache = new BitArray(5);
            }
    
            /// <summary>
            /// None of the values in PropKeys refers to another object, so no property id here can
            /// map to a class; reaching this reports a fatal error, and the 0 is returned only if
            /// FatalError returns at all.
            /// </summary>
            internal override uint MapPropIdToClassId(uint propId) {
                cyvotraRef.FatalError("MapPropIdToClassId called for ContactGroup - the wrapper has no object properties for this class.");
                return 0;
            }
    
    
            /// <summary>
            /// Handles a value the runtime pushes without being asked. hasValue decides the cache
            /// bit: true stores the value and marks it fresh, false marks it stale so the next
            /// getter call refetches. The event fires either way, carrying whatever the field now
            /// holds. Example: P_NROFCONTACTS with 7 sets bit 3, stores 7 and fires with 7; a later
            /// update for the same id without a value clears bit 3, still fires with 7, and the
            /// next P_NROFCONTACTS read asks the runtime.
            /// </summary>
            internal override void DispatchPropertyUpdate(uint propId, object value, bool hasValue) {
                switch (propId) {
                case PropKeys.P_TYPE:
                    cache[0] = hasValue;
                    if (hasValue) {
                        // value is only read when hasValue is true; an update without a value
                        // leaves the old cache_type in place.
                        cache_type = (SktContactGroup.TYPE) value;
                        if (cyvotraRef.logging) cyvotraRef.Log("Prop -> ContactGroup.P_TYPE = " + cache_type.ToString());
                    }
                    else {
                        if (cyvotraRef.logging) cyvotraRef.Log("Prop -> ContactGroup.P_TYPE - update without value");
                    }
                    // Fires in both branches, so listeners also hear about updates that carried no
                    // value and receive the previous cached value.
                    cyvotraRef.events.FireOnContactGroupType(this, cache_type);
                    break;
                case PropKeys.P_CUSTOM_GROUP_ID:
                    cache[1] = hasValue;
                    if (hasValue) {
                        cache_custom_group_id = (uint) value;
                        if (cyvotraRef.logging) cyvotraRef.Log("Prop -> ContactGroup.P_CUSTOM_GROUP_ID = " + cache_custom_group_id.ToString());
                    }
                    else {
                        if (cyvotraRef.logging) cyvotraRef.Log("Prop -> ContactGroup.P_CUSTOM_GROUP_ID - update without value");
                    }
                    cyvotraRef.events.FireOnContactGroupCustomGroupId(this, cache_custom_group_id);
                    break;
                // value is cast to string, matching DecodeString in
                // FetchGivenDisplaynameFromRuntime.
                case PropKeys.P_GIVEN_DISPLAYNAME:
                    cache[2] = hasValue;
                    if (hasValue) {
                        cache_given_displayname = (string) value;
                        if (cyvotraRef.logging) cyvotraRef.Log("Prop -> ContactGroup.P_GIVEN_DISPLAYNAME = " + cache_given_displayname.ToString());
                    }
                    else {
                        if (cyvotraRef.logging) cyvotraRef.Log("Prop -> ContactGroup.P_GIVEN_DISPLAYNAME - update without value");
                    }
                    cyvotraRef.events.FireOnContactGroupGivenDisplayname(this, cache_given_displayname);
                    break;
                // The count fields are unsigned, so they cannot be negative.
                case PropKeys.P_NROFCONTACTS:
                    cache[3] = hasValue;
                    if (hasValue) {
                        cache_nrofcontacts = (uint) value;
                        if (cyvotraRef.logging) cyvotraRef.Log("Prop -> ContactGroup.P_NROFCONTACTS = " + cache_nrofcontacts.ToString());
                    }
                    else {
                        if (cyvotraRef.logging) cyvotraRef.Log("Prop -> ContactGroup.P_NROFCONTACTS - update without value");
                    }
                    cyvotraRef.events.FireOnContactGroupNrofcontacts(this, cache_nrofcontacts);
                    break;
                case PropKeys.P_NROFCONTACTS_ONLINE:
                    cache[4] = hasValue;
                    if (hasValue) {
                        cache_nrofcontacts_online = (uint) value;
                        if (cyvotraRef.logging) cyvotraRef.Log("Prop -> ContactGroup.P_NROFCONTACTS_ONLINE = " + cache_nrofcontacts_online.ToString());
                    }
                    else {
                        if (cyvotraRef.logging) cyvotraRef.Log("Prop -> ContactGroup.P_NROFCONTACTS_ONLINE - update without value");
                    }
                    cyvotraRef.events.FireOnContactGroupNrofcontactsOnline(this, cache_nrofcontacts_online);
                    break;
                // Property ids outside PropKeys are reported as fatal; none of the cache bits or
                // fields change.
                default:
                    cyvotraRef.FatalError(string.Format("Invalid ContactGroup class property ID ({0})received from socket.", propId));
                    break;
                }
            }
    
            /// <summary>
            /// Wire ids for this class's properties, used both in property requests and in the
            /// switch in DispatchPropertyUpdate. Their order does not follow the cache bits: P_TYPE
            /// (155) uses bit 0, while P_GIVEN_DISPLAYNAME (151) uses bit 2.
            /// </summary>
            public static class PropKeys {
                /// <summary>Read-only</summary>
                /// <remarks>Default group type; <a href="#Enums_ContactGroup_TYPE">see enumeration values</a></remarks>
                public const int P_TYPE = 155;
    
                /// <summary>Read-only</summary>
                /// <remarks>Custom group ID</remarks>
                public const int P_CUSTOM_GROUP_ID = 154;
    
                /// <summary>Read-only</summary>
                /// <remarks>Group name</remarks>
                public const int P_GIVEN_DISPLAYNAME = 151;
    
                /// <summary>Read-only</summary>
                /// <remarks>Number of contained contacts</remarks>
                public const int P_NROFCONTACTS = 152;
    
                /// <summary>Read-only</summary>
                /// <remarks>Number of contained contacts that are online</remarks>
                public const int P_NROFCONTACTS_ONLINE = 153;
            }
    
            /// <summary>
            /// Written by DispatchPropertyUpdate and FetchTypeFromRuntime and read by the getter
            /// without holding the lock, so volatile makes that unlocked read see the latest store.
            /// Its default is 0, which matches no TYPE member.
            /// </summary>
            private volatile TYPE cache_type;
    
            /// <summary>Retrieve the contact group's type.</summary>
            /// 
            /// <returns>See the P_TYPE property definition above for the possible values that
    	/// may be returned.</returns>
            public TYPE P_TYPE {
                get {
                    // The bit is tested before the lock is taken and not tested again inside it,
                    // so two threads that both find it clear each send a request, one after the
                    // other, and the second overwrites the first result.
                    if (! cache[0]) {
                        lock (cyvotraRef.globalLock) {
                            FetchTypeFromRuntime();
                        }
                    }
                    // If the fetch failed, the bit stays clear and this returns the previous
                    // value: 0 on the very first read, or the last good value after an update
                    // without a value. The next read tries the runtime again.
                    return cache_type;
                }
            }
    
    	/// <summary>Retrieves the P_TYPE property from the runtime.</summary>
    	internal void FetchTypeFromRuntime() {
    	    // Called only from the P_TYPE getter, which already holds cyvotraRef.globalLock around
    	    // the request, the response read and the reader resume.
    	    if (cyvotraRef.logging) cyvotraRef.Log("Fetching P_TYPE from runtime");
    	    // Asks the runtime for property P_TYPE of the object identified by ClassId and OID.
    	    cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_TYPE, OID);
    	    // The decoder is read only after an OK response; otherwise nothing is decoded and the
    	    // cache bit keeps its old state.
    	    if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_TYPE)) {
    		// Sets the value before setting the bit, so a thread that sees bit 0 set also finds
    		// the value in place.
    		cache_type = (SktContactGroup.TYPE) cyvotraRef.decoder.DecodeUint();
    		cache[0] = true;
    	    }
    	    // Runs whether or not the response was OK, so the socket reader resumes after every
    	    // property request, including failed ones.
    	    cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
    	}
            /// <summary>
            /// Same scheme as cache_type, using cache bit 1; it defaults to 0 until the first value
            /// arrives.
            /// </summary>
            private volatile uint cache_custom_group_id;
    
            /// <summary>Retrieve the contact group's custom group ID.</summary>
            /// 
            /// <returns>See the P_CUSTOM_GROUP_ID property definition above for the possible values that
    	/// may be returned.</returns>
            public uint P_CUSTOM_GROUP_ID {
                get {
                    // Bit 1 is cleared by an update without a value as well as never being set, so
                    // either state triggers a fetch here.
                    if (! cache[1]) {
                        lock (cyvotraRef.globalLock) {
                            FetchCustomGroupIdFromRuntime();
                        }
                    }
                    return cache_custom_group_id;
                }
            }
    
    	/// <summary>Retrieves the P_CUSTOM_GROUP_ID property from the runtime.</summary>
    	internal void FetchCustomGroupIdFromRuntime() {
    	    if (cyvotraRef.logging) cyvotraRef.Log("Fetching P_CUSTOM_GROUP_ID from runtime");
    	    cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_CUSTOM_GROUP_ID, OID);
    	    // A response that is not OK leaves cache_custom_group_id at its prior value and bit 1
    	    // clear.
    	    if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_CUSTOM_GROUP_ID)) {
    		cache_custom_group_id = cyvotraRef.decoder.DecodeUint();
    		cache[1] = true;
    	    }
    	    cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
    	}
            /// <summary>
            /// Stays null until a pushed update or a successful fetch supplies a name, so
            /// P_GIVEN_DISPLAYNAME can return null after a failed first fetch.
            /// </summary>
            private volatile string cache_given_displayname;
    
            /// <summary>Retrieve the contact group's name.</summary>
            /// 
            /// <returns>See the P_GIVEN_DISPLAYNAME property definition above for the possible values that
    	/// may be returned.</returns>
            public string P_GIVEN_DISPLAYNAME {
                get {
                    // Bit 2 guards the display name; GiveDisplayName neither sets nor clears it.
                    if (! cache[2]) {
                        lock (cyvotraRef.globalLock) {
                            FetchGivenDisplaynameFromRuntime();
                        }
                    }
                    return cache_given_displayname;
                }
            }
    
    	/// <summary>Retrieves the P_GIVEN_DISPLAYNAME property from the runtime.</summary>
    	internal void FetchGivenDisplaynameFromRuntime() {
    	    if (cyvotraRef.logging) cyvotraRef.Log("Fetching P_GIVEN_DISPLAYNAME from runtime");
    	    cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_GIVEN_DISPLAYNAME, OID);
    	    if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_GIVEN_DISPLAYNAME)) {
    		// Decoded as a string, not as a uint like the other four properties.
    		cache_given_displayname = cyvotraRef.decoder.DecodeString();
    		cache[2] = true;
    	    }
    	    cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
    	}
            /// <summary>
            /// Uses cache bit 3; the fetch decodes it as an unsigned integer.
            /// </summary>
            private volatile uint cache_nrofcontacts;
    
            /// <summary>Retrieve the contact group's nrofcontacts.</summary>
            /// 
            /// <returns>See the P_NROFCONTACTS property definition above for the possible values that
    	/// may be returned.</returns>
            public uint P_NROFCONTACTS {
                get {
                    // A pushed update without a value clears bit 3, so the next read here goes
                    // back to the runtime even if a count was cached earlier.
                    if (! cache[3]) {
                        lock (cyvotraRef.globalLock) {
                            FetchNrofcontactsFromRuntime();
                        }
                    }
                    return cache_nrofcontacts;
                }
            }
    
    	/// <summary>Retrieves the P_NROFCONTACTS property from the runtime.</summary>
    	internal void FetchNrofcontactsFromRuntime() {
    	    if (cyvotraRef.logging) cyvotraRef.Log("Fetching P_NROFCONTACTS from runtime");
    	    cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_NROFCONTACTS, OID);
    	    if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_NROFCONTACTS)) {
    		cache_nrofcontacts = cyvotraRef.decoder.DecodeUint();
    		cache[3] = true;
    	    }
    	    cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
    	}
            /// <summary>
            /// Uses cache bit 4, the last bit in the five-bit cache.
            /// </summary>
            private volatile uint cache_nrofcontacts_online;
    
            /// <summary>Retrieve the contact group's nrofcontacts online.</summary>
            /// 
            /// <returns>See the P_NROFCONTACTS_ONLINE property definition above for the possible values that
    	/// may be returned.</returns>
            public uint P_NROFCONTACTS_ONLINE {
                get {
                    // Like the other getters, this holds cyvotraRef.globalLock only during the
                    // fetch; a cached value is returned without locking.
                    if (! cache[4]) {
                        lock (cyvotraRef.globalLock) {
                            FetchNrofcontactsOnlineFromRuntime();
                        }
                    }
                    return cache_nrofcontacts_online;
                }
            }
    
    	/// <summary>Retrieves the P_NROFCONTACTS_ONLINE property from the runtime.</summary>
    	internal void FetchNrofcontactsOnlineFromRuntime() {
    	    if (cyvotraRef.logging) cyvotraRef.Log("Fetching P_NROFCONTACTS_ONLINE from runtime");
    	    cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_NROFCONTACTS_ONLINE, OID);
    	    if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_NROFCONTACTS_ONLINE)) {
    		// Written before bit 4 is set, in the same order as the other fetch methods.
    		cache_nrofcontacts_online = cyvotraRef.decoder.DecodeUint();
    		cache[4] = true;
    	    }
    	    cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
    	}
    
            /// <summary><b>See @valritec-runtime.class.contactGroup.property.P_GIVEN_DISPLAYNAME</b></summary>
    
            public void GiveDisplayName(string name) {
                // Method number 1, with the name encoded as parameter field 1. The reply carries
                // no arguments. The local display name cache is left alone, so P_GIVEN_DISPLAYNAME
                // shows the new name only after a pushed update or a fetch.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.GiveDisplayName");
    
                uint reqId;
                lock (cyvotraRef.globalLock) {
                    // AddMethodHeader returns the request id that SubmitMethodRequest then takes,
                    // so the header must be built before the submit.
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 1, OID);
                    cyvotraRef.encoder.AddStringParam(1, name);
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
                    cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContactGroup.GiveDisplayName");
                }
            }
    
            /// <summary>Delete a custom contact group.</summary>
            /// 
            /// <returns>True if successful, false if failed.</returns>
            public bool Delete() {
                // Method number 2, sent with no parameters; the boolean result is decoded from
                // response field 1.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.Delete");
    
                uint reqId;
                bool retVal;
                lock (cyvotraRef.globalLock) {
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 2, OID);
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
    
                    // Passed by reference to the decoder together with dmrRetArgs; it pairs
                    // response field 1 with this call's single result.
                    Dictionary<uint, uint> retArgIndexByFieldId = new Dictionary<uint, uint>();
                    retArgIndexByFieldId.Add(1, 1);
                    object[] dmrRetArgs = new object[1];
                    // Slot 0 starts as a boxed false, and the cast below reads whatever boolean
                    // the decoder leaves there.
                    dmrRetArgs[0] = new bool();
                    cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref dmrRetArgs, new uint[1], ref retArgIndexByFieldId, "SktContactGroup.Delete");
                    retVal = (bool)dmrRetArgs[0];
                }
                    // The result was captured inside the lock; only the return happens after the
                    // lock is released.
                    return retVal;
            }
    
            /// <summary>Access the contact group's conversations.</summary>
            /// 
            /// <returns>The contact group's conversations.</returns>
            public SktConversation.List GetConversations() {
                // Method number 3, sent with no parameters. The reply is read byte by byte here
                // rather than through DecodeMethodResponseArguments, because its argument is a
                // list of objects.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.GetConversations");
    
                uint reqId;
                SktConversation.List list;
                int tag;
                int marker;
                lock (cyvotraRef.globalLock) {
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 3, OID);
                    // Created before the request, so a reply that ends at once (marker 122 on the
                    // first read) returns this empty list.
                    list = new SktConversation.List();
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
                    // Each pass reads a marker and then a tag. A marker of 122 ends the loop; a
                    // marker of 78 reports an error, but the tag is still read. Because continue
                    // in a do-while jumps to the condition, tag 1 decodes the list and then loops
                    // again while the marker was not 122. Example: marker, tag 1, list data, then
                    // 122 on the next marker gives two passes and returns the decoded list. If tag
                    // 1 appears twice, the later list replaces the earlier one.
                    do {
                        marker = cyvotraRef.transport.ReadByte();
                        if ( marker != 122 ) {
                            if ( marker == 78 ) {
                                cyvotraRef.Error("SktContactGroup.GetConversations failed.");
                            }
                            tag = cyvotraRef.transport.ReadByte();
                            switch (tag) {
                            case 1:
                                list = (SktConversation.List) cyvotraRef.decoder.DecodeObjectList(18);
                                continue;
                            // A tag of 122 also ends the loop, because it is copied into marker
                            // before the condition is checked.
                            case 122:
                                marker = tag;
                                continue;
                            // Any other tag is fatal; if FatalError returns, the loop goes on
                            // reading with the old marker.
                            default:
                                cyvotraRef.FatalError(string.Format("Got unexpected response argument {0} from runtime in SktContactGroup.GetConversations", tag));
                                continue;
                            }
                        }
                    } while (marker != 122);
                    // Runs only after the end byte has been read, so the reader resumes once the
                    // whole reply has been consumed.
                    cyvotraRef.transport.ResumeSocketReaderFromMethod();
                }
                return list;
            }
    
            /// <summary>Determine if a conversation can be added to a contact group.</summary>
            /// 
            /// <returns>True if the conversation can be added, otherwise false.</returns>
            public bool CanAddConversation(SktConversation conversation = null) {
                // Method number 4. conversation defaults to null and is passed to AddObjectParam
                // as is, so a call with no argument still sends parameter field 1.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.CanAddConversation");
    
                uint reqId;
                Dictionary<uint, uint> retArgIndexByFieldId;
                bool retVal;
                lock (cyvotraRef.globalLock) {
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 4, OID);
                    // The conversation is encoded as an object parameter; its fields are not sent.
                    cyvotraRef.encoder.AddObjectParam(1, conversation);
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
    
                    retArgIndexByFieldId = new Dictionary<uint, uint>();
                    retArgIndexByFieldId.Add(1, 1);
                    object[] dmrRetArgs = new object[1];
                    dmrRetArgs[0] = new bool();
                    cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref dmrRetArgs, new uint[1], ref retArgIndexByFieldId, "SktContactGroup.CanAddConversation");
                    retVal = (bool)dmrRetArgs[0];
                }
                    return retVal;
            }
    
            /// <summary>Add a conversation to a contact group.</summary>
            public void AddConversation(SktConversation conversation) {
                // Method number 5. The reply carries no arguments, so a refusal from the runtime
                // is not reported as a return value; callers can check CanAddConversation first.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.AddConversation");
    
                uint reqId;
                lock (cyvotraRef.globalLock) {
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 5, OID);
                    cyvotraRef.encoder.AddObjectParam(1, conversation);
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
                    cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContactGroup.AddConversation");
                }
            }
    
            /// <summary>Determine if a conversation can be removed from a contact group.</summary>
            /// 
            /// <returns>True if a conversation can be removed, otherwise false.</returns>
            public bool CanRemoveConversation() {
                // Method number 6, sent with only the header; no conversation parameter is
                // encoded, unlike RemoveConversation.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.CanRemoveConversation");
    
                uint reqId;
                Dictionary<uint, uint> retArgIndexByFieldId;
                bool retVal;
                lock (cyvotraRef.globalLock) {
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 6, OID);
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
    
                    retArgIndexByFieldId = new Dictionary<uint, uint>();
                    retArgIndexByFieldId.Add(1, 1);
                    object[] dmrRetArgs = new object[1];
                    // Starts as a boxed false, like the other boolean queries in this class.
                    dmrRetArgs[0] = new bool();
                    cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref dmrRetArgs, new uint[1], ref retArgIndexByFieldId, "SktContactGroup.CanRemoveConversation");
                    retVal = (bool)dmrRetArgs[0];
                }
                    return retVal;
            }
    
            /// <summary>Remove a conversation from a contact group.</summary>
            public void RemoveConversation(SktConversation conversation) {
                // Method number 7, with the conversation as parameter field 1 and no arguments in
                // the reply.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.RemoveConversation");
    
                uint reqId;
                lock (cyvotraRef.globalLock) {
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 7, OID);
                    cyvotraRef.encoder.AddObjectParam(1, conversation);
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
                    cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContactGroup.RemoveConversation");
                }
            }
    
            /// <summary>Access the contact group's contacts.</summary>
            /// 
            /// <returns>The contact group's contacts.</returns>
            public SktContact.List GetContacts() {
                // Method number 8. The reply is read with the same marker and tag loop as
                // GetConversations, except that the list is decoded with argument 2.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.GetContacts");
    
                uint reqId;
                SktContact.List list;
                int tag;
                int marker;
                lock (cyvotraRef.globalLock) {
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 8, OID);
                    // Returned unchanged, and so empty, if the reply holds no tag 1.
                    list = new SktContact.List();
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
                    do {
                        marker = cyvotraRef.transport.ReadByte();
                        if ( marker != 122 ) {
                            // Error is called for marker 78, but the loop keeps reading tags, so
                            // the method can still return a list afterwards.
                            if ( marker == 78 ) {
                                cyvotraRef.Error("SktContactGroup.GetContacts failed.");
                            }
                            tag = cyvotraRef.transport.ReadByte();
                            switch (tag) {
                            case 1:
                                // The cast requires DecodeObjectList to return an SktContact.List
                                // for this argument; a later tag 1 would replace this list.
                                list = (SktContact.List) cyvotraRef.decoder.DecodeObjectList(2);
                                continue;
                            case 122:
                                marker = tag;
                                continue;
                            default:
                                cyvotraRef.FatalError(string.Format("Got unexpected response argument {0} from runtime in SktContactGroup.GetContacts", tag));
                                continue;
                            }
                        }
                    } while (marker != 122);
                    // Called after the end byte, while the lock is still held, as in
                    // GetConversations.
                    cyvotraRef.transport.ResumeSocketReaderFromMethod();
                }
                return list;
            }
    
            /// <summary>Determine if a contact can be added to a contact group.</summary>
            /// 
            /// <returns>True if the contact can be added, otherwise false.</returns>
            public bool CanAddContact(SktContact contact = null) {
                // Method number 9. contact defaults to null and is still encoded as parameter
                // field 1.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.CanAddContact");
    
                uint reqId;
                Dictionary<uint, uint> retArgIndexByFieldId;
                bool retVal;
                lock (cyvotraRef.globalLock) {
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 9, OID);
                    cyvotraRef.encoder.AddObjectParam(1, contact);
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
    
                    retArgIndexByFieldId = new Dictionary<uint, uint>();
                    retArgIndexByFieldId.Add(1, 1);
                    object[] dmrRetArgs = new object[1];
                    dmrRetArgs[0] = new bool();
                    // Decodes response field 1 into dmrRetArgs slot 0; the result is unboxed
                    // straight after.
                    cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref dmrRetArgs, new uint[1], ref retArgIndexByFieldId, "SktContactGroup.CanAddContact");
                    retVal = (bool)dmrRetArgs[0];
                }
                    return retVal;
            }
    
            /// <summary>Add a contact to a contact group.</summary>
            public void AddContact(SktContact contact) {
                // Method number 10. No result is returned, so the call cannot report whether the
                // contact was added.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.AddContact");
    
                uint reqId;
                lock (cyvotraRef.globalLock) {
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 10, OID);
                    cyvotraRef.encoder.AddObjectParam(1, contact);
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
                    cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContactGroup.AddContact");
                }
            }
    
            /// <summary>Determine if a contact can be removed from a contact group.</summary>
            /// 
            /// <returns>True if a contact can be removed, otherwise false.</returns>
            public bool CanRemoveContact() {
                // Method number 11, sent with only the header and no contact parameter.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.CanRemoveContact");
    
                uint reqId;
                Dictionary<uint, uint> retArgIndexByFieldId;
                bool retVal;
                lock (cyvotraRef.globalLock) {
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 11, OID);
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
    
                    retArgIndexByFieldId = new Dictionary<uint, uint>();
                    retArgIndexByFieldId.Add(1, 1);
                    object[] dmrRetArgs = new object[1];
                    dmrRetArgs[0] = new bool();
                    cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref dmrRetArgs, new uint[1], ref retArgIndexByFieldId, "SktContactGroup.CanRemoveContact");
                    // Read while the lock is still held, so it comes from this call's own reply.
                    retVal = (bool)dmrRetArgs[0];
                }
                    return retVal;
            }
    
            /// <summary>Remove a contact from a contact group.</summary>
            public void RemoveContact(SktContact contact) {
                // Method number 12, the last method number used by this class, with the contact as
                // parameter field 1.
                if (cyvotraRef.logging) cyvotraRef.Log("Executing ContactGroup.RemoveContact");
    
                uint reqId;
                lock (cyvotraRef.globalLock) {
                    reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 12, OID);
                    cyvotraRef.encoder.AddObjectParam(1, contact);
                    cyvotraRef.transport.SubmitMethodRequest(reqId);
                    cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContactGroup.RemoveContact");
                }
            }
    
            /// <summary>
            /// Event id 1 goes to the change-conversation handler and id 2 to the change handler;
            /// any other id is reported as fatal and nothing is dispatched.
            /// </summary>
            internal override void DispatchEvent(uint eventId) {
                switch(eventId) {
                    case 1 :
                        cyvotraRef.events.ProcessOnContactGroupChangeConversation(this);
                        break;
                    case 2 :
                        cyvotraRef.events.ProcessOnContactGroupChange(this);
                        break;
                    default :
                        cyvotraRef.FatalError(string.Format("Invalid event ID {0} received for class ContactGroup", eventId));
                        break;
                }
            }
    
            /// <summary>
            /// Typed wrapper over SktObjectList for returning groups. The indexer's cast only works
            /// for SktContactGroup items, and the Add here accepts only that type.
            /// </summary>
            public class List : SktObjectList {
                public SktContactGroup this[int index] {
                    get { return (SktContactGroup) base[index]; }
                }
                
                public void Add(SktContactGroup item) { base.Add(item); }
            }
    }
}
