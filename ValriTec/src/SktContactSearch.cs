/*
 * Acts as a client-side proxy for one contact-search object held by a separate runtime, reached
 * through the shared SktCyvotra connection. Each public method sends one call under
 * cyvotraRef.globalLock: it encodes a header (class id 1, a per-method number, OID) and its
 * numbered parameters, submits the call, and decodes the reply before the lock is released. The
 * search status is cached in a volatile field whose validity is tracked by bit 0 of a one-bit
 * BitArray. That cache is filled either by a pushed update in DispatchPropertyUpdate or by a fetch
 * made from the getter. Pushed events with ID 1 are forwarded as new-result notifications, and the
 * nested List gives typed access over SktObjectList.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ValriTec
{
    /// <summary>
    /// Every request and property fetch carries this instance's OID, set through the base
    /// constructor from ObjectID, so the runtime applies it to the matching search.
    /// </summary>
    public class SktContactSearch : SktObject
    {
        // 1 =  construction
        // 2 =  pending
        // 3 =  extendable
        // 4 =  finished
        // 5 =  failed
        public enum STATUS : int
        {
            /// <summary>
            /// The numbers must match what the runtime sends, because both DispatchPropertyUpdate
            /// and the fetch path cast the received value straight to STATUS; a C# enum cast
            /// accepts numbers outside this list without error.
            /// </summary>
            CONSTRUCTION = 1,
            PENDING = 2,
            EXTENDABLE = 3,
            FINISHED = 4,
            FAILED = 5,
        };

        // 0 =  equal
        // 1 =  greater than
        // 2 =  greater or equal
        // 3 =  less than
        // 4 =  less or equal
        // 5 =  prefix =
        // 6 =  prefix >
        // 7 =  prefix <
        // 8 =  property-value contains words (textual properties only)
        // 9 =  property-value contains word prefixes (textual properties only)
        public enum CONDITION : int
        {
            /// <summary>
            /// AddStrTerm and AddIntTerm send these as the raw number through AddEnumParam, so
            /// renumbering an entry changes which condition the runtime applies.
            /// </summary>
            EQ = 0,
            GT = 1,
            GE = 2,
            LT = 3,
            LE = 4,
            PREFIX_EQ = 5,
            PREFIX_GE = 6,
            PREFIX_LE = 7,
            CONTAINS_WORDS = 8,
            CONTAINS_WORD_PREFIXES = 9,
        };


        // cache for properties
        private volatile STATUS cache_contact_search_status;

        public override string ClassName
        {
            get { return "ContactSearch"; }
        }
        /// <summary>
        /// Class id 1 goes into every method header and property request built here, so it must
        /// agree with the runtime's numbering for this class.
        /// </summary>
        public override uint ClassId
        {
            get { return 1; }
        }

        public SktContactSearch(uint ObjectID, SktCyvotra Cyvotra)
            : base(ObjectID, Cyvotra)
        {
            // One bit at index 0 records whether cache_contact_search_status holds a value; it
            // starts false, so the first read of P_CONTACT_SEARCH_STATUS goes to the runtime.
            this.cache = new BitArray(1);
        }

        internal override uint MapPropIdToClassId(uint propId)
        {
            // The class has no object-typed properties, so any call is reported as fatal; the
            // return of 0 only gives the path after FatalError a value.
            cyvotraRef.FatalError(
                "MapPropIdToClassId called for ContactSearch - the wrapper has no object properties for this class.");
            return 0;
        }

        internal override void DispatchPropertyUpdate(uint propId, object value, bool hasValue)
        {
            switch (propId)
            {
                case PropKeys.P_CONTACT_SEARCH_STATUS: // 1 = construction 2 = pending 3 = extendable 4 = finished 5 = failed
                    // A pushed update without a value clears the bit, so the next getter read
                    // fetches again, while the old cached status is kept for the event below.
                    cache[0] = hasValue;

                    if (hasValue)
                    {
                        cache_contact_search_status = (STATUS)value;

                        if (cyvotraRef.logging)
                        {
                            cyvotraRef.Log("Prop -> ContactSearch.P_CONTACT_SEARCH_STATUS = " + cache_contact_search_status.ToString());
                        }
                    }
                    else
                    {
                        if (cyvotraRef.logging)
                        {
                            cyvotraRef.Log("Prop -> ContactSearch.P_CONTACT_SEARCH_STATUS - update without value");
                        }
                    }

                    // Fires on both branches, so listeners are notified even for a valueless
                    // update and then receive the last cached status.
                    cyvotraRef.events.FireOnContactSearchContactSearchStatus(this, cache_contact_search_status);
                    break;
            
                default:
                    // Any other property ID means the socket data and this class disagree, and it
                    // is reported as fatal rather than skipped.
                    cyvotraRef.FatalError("Invalid ContactSearch class property ID (" + propId + ")received from socket.");
                    break;
            }
        }


        public static class PropKeys
        {
            /// <summary>
            /// Key 200 is the case label in DispatchPropertyUpdate and also the key sent and
            /// checked by FetchContactSearchStatusFromRuntime.
            /// </summary>
            public const int P_CONTACT_SEARCH_STATUS  = 200;
        }


        public STATUS P_CONTACT_SEARCH_STATUS
        {
            get
            {
                // The bit is checked without the lock, so a cached read costs no locking; on a
                // miss the fetch runs under globalLock so it cannot interleave with other requests
                // on the shared transport. If the fetch is not OK, the field's last value is
                // returned, which is the enum default 0 before any value arrives.
                if (!cache[0])
                    lock (cyvotraRef.globalLock)
                     {
                        FetchContactSearchStatusFromRuntime();
                     }
                return cache_contact_search_status;
            }
        }

        /// <summary>
        /// Expects globalLock to be held, as the getter ensures, because it sends on and reads from
        /// the shared transport.
        /// </summary>
        internal void FetchContactSearchStatusFromRuntime()
        {
            if (cyvotraRef.logging)
            {
                cyvotraRef.Log("Fetching P_CONTACT_SEARCH_STATUS from runtime" );
            }

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_CONTACT_SEARCH_STATUS, OID);
            // The value is decoded and the bit set only when the response is OK; otherwise both
            // stay as they were.
            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_CONTACT_SEARCH_STATUS))
            {
                cache_contact_search_status = (STATUS)cyvotraRef.decoder.DecodeUint();
                cache[0] = true;
            }
            // Runs on both the OK and the failed path, so the socket reader is resumed either way.
            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }


        /// <summary>
        /// Sends method number 1. Like the other bool-returning methods, it encodes its parameters,
        /// submits, and decodes a reply of one field into args[0].
        /// </summary>
        public bool AddMinAgeTerm(uint min_age_in_years, bool add_to_subs = false)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.AddMinAgeTerm");

            // These initial objects are replaced inside the lock before they are used.
            Dictionary<uint, uint> fieldMap = new Dictionary<uint, uint>();
            object[] args = new object[1];
            /* tempvar declarations */
            uint reqId;
            bool toReturn;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 1, OID);

                /* add params */
                /* standard */
                cyvotraRef.encoder.AddUintParam(1, min_age_in_years);
                // add_to_subs defaults to false and is still always sent, as parameter 2.
                cyvotraRef.encoder.AddBoolParam(2, add_to_subs);
                // Submitting and decoding both happen under the same lock, so the reply read next
                // belongs to this request and not to another thread's.
                cyvotraRef.transport.SubmitMethodRequest(reqId);
                fieldMap = new Dictionary<uint, uint>();
                fieldMap.Add(1, 1);
                // args starts as { false }; that is the value returned if the decoder leaves the
                // slot unset.
                args = new object[] { false };

                /* direct mapping */

                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref args, new uint[1], ref fieldMap,
                    "SktContactSearch.AddMinAgeTerm");
                    // The cast requires the decoder to have stored a bool in slot 0.
                    toReturn = (bool)args[0];
            }
            /* returns */
            return toReturn;
        }

        /// <summary>
        /// Sends method number 2; it encodes and decodes exactly as AddMinAgeTerm does, with the
        /// upper age bound as parameter 1.
        /// </summary>
        public bool AddMaxAgeTerm(uint max_age_in_years, bool add_to_subs = false)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.AddMaxAgeTerm");

            Dictionary<uint, uint> fieldMap = new Dictionary<uint, uint>();
            object[] args = new object[1];
            /* tempvar declarations */
            uint reqId;
            bool toReturn;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 2, OID);

                /* add params */
                /* standard */
                cyvotraRef.encoder.AddUintParam(1, max_age_in_years);
                cyvotraRef.encoder.AddBoolParam(2, add_to_subs);
                cyvotraRef.transport.SubmitMethodRequest(reqId);
                fieldMap = new Dictionary<uint, uint>();
                fieldMap.Add(1, 1);
                args = new object[] { false };

                /* direct mapping */

                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref args, new uint[1], ref fieldMap,
                    "SktContactSearch.AddMaxAgeTerm");
                    toReturn = (bool)args[0];
            }
            /* returns */
            return toReturn;
        }

        /// <summary>
        /// Sends method number 3, with the email sent as string parameter 1 and add_to_subs as
        /// parameter 2.
        /// </summary>
        public bool AddEmailTerm(string email, bool add_to_subs = false)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.AddEmailTerm");

            Dictionary<uint, uint> fieldMap = new Dictionary<uint, uint>();
            object[] args = new object[1];
            /* tempvar declarations */
            uint reqId;
            bool toReturn;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 3, OID);

                /* add params */
                /* standard */
                cyvotraRef.encoder.AddStringParam(1, email);
                cyvotraRef.encoder.AddBoolParam(2, add_to_subs);
                cyvotraRef.transport.SubmitMethodRequest(reqId);
                fieldMap = new Dictionary<uint, uint>();
                fieldMap.Add(1, 1);
                args = new object[] { false };

                /* direct mapping */

                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref args, new uint[1], ref fieldMap,
                    "SktContactSearch.AddEmailTerm");
                    toReturn = (bool)args[0];
            }
            /* returns */
            return toReturn;
        }

        /// <summary>
        /// Sends method number 4, with the language string as parameter 1 and add_to_subs as
        /// parameter 2.
        /// </summary>
        public bool AddLanguageTerm(string language, bool add_to_subs = false)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.AddLanguageTerm");

            Dictionary<uint, uint> fieldMap = new Dictionary<uint, uint>();
            object[] args = new object[1];
            /* tempvar declarations */
            uint reqId;
            bool toReturn;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 4, OID);

                /* add params */
                /* standard */
                cyvotraRef.encoder.AddStringParam(1, language);
                cyvotraRef.encoder.AddBoolParam(2, add_to_subs);
                cyvotraRef.transport.SubmitMethodRequest(reqId);
                fieldMap = new Dictionary<uint, uint>();
                fieldMap.Add(1, 1);
                args = new object[] { false };

                /* direct mapping */

                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref args, new uint[1], ref fieldMap,
                    "SktContactSearch.AddLanguageTerm");
                    toReturn = (bool)args[0];
            }
            /* returns */
            return toReturn;
        }

        /// <summary>
        /// Sends method number 5 with four parameters in fixed order: property key, condition
        /// number, string value, then add_to_subs. For example, cond = CONDITION.PREFIX_EQ goes out
        /// as 5.
        /// </summary>
        public bool AddStrTerm(int prop, CONDITION cond, string value, bool add_to_subs = false)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.AddStrTerm");

            Dictionary<uint, uint> fieldMap = new Dictionary<uint, uint>();
            object[] args = new object[1];
            /* tempvar declarations */
            uint reqId;
            bool toReturn;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 5, OID);

                /* add params */
                /* standard */
                cyvotraRef.encoder.AddPropkeyParam(1, prop);
                cyvotraRef.encoder.AddEnumParam(2, (uint)cond);
                cyvotraRef.encoder.AddStringParam(3, value);
                cyvotraRef.encoder.AddBoolParam(4, add_to_subs);
                cyvotraRef.transport.SubmitMethodRequest(reqId);
                fieldMap = new Dictionary<uint, uint>();
                fieldMap.Add(1, 1);
                args = new object[] { false };

                /* direct mapping */

                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref args, new uint[1], ref fieldMap,
                    "SktContactSearch.AddStrTerm");
                    toReturn = (bool)args[0];
            }
            /* returns */
            return toReturn;
        }

        /// <summary>
        /// Sends method number 6; it matches AddStrTerm except that the value goes as a uint, and
        /// no local check pairs cond with the value's type.
        /// </summary>
        public bool AddIntTerm(int prop, CONDITION cond, uint value, bool add_to_subs = false)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.AddIntTerm");

            Dictionary<uint, uint> fieldMap = new Dictionary<uint, uint>();
            object[] args = new object[1];
            /* tempvar declarations */
            uint reqId;
            bool toReturn;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 6, OID);

                /* add params */
                /* standard */
                cyvotraRef.encoder.AddPropkeyParam(1, prop);
                cyvotraRef.encoder.AddEnumParam(2, (uint)cond);
                cyvotraRef.encoder.AddUintParam(3, value);
                cyvotraRef.encoder.AddBoolParam(4, add_to_subs);
                cyvotraRef.transport.SubmitMethodRequest(reqId);
                fieldMap = new Dictionary<uint, uint>();
                fieldMap.Add(1, 1);
                args = new object[] { false };

                /* direct mapping */

                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref args, new uint[1], ref fieldMap,
                    "SktContactSearch.AddIntTerm");
                    toReturn = (bool)args[0];
            }
            /* returns */
            return toReturn;
        }

        /// <summary>
        /// Sends method number 7 with no parameters; the reply is decoded as one carrying no
        /// arguments, so the call returns once that reply has been read.
        /// </summary>
        public void AddOr()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.AddOr");

            /* tempvar declarations */
            uint reqId;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 7, OID);


                cyvotraRef.transport.SubmitMethodRequest(reqId);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContactSearch.AddOr");
            }
        }

        /// <summary>
        /// Sends method number 8 with no parameters and returns the single bool from the reply.
        /// </summary>
        public bool IsValid()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.IsValid");

            Dictionary<uint, uint> fieldMap = new Dictionary<uint, uint>();
            object[] args = new object[1];
            /* tempvar declarations */
            uint reqId;
            bool toReturn;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 8, OID);


                cyvotraRef.transport.SubmitMethodRequest(reqId);
                fieldMap = new Dictionary<uint, uint>();
                fieldMap.Add(1, 1);
                args = new object[] { false };

                /* direct mapping */

                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref args, new uint[1], ref fieldMap,
                    "SktContactSearch.IsValid");
                    toReturn = (bool)args[0];
            }
            /* returns */
            return toReturn;
        }

        /// <summary>
        /// Sends method number 9 and returns after its no-argument reply is decoded; results are
        /// not read here but through GetResults.
        /// </summary>
        public void Submit()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.Submit");

            /* tempvar declarations */
            uint reqId;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 9, OID);


                cyvotraRef.transport.SubmitMethodRequest(reqId);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContactSearch.Submit");
            }
        }

        /// <summary>
        /// Sends method number 10; it has no parameters and no reply fields.
        /// </summary>
        public void Extend()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.Extend");

            /* tempvar declarations */
            uint reqId;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 10, OID);


                cyvotraRef.transport.SubmitMethodRequest(reqId);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContactSearch.Extend");
            }
        }

        /// <summary>
        /// Uses method number 12 because 11 belongs to GetResults, so the numbers do not follow
        /// declaration order.
        /// </summary>
        public void Release()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.Release");

            /* tempvar declarations */
            uint reqId;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 12, OID);


                cyvotraRef.transport.SubmitMethodRequest(reqId);
                cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktContactSearch.Release");
            }
        }

        /// <summary>
        /// Sends method number 11. The defaults, from 0 and count UInt32.MaxValue, ask for every
        /// result from the start. The reply is read byte by byte here instead of through
        /// DecodeMethodResponseArguments.
        /// </summary>
        public SktContact.List GetResults(uint from = UInt32.MinValue, uint count = UInt32.MaxValue)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing ContactSearch.GetResults");

            /* tempvar declarations */
            uint reqId;
            SktContact.List toReturn;
            lock (cyvotraRef.globalLock)
            {

                reqId = cyvotraRef.encoder.AddMethodHeader(ClassId, 11, OID);

                /* add params */
                /* required */
                cyvotraRef.encoder.AddUintParam(1, from);
                cyvotraRef.encoder.AddUintParam(2, count);
                // The list is set to empty first, so a reply without argument 1 returns an empty
                // list rather than null.
                toReturn = new SktContact.List();

                cyvotraRef.transport.SubmitMethodRequest(reqId);

                uint marker;
                int argNo;
                do
                {
                    // Each pass reads a marker byte and then an argument number, and reading stops
                    // when 'z' appears in either position.
                    marker = (uint)cyvotraRef.transport.ReadByte();
                    if (marker != 122) // 'z' ends the response
                    {
                        if (marker == 78) // 'N' marks an error
                            cyvotraRef.Error("SktContactSearch.GetResults failed.");

                        argNo = cyvotraRef.transport.ReadByte();
                        switch (argNo)
                        {
                            case 1:
                                // Argument 1 carries the contacts, decoded as an object list and
                                // cast to SktContact.List.
                                toReturn = (SktContact.List)cyvotraRef.decoder.DecodeObjectList(2);
                                break;
                            case 122:
                                // A 'z' read where an argument number was expected is copied into
                                // marker, which ends the loop. For example, a non-'z' marker
                                // followed by 1 decodes the list, and a following marker with 122
                                // then stops the loop.
                                marker = (uint)argNo;
                                break;
                            default:
                                cyvotraRef.FatalError(
                                    "Got unexpected response argument " + argNo + " from runtime in SktContactSearch.GetResults");
                                break;
                        } /* switch (argNo) */
                    }
                } while (marker != 122);
                // Runs once the terminator has been read and while the lock is still held, giving
                // the socket back to its reader.
                cyvotraRef.transport.ResumeSocketReaderFromMethod();
            }

            /* returns */
            return toReturn;
        }

        internal override void DispatchEvent(uint eventId)
        {
            switch (eventId)
            {
                case 1: //onNewResult()
                    // Event 1 is the only one this class handles, and it is passed on together
                    // with this search.
                    cyvotraRef.events.ProcessOnContactSearchNewResult(this);
                    break;
                default:
                    cyvotraRef.FatalError("Invalid event ID " + eventId + " received for class ContactSearch");
                    break;
            } /* switch (eventId) */
        }

        /// <summary>
        /// The indexer hides the base one with new and casts each element, so an element that is
        /// not a SktContactSearch throws InvalidCastException when read.
        /// </summary>
        public class List : SktObjectList
        {
            public new SktContactSearch this[int index]
            {
                get { return (SktContactSearch)base[index]; }
            }

            public void Add(SktContactSearch item)
            {
                base.Add(item);
            }
        }
    }

}
