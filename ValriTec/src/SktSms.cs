using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

/***********************************************************************************

    SktSms.cs

***********************************************************************************/
namespace ValriTec {
    /// <summary>
    /// The Sms class holds information about Mobile SMS messages that are either
    /// sent or received, and provides methods for toggling this information among its 
    /// targets.
    /// </summary>
    public class SktSms : SktObject
    {
        #region TYPE enum
        /// <summary>Property IDs of the Sms class</summary>
        public static class PropKeys
        {
            /// <summary>Constant for P_TYPE</summary>
            public const int P_TYPE = 190;
            /// <summary>Constant for P_OUTGOING_REPLY_TYPE</summary>
            public const int P_OUTGOING_REPLY_TYPE = 1211;
            /// <summary>Constant for P_STATUS</summary>
            public const int P_STATUS = 191;
            /// <summary>Constant for P_FAILUREREASON</summary>
            public const int P_FAILUREREASON = 192;
            /// <summary>Constant for P_IS_FAILED_UNSEEN</summary>
            public const int P_IS_FAILED_UNSEEN = 48;
            /// <summary>Constant for P_TIMESTAMP</summary>
            public const int P_TIMESTAMP = 198;
            /// <summary>Constant for P_PRICE</summary>
            public const int P_PRICE = 193;
            /// <summary>Constant for P_PRICE_PRECISION</summary>
            public const int P_PRICE_PRECISION = 49;
            /// <summary>Constant for P_PRICE_CURRENCY</summary>
            public const int P_PRICE_CURRENCY = 194;
            /// <summary>Constant for P_REPLY_TO_NUMBER</summary>
            public const int P_REPLY_TO_NUMBER = 199;
            /// <summary>Constant for P_TARGET_NUMBERS</summary>
            public const int P_TARGET_NUMBERS = 195;
            /// <summary>Constant for P_TARGET_STATUSES</summary>
            public const int P_TARGET_STATUSES = 196;
            /// <summary>Constant for P_BODY</summary>
            public const int P_BODY = 197;
            /// <summary>Constant for P_CHATMSG_ID</summary>
            public const int P_CHATMSG_ID = 840;
        }
        /// <summary>Specifies possible values for property TYPE</summary>
        public enum TYPE 
        {
            /// <summary>Constant for TYPE_OUTGOING</summary>
            OUTGOING =  2,
            /// <summary>Constant for TYPE_CONFIRMATION_CODE_REQUEST</summary>
            CONFIRMATION_CODE_REQUEST =  3,
            /// <summary>Constant for TYPE_CONFIRMATION_CODE_SUBMIT</summary>
            CONFIRMATION_CODE_SUBMIT =  4,
        };
        #endregion TYPE enum
        #region OUTGOING_REPLY_TYPE enum
        /// <summary>Specifies possible values for property OUTGOING_REPLY_TYPE</summary>
        public enum OUTGOING_REPLY_TYPE 
        {
            /// <summary>Constant for TYPE_REPLY_SKYPENAME</summary>
            REPLY_SKYPENAME =  1,
            /// <summary>Constant for TYPE_REPLY_USER_PHONE_NR</summary>
            REPLY_USER_PHONE_NR =  2,
            /// <summary>Constant for TYPE_REPLY_2WAY_AUTOASSIGNED_NR</summary>
            REPLY_2WAY_AUTOASSIGNED_NR =  3,
            /// <summary>Constant for TYPE_REPLY_TYPE_MIXED</summary>
            REPLY_TYPE_MIXED =  4,
        };
        #endregion OUTGOING_REPLY_TYPE enum
        #region STATUS enum
        /// <summary>Specifies possible values for property STATUS</summary>
        public enum STATUS 
        {
            /// <summary>Constant for STATUS_COMPOSING</summary>
            COMPOSING =  3,
            /// <summary>Constant for STATUS_SENDING_TO_SERVER</summary>
            SENDING_TO_SERVER =  4,
            /// <summary>Constant for STATUS_SENT_TO_SERVER</summary>
            SENT_TO_SERVER =  5,
            /// <summary>Constant for STATUS_DELIVERED</summary>
            DELIVERED =  6,
            /// <summary>Constant for STATUS_SOME_TARGETS_FAILED</summary>
            SOME_TARGETS_FAILED =  7,
            /// <summary>Constant for STATUS_FAILED</summary>
            FAILED =  8,
        };
        #endregion STATUS enum
        #region FAILUREREASON enum
        /// <summary>Specifies possible values for property FAILUREREASON</summary>
        public enum FAILUREREASON 
        {
            /// <summary>Constant for FAILUREREASON_MISC_ERROR</summary>
            MISC_ERROR =  1,
            /// <summary>Constant for FAILUREREASON_SERVER_CONNECT_FAILED</summary>
            SERVER_CONNECT_FAILED =  2,
            /// <summary>Constant for FAILUREREASON_NO_SMS_CAPABILITY</summary>
            NO_SMS_CAPABILITY =  3,
            /// <summary>Constant for FAILUREREASON_INSUFFICIENT_FUNDS</summary>
            INSUFFICIENT_FUNDS =  4,
            /// <summary>Constant for FAILUREREASON_INVALID_CONFIRMATION_CODE</summary>
            INVALID_CONFIRMATION_CODE =  5,
            /// <summary>Constant for FAILUREREASON_USER_BLOCKED</summary>
            USER_BLOCKED =  6,
            /// <summary>Constant for FAILUREREASON_IP_BLOCKED</summary>
            IP_BLOCKED =  7,
            /// <summary>Constant for FAILUREREASON_NODE_BLOCKED</summary>
            NODE_BLOCKED =  8,
            /// <summary>Constant for FAILUREREASON_NO_SENDERID_CAPABILITY</summary>
            NO_SENDERID_CAPABILITY =  9,
        };
        #endregion FAILUREREASON enum
        #region TARGETSTATUS enum
        /// <summary>Return values for method GetTargetStatus</summary>
        public enum TARGETSTATUS 
        {
            /// <summary>Constant for TARGET_ANALYZING</summary>
            TARGET_ANALYZING =  1,
            /// <summary>Constant for TARGET_UNDEFINED</summary>
            TARGET_UNDEFINED =  2,
            /// <summary>Constant for TARGET_ACCEPTABLE</summary>
            TARGET_ACCEPTABLE =  3,
            /// <summary>Constant for TARGET_NOT_ROUTABLE</summary>
            TARGET_NOT_ROUTABLE =  4,
            /// <summary>Constant for TARGET_DELIVERY_PENDING</summary>
            TARGET_DELIVERY_PENDING =  5,
            /// <summary>Constant for TARGET_DELIVERY_SUCCESSFUL</summary>
            TARGET_DELIVERY_SUCCESSFUL =  6,
            /// <summary>Constant for TARGET_DELIVERY_FAILED</summary>
            TARGET_DELIVERY_FAILED =  7,
        }
        #endregion TARGETSTATUS enum
        #region SETBODYRESULT enum
        /// <summary>Return values for method SetBody</summary>
        public enum SETBODYRESULT 
        {
            /// <summary>Constant for BODY_INVALID</summary>
            BODY_INVALID =  0,
            /// <summary>Constant for BODY_TRUNCATED</summary>
            BODY_TRUNCATED =  1,
            /// <summary>Constant for BODY_OK</summary>
            BODY_OK =  2,
            /// <summary>Constant for BODY_LASTCHAR_IGNORED</summary>
            BODY_LASTCHAR_IGNORED =  3,
        }
        #endregion SETBODYRESULT enum
        #region REPLY_CAPABILITY enum
        /// <summary>Possible return values for static method *req_reply_capability*</summary>
        public enum REPLY_CAPABILITY 
        {
            /// <summary>Constant for NOT_CAPABLE</summary>
            NOT_CAPABLE =  0,
            /// <summary>Constant for CAPABLE_GLOBALLY</summary>
            CAPABLE_GLOBALLY =  1,
            /// <summary>Constant for CAPABLE_LOCALLY</summary>
            CAPABLE_LOCALLY =  2,
        }
        #endregion REPLY_CAPABILITY enum
        #region CONFIRM_TYPE enum
        /// <summary>Possible values for the 2nd argument to static method *request_valid_confirmation_code*</summary>
        public enum CONFIRM_TYPE 
        {
            /// <summary>Constant for SMS</summary>
            ID_SMS =  1,
            /// <summary>Constant for MOBILE</summary>
            ID_MOBILE =  2,
            /// <summary>Constant for SKYPEIN</summary>
            ID_SKYPEIN =  3,
        }
        #endregion CONFIRM_TYPE enum
        #region List class for SktSms
        /// <summary>Class <c>List</c> derives from the SktObjectList class. It is a strongly-typed list of Sms references, and it provides a way to iterate through the list by index.</summary>
        public class List: SktObjectList
        {
            /// <summary>Indexer returns a single Sms from this list, with the given index.</summary>
            /// <param name="index">index of the Sms to be returned.  Must not be less than zero, nor greater than (size of list - 1).</param>
            /// <returns>Sms at the requested index.</returns>
            new public SktSms this[int index]
            {
                get { return (SktSms) base[index]; }
            }
            /// <summary>Adds a Sms to the list.</summary>
            /// <param name="item">the Sms to add to the list.</param>
            new public void Add(SktSms item)
            {
                base.Add(item);
            }
        }
        #endregion List class for SktSms

        #region Fetch methods for property values

        // Locally cached values

        private volatile TYPE cache_type;
        private volatile OUTGOING_REPLY_TYPE cache_outgoing_reply_type;
        private volatile STATUS cache_status;
        private volatile FAILUREREASON cache_failurereason;
        private volatile bool cache_is_failed_unseen;
        private volatile uint cache_timestamp;
        private volatile uint cache_price;
        private volatile uint cache_price_precision;
        private volatile string cache_price_currency;
        private volatile string cache_reply_to_number;
        private volatile string cache_target_numbers;
        private volatile byte[] cache_target_statuses;
        private volatile string cache_body;
        private volatile SktMessage cache_chatmsg_id;

        /// <summary>Gets the name of this class as a String.</summary>
        public override string ClassName
        {
            get { return "Sms"; }
        }

        /// <summary>Gets the numeric code identifying this class.</summary>
        public override uint ClassId
        {
            get { return 12; }
        }

        /// <summary>
        /// SktSms constructor.
        /// </summary>
        /// <param name="ObjectID">Object ID of this object in the runtime.</param>
        /// <param name="Cyvotra">reference to the SktCyvotra object from which this object was acquired.</param>
        public SktSms(uint ObjectID, SktCyvotra Cyvotra): base(ObjectID, Cyvotra)
        {
            cache= new BitArray(14);
        }

        /// <summary>
        /// Map a property ID from this class to the id of another class, when required by the enhancement mechanism for inheriting classes.
        /// </summary>
        /// <param name="propId"> The ID of the property to be mapped.</param>
        /// <returns>the id of the class to which this property belongs.</returns>
        internal override uint MapPropIdToClassId(uint propId)
        {
            switch (propId)
            {
            case PropKeys.P_CHATMSG_ID: return 9;
            default:
                cyvotraRef.FatalError("Invalid property ID while trying to map for Class ID.");
                return 0;
            }
        }

        // Called when a property is updated.
        internal override void DispatchPropertyUpdate(uint propId, object value, bool hasValue)
        {
            switch (propId)
            {
                case PropKeys.P_TYPE:
                    cache[0]= hasValue;
                    if (hasValue)
                    {
                        cache_type = (TYPE)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_TYPE = "+ cache_type);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_TYPE - update without value");

                    cyvotraRef.events.FireOnSmsType(this, cache_type);
                    break;

                case PropKeys.P_OUTGOING_REPLY_TYPE:
                    cache[1]= hasValue;
                    if (hasValue)
                    {
                        cache_outgoing_reply_type = (OUTGOING_REPLY_TYPE)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_OUTGOING_REPLY_TYPE = "+ cache_outgoing_reply_type);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_OUTGOING_REPLY_TYPE - update without value");

                    cyvotraRef.events.FireOnSmsOutgoingReplyType(this, cache_outgoing_reply_type);
                    break;

                case PropKeys.P_STATUS:
                    cache[2]= hasValue;
                    if (hasValue)
                    {
                        cache_status = (STATUS)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_STATUS = "+ cache_status);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_STATUS - update without value");

                    cyvotraRef.events.FireOnSmsStatus(this, cache_status);
                    break;

                case PropKeys.P_FAILUREREASON:
                    cache[3]= hasValue;
                    if (hasValue)
                    {
                        cache_failurereason = (FAILUREREASON)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_FAILUREREASON = "+ cache_failurereason);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_FAILUREREASON - update without value");

                    cyvotraRef.events.FireOnSmsFailurereason(this, cache_failurereason);
                    break;

                case PropKeys.P_IS_FAILED_UNSEEN:
                    cache[4]= hasValue;
                    if (hasValue)
                    {
                        cache_is_failed_unseen = (bool)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_IS_FAILED_UNSEEN = "+ cache_is_failed_unseen);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_IS_FAILED_UNSEEN - update without value");

                    cyvotraRef.events.FireOnSmsIsFailedUnseen(this, cache_is_failed_unseen);
                    break;

                case PropKeys.P_TIMESTAMP:
                    cache[5]= hasValue;
                    if (hasValue)
                    {
                        cache_timestamp = (uint)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_TIMESTAMP = "+ cache_timestamp);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_TIMESTAMP - update without value");

                    cyvotraRef.events.FireOnSmsTimestamp(this, cyvotraRef.UnixTimestampToDateTime(cache_timestamp));
                    break;

                case PropKeys.P_PRICE:
                    cache[6]= hasValue;
                    if (hasValue)
                    {
                        cache_price = (uint)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_PRICE = "+ cache_price);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_PRICE - update without value");

                    cyvotraRef.events.FireOnSmsPrice(this, cache_price);
                    break;

                case PropKeys.P_PRICE_PRECISION:
                    cache[7]= hasValue;
                    if (hasValue)
                    {
                        cache_price_precision = (uint)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_PRICE_PRECISION = "+ cache_price_precision);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_PRICE_PRECISION - update without value");

                    cyvotraRef.events.FireOnSmsPricePrecision(this, cache_price_precision);
                    break;

                case PropKeys.P_PRICE_CURRENCY:
                    cache[8]= hasValue;
                    if (hasValue)
                    {
                        cache_price_currency = (string)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_PRICE_CURRENCY = "+ cache_price_currency);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_PRICE_CURRENCY - update without value");

                    cyvotraRef.events.FireOnSmsPriceCurrency(this, cache_price_currency);
                    break;

                case PropKeys.P_REPLY_TO_NUMBER:
                    cache[9]= hasValue;
                    if (hasValue)
                    {
                        cache_reply_to_number = (string)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_REPLY_TO_NUMBER = "+ cache_reply_to_number);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_REPLY_TO_NUMBER - update without value");

                    cyvotraRef.events.FireOnSmsReplyToNumber(this, cache_reply_to_number);
                    break;

                case PropKeys.P_TARGET_NUMBERS:
                    cache[10]= hasValue;
                    if (hasValue)
                    {
                        cache_target_numbers = (string)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_TARGET_NUMBERS = "+ cache_target_numbers);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_TARGET_NUMBERS - update without value");

                    cyvotraRef.events.FireOnSmsTargetNumbers(this, cache_target_numbers);
                    break;

                case PropKeys.P_TARGET_STATUSES:
                    cache[11]= hasValue;
                    if (hasValue)
                    {
                        cache_target_statuses = (byte[])value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Sms.P_TARGET_STATUSES = binary size " + cache_target_statuses.Length);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_TARGET_STATUSES - update without value");

                    cyvotraRef.events.FireOnSmsTargetStatuses(this, cache_target_statuses);
                    break;

                case PropKeys.P_BODY:
                    cache[12]= hasValue;
                    if (hasValue)
                    {
                        cache_body = (string)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_BODY = "+ cache_body);
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_BODY - update without value");

                    cyvotraRef.events.FireOnSmsBody(this, cache_body);
                    break;

                case PropKeys.P_CHATMSG_ID:
                    cache[13]= hasValue;
                    if (hasValue)
                    {
                        cache_chatmsg_id = (SktMessage)value;
                        if (cyvotraRef.logging)
                            cyvotraRef.Log("Prop -> Sms.P_CHATMSG_ID = "+ (cache_chatmsg_id == null ? "NULL" : cache_chatmsg_id.ToString()));
                    }
                    else if (cyvotraRef.logging)
                        cyvotraRef.Log("Prop -> Sms.P_CHATMSG_ID - update without value");

                    cyvotraRef.events.FireOnSmsChatmsgId(this, cache_chatmsg_id);
                    break;

                default:
                    cyvotraRef.FatalError(string.Format("Invalid Sms class property ID ({0})received from socket.", propId));
                    break;
            }
        }

        // Property value fetch methods.

        /// <summary>
        /// Gets the P_TYPE property.
        /// Type of the SMS.
        /// </summary>
        public TYPE P_TYPE
        {
            get 
            {
                if (!cache[0])
                    lock(cyvotraRef.globalLock) { FetchTypeFromRuntime(); }

                return cache_type;
            }
        }

        internal void FetchTypeFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_TYPE from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_TYPE, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_TYPE))
            {
                cache_type = (TYPE)cyvotraRef.decoder.DecodeUint();
                cache[0]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_OUTGOING_REPLY_TYPE property.
        /// Specifies, which number format is used in the *REPLY_TO_NUMBER* property.. This value applies for both *TYPE_OUTGOING* and *TYPE_CONFIRMATION_CODE_REQUEST* messages.
        /// </summary>
        public OUTGOING_REPLY_TYPE P_OUTGOING_REPLY_TYPE
        {
            get 
            {
                if (!cache[1])
                    lock(cyvotraRef.globalLock) { FetchOutgoingReplyTypeFromRuntime(); }

                return cache_outgoing_reply_type;
            }
        }

        internal void FetchOutgoingReplyTypeFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_OUTGOING_REPLY_TYPE from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_OUTGOING_REPLY_TYPE, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_OUTGOING_REPLY_TYPE))
            {
                cache_outgoing_reply_type = (OUTGOING_REPLY_TYPE)cyvotraRef.decoder.DecodeUint();
                cache[1]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_STATUS property.
        /// Status of the SMS.
        /// </summary>
        public STATUS P_STATUS
        {
            get 
            {
                if (!cache[2])
                    lock(cyvotraRef.globalLock) { FetchStatusFromRuntime(); }

                return cache_status;
            }
        }

        internal void FetchStatusFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_STATUS from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_STATUS, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_STATUS))
            {
                cache_status = (STATUS)cyvotraRef.decoder.DecodeUint();
                cache[2]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_FAILUREREASON property.
        /// The reason of failure, in case of STATUS_FAILED.
        /// </summary>
        public FAILUREREASON P_FAILUREREASON
        {
            get 
            {
                if (!cache[3])
                    lock(cyvotraRef.globalLock) { FetchFailurereasonFromRuntime(); }

                return cache_failurereason;
            }
        }

        internal void FetchFailurereasonFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_FAILUREREASON from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_FAILUREREASON, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_FAILUREREASON))
            {
                cache_failurereason = (FAILUREREASON)cyvotraRef.decoder.DecodeUint();
                cache[3]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_IS_FAILED_UNSEEN property.
        /// Read *P_IS_SEEN* for property description.
        /// </summary>
        public bool P_IS_FAILED_UNSEEN
        {
            get 
            {
                if (!cache[4])
                    lock(cyvotraRef.globalLock) { FetchIsFailedUnseenFromRuntime(); }

                return cache_is_failed_unseen;
            }
        }

        internal void FetchIsFailedUnseenFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_IS_FAILED_UNSEEN from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_IS_FAILED_UNSEEN, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_IS_FAILED_UNSEEN))
            {
                cache_is_failed_unseen = cyvotraRef.decoder.DecodeBool();
                cache[4]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_TIMESTAMP property.
        /// The timestamp of the SMS.
        /// </summary>
        public DateTime P_TIMESTAMP
        {
            get 
            {
                if (!cache[5])
                    lock(cyvotraRef.globalLock) { FetchTimestampFromRuntime(); }

                return cyvotraRef.UnixTimestampToDateTime(cache_timestamp);
            }
        }

        internal void FetchTimestampFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_TIMESTAMP from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_TIMESTAMP, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_TIMESTAMP))
            {
                cache_timestamp = cyvotraRef.decoder.DecodeUint();
                cache[5]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_PRICE property.
        /// The worst price of target prices. Empty for incoming messages. Read **P_PRICE** and **P_PRICE_PRECISION** separately.
        /// </summary>
        public uint P_PRICE
        {
            get 
            {
                if (!cache[6])
                    lock(cyvotraRef.globalLock) { FetchPriceFromRuntime(); }

                return cache_price;
            }
        }

        internal void FetchPriceFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_PRICE from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_PRICE, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_PRICE))
            {
                cache_price = cyvotraRef.decoder.DecodeUint();
                cache[6]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_PRICE_PRECISION property.
        /// Read *P_IS_SEEN* for property description.
        /// </summary>
        public uint P_PRICE_PRECISION
        {
            get 
            {
                if (!cache[7])
                    lock(cyvotraRef.globalLock) { FetchPricePrecisionFromRuntime(); }

                return cache_price_precision;
            }
        }

        internal void FetchPricePrecisionFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_PRICE_PRECISION from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_PRICE_PRECISION, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_PRICE_PRECISION))
            {
                cache_price_precision = cyvotraRef.decoder.DecodeUint();
                cache[7]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_PRICE_CURRENCY property.
        /// Read *P_IS_SEEN* for property description.
        /// </summary>
        public string P_PRICE_CURRENCY
        {
            get 
            {
                if (!cache[8])
                    lock(cyvotraRef.globalLock) { FetchPriceCurrencyFromRuntime(); }

                return cache_price_currency;
            }
        }

        internal void FetchPriceCurrencyFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_PRICE_CURRENCY from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_PRICE_CURRENCY, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_PRICE_CURRENCY))
            {
                cache_price_currency = cyvotraRef.decoder.DecodeString();
                cache[8]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_REPLY_TO_NUMBER property.
        /// The number used in reply.
        /// </summary>
        public string P_REPLY_TO_NUMBER
        {
            get 
            {
                if (!cache[9])
                    lock(cyvotraRef.globalLock) { FetchReplyToNumberFromRuntime(); }

                return cache_reply_to_number;
            }
        }

        internal void FetchReplyToNumberFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_REPLY_TO_NUMBER from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_REPLY_TO_NUMBER, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_REPLY_TO_NUMBER))
            {
                cache_reply_to_number = cyvotraRef.decoder.DecodeString();
                cache[9]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_TARGET_NUMBERS property.
        /// Semicolon separated list of SMS target numbers.
        /// </summary>
        public string P_TARGET_NUMBERS
        {
            get 
            {
                if (!cache[10])
                    lock(cyvotraRef.globalLock) { FetchTargetNumbersFromRuntime(); }

                return cache_target_numbers;
            }
        }

        internal void FetchTargetNumbersFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_TARGET_NUMBERS from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_TARGET_NUMBERS, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_TARGET_NUMBERS))
            {
                cache_target_numbers = cyvotraRef.decoder.DecodeString();
                cache[10]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_TARGET_STATUSES property.
        /// List of SMS target statuses. No values until *STATUS_SENT_TO_SERVER*.
        /// </summary>
        public byte[] P_TARGET_STATUSES
        {
            get 
            {
                if (!cache[11])
                    lock(cyvotraRef.globalLock) { FetchTargetStatusesFromRuntime(); }

                return cache_target_statuses;
            }
        }

        internal void FetchTargetStatusesFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_TARGET_STATUSES from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_TARGET_STATUSES, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_TARGET_STATUSES))
            {
                cache_target_statuses = cyvotraRef.decoder.DecodeBinary();
                cache[11]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_BODY property.
        /// The SMS body. Read only if smsBodyFormat is *BODY_FORMAT_UCS2*. For outgoing messages only 160 first characters are considered, at maximum.
        /// </summary>
        public string P_BODY
        {
            get 
            {
                if (!cache[12])
                    lock(cyvotraRef.globalLock) { FetchBodyFromRuntime(); }

                return cache_body;
            }
        }

        internal void FetchBodyFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_BODY from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_BODY, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_BODY))
            {
                cache_body = cyvotraRef.decoder.DecodeString();
                cache[12]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        /// <summary>
        /// Gets the P_CHATMSG_ID property.
        /// The chat message this object is linked to.
        /// </summary>
        public SktMessage P_CHATMSG_ID
        {
            get 
            {
                if (!cache[13])
                    lock(cyvotraRef.globalLock) { FetchChatmsgIdFromRuntime(); }

                return cache_chatmsg_id;
            }
        }

        internal void FetchChatmsgIdFromRuntime()
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Fetching P_CHATMSG_ID from runtime");

            cyvotraRef.transport.SubmitPropertyRequest(ClassId, PropKeys.P_CHATMSG_ID, OID);

            if (cyvotraRef.transport.PropResponseWasOk(PropKeys.P_CHATMSG_ID))
            {
                cache_chatmsg_id = (SktMessage)cyvotraRef.decoder.DecodeObject((uint)9);
                cache[13]= true;
            }

            cyvotraRef.transport.ResumeSocketReaderFromPropRequest();
        }
    
        #endregion Fetch methods for property values

        #region Methods supported by the Sms class

        /// <summary>
        /// GetTargetStatus - Sms object method.
        /// Gets the status of one target
        /// </summary>
        /// <param name="target">target number.</param>
        /// <returns>
        /// <strong>TARGETSTATUS</strong> status
        /// </returns>
        public TARGETSTATUS GetTargetStatus(string target)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Sms.GetTargetStatus");

            lock(cyvotraRef.globalLock)
            {
                uint cmdseq;

                cmdseq = cyvotraRef.encoder.AddMethodHeader(ClassId, 4, OID);
                cyvotraRef.encoder.AddStringParam(1, target);

                cyvotraRef.transport.SubmitMethodRequest(cmdseq);

                Dictionary<uint, uint> tagToIndex = new Dictionary<uint,uint>() { { 1, 1 } };
                
                object[] responseParameters= new object[] { 0 };
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[] {0}, ref tagToIndex, "SktSms.GetTargetStatus");

                return (TARGETSTATUS)responseParameters[0];
            }
        }

        /// <summary>
        /// GetTargetReplyNumber - Sms object method.
        /// Gets the number suitable for sending replies to this target. The semantics will be given by *OUTGOING_TYPE* for this object
        /// </summary>
        /// <param name="target">target number</param>
        /// <returns>
        /// <strong>string (VARSTR)</strong> replyTo
        /// </returns>
        public string GetTargetReplyNumber(string target)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Sms.GetTargetReplyNumber");

            lock(cyvotraRef.globalLock)
            {
                uint cmdseq;

                cmdseq = cyvotraRef.encoder.AddMethodHeader(ClassId, 3, OID);
                cyvotraRef.encoder.AddStringParam(1, target);

                cyvotraRef.transport.SubmitMethodRequest(cmdseq);

                Dictionary<uint, uint> tagToIndex = new Dictionary<uint,uint>() { { 1, 1 } };
                
                object[] responseParameters= new object[] { "" };
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[] {0}, ref tagToIndex, "SktSms.GetTargetReplyNumber");

                return (string)responseParameters[0];
            }
        }

        /// <summary>
        /// GetTargetReplyType - Sms object method.
        /// Gets the reply type of one target.
        /// </summary>
        /// <param name="target">target number</param>
        /// <returns>
        /// <strong>OUTGOING_REPLY_TYPE</strong> replyType
        /// </returns>
        public OUTGOING_REPLY_TYPE GetTargetReplyType(string target)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Sms.GetTargetReplyType");

            lock(cyvotraRef.globalLock)
            {
                uint cmdseq;

                cmdseq = cyvotraRef.encoder.AddMethodHeader(ClassId, 10, OID);
                cyvotraRef.encoder.AddStringParam(1, target);

                cyvotraRef.transport.SubmitMethodRequest(cmdseq);

                Dictionary<uint, uint> tagToIndex = new Dictionary<uint,uint>() { { 1, 1 } };
                
                object[] responseParameters= new object[] { 0 };
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[] {0}, ref tagToIndex, "SktSms.GetTargetReplyType");

                return (OUTGOING_REPLY_TYPE)responseParameters[0];
            }
        }

        /// <summary>
        /// GetTargetPrice - Sms object method.
        /// Gets the price of the target number, as set by the setTargets method. Affected by the *setSmsBody* method.
        /// </summary>
        /// <param name="target">target number for the sms query.</param>
        /// <returns>
        /// <strong>uint (UINT_32)</strong> price
        /// </returns>
        public uint GetTargetPrice(string target)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Sms.GetTargetPrice");

            lock(cyvotraRef.globalLock)
            {
                uint cmdseq;

                cmdseq = cyvotraRef.encoder.AddMethodHeader(ClassId, 13, OID);
                cyvotraRef.encoder.AddStringParam(1, target);

                cyvotraRef.transport.SubmitMethodRequest(cmdseq);

                Dictionary<uint, uint> tagToIndex = new Dictionary<uint,uint>() { { 1, 1 } };
                
                object[] responseParameters= new object[] { (uint)0 };
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[] {0}, ref tagToIndex, "SktSms.GetTargetPrice");

                return (uint)responseParameters[0];
            }
        }

        /// <summary>
        /// SetTargets - Sms object method.
        /// Sets list of targets. If there is *STATUS_COMPOSING* message, empty off all previously set targets, if any. If there is no current *STATUS_COMPOSING* message, initiates execution of ACQUIRE&#44; if ACQUIRE has been already called against this object message, in synchronous mode blocks the execution till this method call is issued in asynchronous mode.
        /// </summary>
        /// <param name="numbers">list of target phone numbers in international format (leading + and country code).</param>
        /// <returns>
        /// <strong>bool (BOOL)</strong> isSetSuccessful
        /// </returns>
        public bool SetTargets(List<string> numbers)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Sms.SetTargets");

            lock(cyvotraRef.globalLock)
            {
                uint cmdseq;

                cmdseq = cyvotraRef.encoder.AddMethodHeader(ClassId, 6, OID);
                cyvotraRef.encoder.AddStringListParam(1, numbers);

                cyvotraRef.transport.SubmitMethodRequest(cmdseq);

                Dictionary<uint, uint> tagToIndex = new Dictionary<uint,uint>() { { 1, 1 } };
                
                object[] responseParameters= new object[] { false };
                cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref responseParameters, new uint[] {0}, ref tagToIndex, "SktSms.SetTargets");

                return (bool)responseParameters[0];
            }
        }

        /// <summary>
        /// SetBody - Sms object method.
        /// Sets message body. If there is *STATUS_COMPOSING* message, empty off previous body, if any. If there is no current *STATUS_COMPOSING* message, initiates execution of ACQUIRE&#44; if ACQUIRE has been already called against this object message, in synchronous mode blocks the execution till this method call is issued in asynchronous mode. Affects *P_PRICE* value for the object, so that the price is set to the worst value of targets (as no segmenting of message is allowed).
        /// </summary>
        /// <param name="result">textChunks and charsUntilNextChunk are filled with body chunk data for the possible truncated message.</param>
        /// <param name="chunks">multipart message part texts in UCS2 encoded format. It contains only the first part, if the message had to be truncated.</param>
        /// <param name="charsUntilNextChunk">if truncation was shown, number of characters that had to be trimmed, otherwise, if truncation was necessary, how many more characters can be added to the message</param>
        /// <param name="text">the message body, unencoded UTF-8 format.</param>
        public void SetBody(out SETBODYRESULT result, out List<string> chunks, out uint charsUntilNextChunk, string text)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Sms.SetBody");

            lock(cyvotraRef.globalLock)
            {
                uint cmdseq;
                int tag, marker;

                cmdseq = cyvotraRef.encoder.AddMethodHeader(ClassId, 7, OID);
                cyvotraRef.encoder.AddStringParam(1, text);

                result = SETBODYRESULT.BODY_INVALID;
                chunks      = new List<string>();
                charsUntilNextChunk = 0;

                cyvotraRef.transport.SubmitMethodRequest(cmdseq);

                do
                {
                    marker = cyvotraRef.transport.ReadByte();

                    if (marker==0x7A) break;  // response to method call
                    if (marker==0x4E) cyvotraRef.Error("SktSms.SetBody failed.");

                    tag = cyvotraRef.transport.ReadByte();

                    switch (tag)
                    {
                        case 1: result              = (SETBODYRESULT)cyvotraRef.decoder.DecodeInt(); break;
                        case 2: chunks 				= cyvotraRef.decoder.DecodeStringList(); break;
                        case 3: charsUntilNextChunk = cyvotraRef.decoder.DecodeUint(); break;
                        case 0x7A: marker = tag; break;  // response to method call
                        default:
                            cyvotraRef.FatalError(string.Format("Got unexpected response argument {0} from runtime in SktSms.SetBody", tag));
                            break;
                    }
                }
                while (marker != 0x7A);

                 cyvotraRef.transport.ResumeSocketReaderFromMethod();
            }
        }

        /// <summary>
        /// GetBodyChunks - Sms object method.
        /// Gets the sms data in UCS2 encoded chunks.
        /// </summary>
        /// <param name="textChunks">UCS2 drepresentation of the message.</param>
        /// <param name="charsUntilNextChunk">the number of character positions remaining till next message size boundary, considering the current message type.</param>
        public void GetBodyChunks(out List<string> textChunks, out uint charsUntilNextChunk)
        {
            if (cyvotraRef.logging)
                cyvotraRef.Log("Executing Sms.GetBodyChunks");

            lock(cyvotraRef.globalLock)
            {
                uint cmdseq;
                int tag, marker;

                cmdseq = cyvotraRef.encoder.AddMethodHeader(ClassId, 8, OID);

                textChunks = new List<string>();
                charsUntilNextChunk = 0;

                cyvotraRef.transport.SubmitMethodRequest(cmdseq);

                do
                {
                    marker = cyvotraRef.transport.ReadByte();

                    if (marker==0x7A) break;  // response to method call
                    if (marker==0x4E) cyvotraRef.Error("SktSms.GetBodyChunks failed.");

                    tag = cyvotraRef.transport.ReadByte();

                    switch (tag)
                    {
                        case 1: textChunks 			= cyvotraRef.decoder.DecodeStringList(); break;
                        case 2: charsUntilNextChunk = cyvotraRef.decoder.DecodeUint(); break;
                        case 0x7A: marker = tag; break;  // response to method call
                        default:
                            cyvotraRef.FatalError(string.Format("Got unexpected response argument {0} from runtime in SktSms.GetBodyChunks", tag));
                            break;
                    }
                }
                while (marker != 0x7A);

                 cyvotraRef.transport.ResumeSocketReaderFromMethod();
            }
        }


        #endregion Methods supported by the Sms class

        #region Events supported by the Sms class

        // Event dispatcher
        internal override void DispatchEvent(uint eventId)
        {
            cyvotraRef.FatalError("Event dispatcher fired for Sms - the wrapper has no events for this class.");
        }
        #endregion Events supported by the Sms class
    }
}
