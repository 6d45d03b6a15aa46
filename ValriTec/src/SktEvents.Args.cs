/*
 * Carries change notifications from the Skt object types to subscribers, and dispatches the
 * account avatar, mood and rich mood text notifications through one shared pattern. The nested
 * EventArgs classes come in two shapes. Constructor-filled ones pair a sender with the property's
 * new value. Parameterless ones have a senderobj and named fields that are assigned after
 * construction. Each account event keeps its subscribers in an ehFor field, and its add and remove
 * accessors replace that field with a compare-and-swap loop. Each Fire method builds the matching
 * args and either calls gui.BeginInvoke or passes the args, together with the matching InNewThread
 * method, to FireCallbackInSeparateThread; the InNewThread method unpacks the args and calls the
 * handlers.
 */
namespace ValriTec
{
    using System;
    public partial class SktEvents : SktEventsBase
    {
        /// <summary>
        /// Is handed to FireCallbackInSeparateThread as a ParameterizedThreadStart, and that
        /// delegate type takes a single object parameter. So the args arrive boxed as object, and
        /// the sender has to be recovered from inside them rather than passed separately.
        /// </summary>
        internal void OnAccountAvatarImageInNewThread(object o)
        {
            // The cast throws InvalidCastException for anything that is not an
            // OnAccountAvatarImageArgs. This method must therefore only be paired with the args
            // built by FireOnAccountAvatarImage.
            OnAccountAvatarImageArgs args = (OnAccountAvatarImageArgs) o;
            // Reads the handler field again at call time rather than using the value seen when the
            // fire method ran. Handlers added or removed in between are reflected, and if all were
            // removed the null-conditional call does nothing.
            this.ehForAccountOnAvatarImage?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Which of the two delivery paths is used depends only on whether gui is null at the
        /// moment of the call. The handler field is checked first, so with no subscribers neither
        /// path is taken.
        /// </summary>
        internal void FireOnAccountAvatarImage(SktAccount sender, byte[] value)
        {
            // With no subscribers, nothing is allocated, queued or marshalled. A null sender or a
            // null byte[] is not rejected here.
            if(this.ehForAccountOnAvatarImage == null)
            {
                return;
            }
            // Built once per notification. On the gui path, every handler in the invocation list
            // receives this same instance as its second argument.
            OnAccountAvatarImageArgs e = new OnAccountAvatarImageArgs(sender, value);
            // A null gui leaves nothing to marshal onto, so delivery goes through
            // FireCallbackInSeparateThread instead.
            if(this.gui == null)
            {
                // The return that follows is required. Without it, execution would continue to
                // gui.BeginInvoke on a null gui and throw NullReferenceException.
                this.FireCallbackInSeparateThread(e, new System.Threading.ParameterizedThreadStart(this.OnAccountAvatarImageInNewThread));
                return;
            }
            // Passes the handler delegate itself, read from the field at this point, plus the
            // argument array { sender, e } in the (sender, args) order the handlers expect.
            // Handlers subscribed after this read are not part of this notification.
            this.gui.BeginInvoke(this.ehForAccountOnAvatarImage, new object[] { sender, e });
        }

        /// <summary>
        /// sender is the participant whose property changed, and value is the new SktConversation.
        /// As in every constructor-filled args class here, the fields are public and writable. A
        /// handler that overwrites one changes what later handlers see when they share the
        /// instance.
        /// </summary>
        public class OnParticipantConvoIdArgs : EventArgs
        {
            public SktParticipant sender;
            public SktConversation value;

            /// <summary>
            /// Stores newValue into value without any null check, so a null conversation reaches
            /// handlers as null.
            /// </summary>
            public OnParticipantConvoIdArgs(SktParticipant sender, SktConversation newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantIdentityArgs : EventArgs
        {
            public SktParticipant sender;
            public string value;

            public OnParticipantIdentityArgs(SktParticipant sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// value holds the enum as given. A C# enum can hold numbers outside its named members, so
        /// handlers that switch on it need a default case.
        /// </summary>
        public class OnParticipantRankArgs : EventArgs
        {
            public SktParticipant sender;
            public SktParticipant.RANK value;

            public OnParticipantRankArgs(SktParticipant sender, SktParticipant.RANK newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Uses the same SktParticipant.RANK type as the rank args but is a separate class, so the
        /// current and requested ranks travel in distinct args types.
        /// </summary>
        public class OnParticipantRequestedRankArgs : EventArgs
        {
            public SktParticipant sender;
            public SktParticipant.RANK value;

            public OnParticipantRequestedRankArgs(SktParticipant sender, SktParticipant.RANK newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Text, voice and video status each have their own enum type nested in SktParticipant and
        /// their own args class.
        /// </summary>
        public class OnParticipantTextStatusArgs : EventArgs
        {
            public SktParticipant sender;
            public SktParticipant.TEXT_STATUS value;

            public OnParticipantTextStatusArgs(SktParticipant sender, SktParticipant.TEXT_STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantVoiceStatusArgs : EventArgs
        {
            public SktParticipant sender;
            public SktParticipant.VOICE_STATUS value;

            public OnParticipantVoiceStatusArgs(SktParticipant sender, SktParticipant.VOICE_STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantVideoStatusArgs : EventArgs
        {
            public SktParticipant sender;
            public SktParticipant.VIDEO_STATUS value;

            public OnParticipantVideoStatusArgs(SktParticipant sender, SktParticipant.VIDEO_STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The live identity, price, forwarding identities, country and related fields in this
        /// group are all plain strings. No format is enforced, and null or empty values are
        /// accepted.
        /// </summary>
        public class OnParticipantLiveIdentityArgs : EventArgs
        {
            public SktParticipant sender;
            public string value;

            public OnParticipantLiveIdentityArgs(SktParticipant sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantLivePriceForMeArgs : EventArgs
        {
            public SktParticipant sender;
            public string value;

            public OnParticipantLivePriceForMeArgs(SktParticipant sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantLiveFwdIdentitiesArgs : EventArgs
        {
            public SktParticipant sender;
            public string value;

            public OnParticipantLiveFwdIdentitiesArgs(SktParticipant sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// DateTime is a value type, so value is a copy taken at construction. It keeps whatever
        /// Kind the caller supplied, because no conversion to local or UTC time is done here.
        /// </summary>
        public class OnParticipantLiveStartTimestampArgs : EventArgs
        {
            public SktParticipant sender;
            public System.DateTime value;

            public OnParticipantLiveStartTimestampArgs(SktParticipant sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The sound level is carried as a uint, so it cannot be negative. No upper bound is
        /// enforced here.
        /// </summary>
        public class OnParticipantSoundLevelArgs : EventArgs
        {
            public SktParticipant sender;
            public uint value;

            public OnParticipantSoundLevelArgs(SktParticipant sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantDebuginfoArgs : EventArgs
        {
            public SktParticipant sender;
            public string value;

            public OnParticipantDebuginfoArgs(SktParticipant sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantLastVoiceErrorArgs : EventArgs
        {
            public SktParticipant sender;
            public string value;

            public OnParticipantLastVoiceErrorArgs(SktParticipant sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantQualityProblemsArgs : EventArgs
        {
            public SktParticipant sender;
            public string value;

            public OnParticipantQualityProblemsArgs(SktParticipant sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The identity type enum here belongs to SktCyvotra rather than SktParticipant, unlike the
        /// participant status enums above.
        /// </summary>
        public class OnParticipantLiveTypeArgs : EventArgs
        {
            public SktParticipant sender;
            public SktCyvotra.IDENTITYTYPE value;

            public OnParticipantLiveTypeArgs(SktParticipant sender, SktCyvotra.IDENTITYTYPE newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantLiveCountryArgs : EventArgs
        {
            public SktParticipant sender;
            public string value;

            public OnParticipantLiveCountryArgs(SktParticipant sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantTransferredByArgs : EventArgs
        {
            public SktParticipant sender;
            public string value;

            public OnParticipantTransferredByArgs(SktParticipant sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantTransferredToArgs : EventArgs
        {
            public SktParticipant sender;
            public string value;

            public OnParticipantTransferredToArgs(SktParticipant sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnParticipantAdderArgs : EventArgs
        {
            public SktParticipant sender;
            public string value;

            public OnParticipantAdderArgs(SktParticipant sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The leave reason also uses the SktCyvotra.LEAVE_REASON enum, which is the same type the
        /// message leave reason args use further down.
        /// </summary>
        public class OnParticipantLastLeavereasonArgs : EventArgs
        {
            public SktParticipant sender;
            public SktCyvotra.LEAVE_REASON value;

            public OnParticipantLastLeavereasonArgs(SktParticipant sender, SktCyvotra.LEAVE_REASON newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// This and the following parameterless classes use senderobj instead of sender, so handler
        /// code must read the matching field name. The constructor assigns nothing: senderobj is
        /// null and dtmf is the enum's zero value until the creator sets them.
        /// </summary>
        public class OnParticipantIncomingDTMFArgs : EventArgs
        {
            public SktParticipant senderobj;
            public SktParticipant.DTMF dtmf;

            public OnParticipantIncomingDTMFArgs()
            {
            }
        }
        /// <summary>
        /// Carries only the source participant. The notification itself is the information, with no
        /// new value attached.
        /// </summary>
        public class OnParticipantLiveSessionVideosChangedArgs : EventArgs
        {
            public SktParticipant senderobj;

            public OnParticipantLiveSessionVideosChangedArgs()
            {
            }
        }
        /// <summary>
        /// senderobj and group both start null until they are assigned.
        /// </summary>
        public class OnCyvotraNewCustomContactGroupArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public SktContactGroup group;

            public OnCyvotraNewCustomContactGroupArgs()
            {
            }
        }
        /// <summary>
        /// The online-appearance and gone-offline args share an identical shape, a SktCyvotra
        /// source and a SktContact. Only the class name tells the two notifications apart.
        /// </summary>
        public class OnCyvotraContactOnlineAppearanceArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public SktContact contact;

            public OnCyvotraContactOnlineAppearanceArgs()
            {
            }
        }
        public class OnCyvotraContactGoneOfflineArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public SktContact contact;

            public OnCyvotraContactGoneOfflineArgs()
            {
            }
        }
        /// <summary>
        /// type identifies the list, and added separates an addition (true) from a removal (false).
        /// added defaults to false, so an instance whose fields were never set reads as a removal.
        /// </summary>
        public class OnCyvotraConversationListChangeArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public SktConversation conversation;
            public SktConversation.LIST_TYPE type;
            public bool added;

            public OnCyvotraConversationListChangeArgs()
            {
            }
        }
        /// <summary>
        /// Groups a message with its conversation and related details. changesInboxTimestamp
        /// defaults to false, and supersedesHistoryMessage and conversation default to null when
        /// not set.
        /// </summary>
        public class OnCyvotraMessageArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public SktMessage message;
            public bool changesInboxTimestamp;
            public SktMessage supersedesHistoryMessage;
            public SktConversation conversation;

            public OnCyvotraMessageArgs()
            {
            }
        }
        /// <summary>
        /// Carries only the SktCyvotra source. A handler has to query the source to learn what
        /// changed.
        /// </summary>
        public class OnCyvotraAvailableVideoDeviceListChangeArgs : EventArgs
        {
            public SktCyvotra senderobj;

            public OnCyvotraAvailableVideoDeviceListChangeArgs()
            {
            }
        }
        public class OnCyvotraH264ActivatedArgs : EventArgs
        {
            public SktCyvotra senderobj;

            public OnCyvotraH264ActivatedArgs()
            {
            }
        }
        /// <summary>
        /// The result is split across two enums and three strings. Any of the strings is null if
        /// never assigned.
        /// </summary>
        public class OnCyvotraQualityTestResultArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public SktCyvotra.QUALITYTESTTYPE testType;
            public SktCyvotra.QUALITYTESTRESULT testResult;
            public string withUser;
            public string details;
            public string xmlDetails;

            public OnCyvotraQualityTestResultArgs()
            {
            }
        }
        public class OnCyvotraAvailableDeviceListChangeArgs : EventArgs
        {
            public SktCyvotra senderobj;

            public OnCyvotraAvailableDeviceListChangeArgs()
            {
            }
        }
        public class OnCyvotraNrgLevelsChangeArgs : EventArgs
        {
            public SktCyvotra senderobj;

            public OnCyvotraNrgLevelsChangeArgs()
            {
            }
        }
        /// <summary>
        /// type identifies the proxy kind through SktCyvotra.PROXYTYPE. No other detail of the
        /// failure is carried.
        /// </summary>
        public class OnCyvotraProxyAuthFailureArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public SktCyvotra.PROXYTYPE type;

            public OnCyvotraProxyAuthFailureArgs()
            {
            }
        }
        /// <summary>
        /// data is a byte[] field holding a reference. A handler that modifies its contents changes
        /// what any later handler sharing this instance sees.
        /// </summary>
        public class OnCyvotraApp2AppDatagramArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public string appname;
            public string stream;
            public byte[] data;

            public OnCyvotraApp2AppDatagramArgs()
            {
            }
        }
        /// <summary>
        /// streams and receivedSizes are two separate List fields. Nothing here creates them or
        /// ties their lengths together, and both start null.
        /// </summary>
        public class OnCyvotraApp2AppStreamListChangeArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public string appname;
            public SktCyvotra.APP2APP_STREAMS listType;
            public System.Collections.Generic.List<string> streams;
            public System.Collections.Generic.List<uint> receivedSizes;

            public OnCyvotraApp2AppStreamListChangeArgs()
            {
            }
        }
        /// <summary>
        /// success starts false, request_id starts 0 and token starts null until they are assigned.
        /// </summary>
        public class OnCyvotraAuthTokenResultArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public bool success;
            public uint request_id;
            public string token;

            public OnCyvotraAuthTokenResultArgs()
            {
            }
        }
        /// <summary>
        /// partnerId is a 64-bit unsigned value. scopes stays null until a list is assigned.
        /// </summary>
        public class OnCyvotraAuthTokenRequestArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public ulong partnerId;
            public System.Collections.Generic.List<string> scopes;

            public OnCyvotraAuthTokenRequestArgs()
            {
            }
        }
        /// <summary>
        /// code uses SktCyvotra.AUTH_RESULT, and body carries accompanying text that starts null.
        /// </summary>
        public class OnCyvotraAccountPartnerLinkResultArgs : EventArgs
        {
            public SktCyvotra senderobj;
            public SktCyvotra.AUTH_RESULT code;
            public string body;

            public OnCyvotraAccountPartnerLinkResultArgs()
            {
            }
        }

        /// <summary>
        /// Contact group property args follow the same sender/value shape as the participant ones.
        /// The type is an enum nested in SktContactGroup.
        /// </summary>
        public class OnContactGroupTypeArgs : EventArgs
        {
            public SktContactGroup sender;
            public SktContactGroup.TYPE value;

            public OnContactGroupTypeArgs(SktContactGroup sender, SktContactGroup.TYPE newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The custom group id is a uint, and 0 is its default.
        /// </summary>
        public class OnContactGroupCustomGroupIdArgs : EventArgs
        {
            public SktContactGroup sender;
            public uint value;

            public OnContactGroupCustomGroupIdArgs(SktContactGroup sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnContactGroupGivenDisplaynameArgs : EventArgs
        {
            public SktContactGroup sender;
            public string value;

            public OnContactGroupGivenDisplaynameArgs(SktContactGroup sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Both the total contact count and the online count are uint, each in its own args class.
        /// Nothing here checks that the online count stays within the total.
        /// </summary>
        public class OnContactGroupNrofcontactsArgs : EventArgs
        {
            public SktContactGroup sender;
            public uint value;

            public OnContactGroupNrofcontactsArgs(SktContactGroup sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnContactGroupNrofcontactsOnlineArgs : EventArgs
        {
            public SktContactGroup sender;
            public uint value;

            public OnContactGroupNrofcontactsOnlineArgs(SktContactGroup sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Parameterless. senderobj and conversation start null until they are assigned.
        /// </summary>
        public class OnContactGroupChangeConversationArgs : EventArgs
        {
            public SktContactGroup senderobj;
            public SktConversation conversation;

            public OnContactGroupChangeConversationArgs()
            {
            }
        }
        /// <summary>
        /// Parameterless. contact starts null, and the class alone does not say whether the contact
        /// was added or removed.
        /// </summary>
        public class OnContactGroupChangeArgs : EventArgs
        {
            public SktContactGroup senderobj;
            public SktContact contact;

            public OnContactGroupChangeArgs()
            {
            }
        }
        /// <summary>
        /// Video property args use the same sender/value shape. Status and media type are enums
        /// nested in SktVideo.
        /// </summary>
        public class OnVideoStatusArgs : EventArgs
        {
            public SktVideo sender;
            public SktVideo.STATUS value;

            public OnVideoStatusArgs(SktVideo sender, SktVideo.STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVideoErrorArgs : EventArgs
        {
            public SktVideo sender;
            public string value;

            public OnVideoErrorArgs(SktVideo sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVideoDebuginfoArgs : EventArgs
        {
            public SktVideo sender;
            public string value;

            public OnVideoDebuginfoArgs(SktVideo sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Dimensions arrive as a string rather than numeric width and height, so a handler that
        /// needs numbers must parse it. No format is fixed here.
        /// </summary>
        public class OnVideoDimensionsArgs : EventArgs
        {
            public SktVideo sender;
            public string value;

            public OnVideoDimensionsArgs(SktVideo sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVideoMediaTypeArgs : EventArgs
        {
            public SktVideo sender;
            public SktVideo.MEDIATYPE value;

            public OnVideoMediaTypeArgs(SktVideo sender, SktVideo.MEDIATYPE newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVideoConvoIdArgs : EventArgs
        {
            public SktVideo sender;
            public SktConversation value;

            public OnVideoConvoIdArgs(SktVideo sender, SktConversation newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVideoDevicePathArgs : EventArgs
        {
            public SktVideo sender;
            public string value;

            public OnVideoDevicePathArgs(SktVideo sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Message property args start here. Each one pairs the SktMessage with a single new
        /// property value.
        /// </summary>
        public class OnMessageConvoIdArgs : EventArgs
        {
            public SktMessage sender;
            public SktConversation value;

            public OnMessageConvoIdArgs(SktMessage sender, SktConversation newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageConvoGuidArgs : EventArgs
        {
            public SktMessage sender;
            public string value;

            public OnMessageConvoGuidArgs(SktMessage sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageAuthorArgs : EventArgs
        {
            public SktMessage sender;
            public string value;

            public OnMessageAuthorArgs(SktMessage sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageAuthorDisplaynameArgs : EventArgs
        {
            public SktMessage sender;
            public string value;

            public OnMessageAuthorDisplaynameArgs(SktMessage sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The constructor stores the byte[] reference and does not copy it. The caller and every
        /// handler share one array, so a change made by one of them is visible to all.
        /// </summary>
        public class OnMessageGuidArgs : EventArgs
        {
            public SktMessage sender;
            public byte[] value;

            public OnMessageGuidArgs(SktMessage sender, byte[] newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageOriginallyMeantForArgs : EventArgs
        {
            public SktMessage sender;
            public string value;

            public OnMessageOriginallyMeantForArgs(SktMessage sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The timestamp is a DateTime copied by value into the args, with its Kind left unchanged.
        /// </summary>
        public class OnMessageTimestampArgs : EventArgs
        {
            public SktMessage sender;
            public System.DateTime value;

            public OnMessageTimestampArgs(SktMessage sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageTypeArgs : EventArgs
        {
            public SktMessage sender;
            public SktMessage.TYPE value;

            public OnMessageTypeArgs(SktMessage sender, SktMessage.TYPE newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageSendingStatusArgs : EventArgs
        {
            public SktMessage sender;
            public SktMessage.SENDING_STATUS value;

            public OnMessageSendingStatusArgs(SktMessage sender, SktMessage.SENDING_STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageConsumptionStatusArgs : EventArgs
        {
            public SktMessage sender;
            public SktMessage.CONSUMPTION_STATUS value;

            public OnMessageConsumptionStatusArgs(SktMessage sender, SktMessage.CONSUMPTION_STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageEditedByArgs : EventArgs
        {
            public SktMessage sender;
            public string value;

            public OnMessageEditedByArgs(SktMessage sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageEditTimestampArgs : EventArgs
        {
            public SktMessage sender;
            public System.DateTime value;

            public OnMessageEditTimestampArgs(SktMessage sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The parameter key and the parameter value are separate uint args classes. Each is fired
        /// for its own property, and nothing here pairs them.
        /// </summary>
        public class OnMessageParamKeyArgs : EventArgs
        {
            public SktMessage sender;
            public uint value;

            public OnMessageParamKeyArgs(SktMessage sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageParamValueArgs : EventArgs
        {
            public SktMessage sender;
            public uint value;

            public OnMessageParamValueArgs(SktMessage sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The XML body is carried as a raw string and is not parsed or validated here.
        /// </summary>
        public class OnMessageBodyXmlArgs : EventArgs
        {
            public SktMessage sender;
            public string value;

            public OnMessageBodyXmlArgs(SktMessage sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageIdentitiesArgs : EventArgs
        {
            public SktMessage sender;
            public string value;

            public OnMessageIdentitiesArgs(SktMessage sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageReasonArgs : EventArgs
        {
            public SktMessage sender;
            public string value;

            public OnMessageReasonArgs(SktMessage sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnMessageLeavereasonArgs : EventArgs
        {
            public SktMessage sender;
            public SktCyvotra.LEAVE_REASON value;

            public OnMessageLeavereasonArgs(SktMessage sender, SktCyvotra.LEAVE_REASON newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The participant count is a uint, so its minimum is 0.
        /// </summary>
        public class OnMessageParticipantCountArgs : EventArgs
        {
            public SktMessage sender;
            public uint value;

            public OnMessageParticipantCountArgs(SktMessage sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Voicemail property args use enums nested in SktVoicemail for type, status and failure
        /// reason.
        /// </summary>
        public class OnVoicemailTypeArgs : EventArgs
        {
            public SktVoicemail sender;
            public SktVoicemail.TYPE value;

            public OnVoicemailTypeArgs(SktVoicemail sender, SktVoicemail.TYPE newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVoicemailPartnerHandleArgs : EventArgs
        {
            public SktVoicemail sender;
            public string value;

            public OnVoicemailPartnerHandleArgs(SktVoicemail sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVoicemailPartnerDispnameArgs : EventArgs
        {
            public SktVoicemail sender;
            public string value;

            public OnVoicemailPartnerDispnameArgs(SktVoicemail sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVoicemailStatusArgs : EventArgs
        {
            public SktVoicemail sender;
            public SktVoicemail.STATUS value;

            public OnVoicemailStatusArgs(SktVoicemail sender, SktVoicemail.STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVoicemailFailurereasonArgs : EventArgs
        {
            public SktVoicemail sender;
            public SktVoicemail.FAILUREREASON value;

            public OnVoicemailFailurereasonArgs(SktVoicemail sender, SktVoicemail.FAILUREREASON newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVoicemailSubjectArgs : EventArgs
        {
            public SktVoicemail sender;
            public string value;

            public OnVoicemailSubjectArgs(SktVoicemail sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVoicemailTimestampArgs : EventArgs
        {
            public SktVoicemail sender;
            public System.DateTime value;

            public OnVoicemailTimestampArgs(SktVoicemail sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Duration and allowed duration are both uint, and no unit is fixed here. No check keeps
        /// the duration within the allowed duration.
        /// </summary>
        public class OnVoicemailDurationArgs : EventArgs
        {
            public SktVoicemail sender;
            public uint value;

            public OnVoicemailDurationArgs(SktVoicemail sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVoicemailAllowedDurationArgs : EventArgs
        {
            public SktVoicemail sender;
            public uint value;

            public OnVoicemailAllowedDurationArgs(SktVoicemail sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Playback progress is a uint and can never be negative. Nothing bounds it by the
        /// duration.
        /// </summary>
        public class OnVoicemailPlaybackProgressArgs : EventArgs
        {
            public SktVoicemail sender;
            public uint value;

            public OnVoicemailPlaybackProgressArgs(SktVoicemail sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnVoicemailConvoIdArgs : EventArgs
        {
            public SktVoicemail sender;
            public SktConversation value;

            public OnVoicemailConvoIdArgs(SktVoicemail sender, SktConversation newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// As with the message GUID, the byte[] is shared by reference between the caller and all
        /// handlers.
        /// </summary>
        public class OnVoicemailChatmsgGuidArgs : EventArgs
        {
            public SktVoicemail sender;
            public byte[] value;

            public OnVoicemailChatmsgGuidArgs(SktVoicemail sender, byte[] newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Transfer property args use enums nested in SktTransfer for type, status and failure
        /// reason.
        /// </summary>
        public class OnTransferTypeArgs : EventArgs
        {
            public SktTransfer sender;
            public SktTransfer.TYPE value;

            public OnTransferTypeArgs(SktTransfer sender, SktTransfer.TYPE newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnTransferPartnerHandleArgs : EventArgs
        {
            public SktTransfer sender;
            public string value;

            public OnTransferPartnerHandleArgs(SktTransfer sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnTransferPartnerDispnameArgs : EventArgs
        {
            public SktTransfer sender;
            public string value;

            public OnTransferPartnerDispnameArgs(SktTransfer sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnTransferStatusArgs : EventArgs
        {
            public SktTransfer sender;
            public SktTransfer.STATUS value;

            public OnTransferStatusArgs(SktTransfer sender, SktTransfer.STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnTransferFailurereasonArgs : EventArgs
        {
            public SktTransfer sender;
            public SktTransfer.FAILUREREASON value;

            public OnTransferFailurereasonArgs(SktTransfer sender, SktTransfer.FAILUREREASON newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The start and finish times are separate DateTime args. Nothing orders them or requires
        /// the finish to come after the start.
        /// </summary>
        public class OnTransferStarttimeArgs : EventArgs
        {
            public SktTransfer sender;
            public System.DateTime value;

            public OnTransferStarttimeArgs(SktTransfer sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnTransferFinishtimeArgs : EventArgs
        {
            public SktTransfer sender;
            public System.DateTime value;

            public OnTransferFinishtimeArgs(SktTransfer sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnTransferFilepathArgs : EventArgs
        {
            public SktTransfer sender;
            public string value;

            public OnTransferFilepathArgs(SktTransfer sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        public class OnTransferFilenameArgs : EventArgs
        {
            public SktTransfer sender;
            public string value;

            public OnTransferFilenameArgs(SktTransfer sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The file size arrives as a string, not a number. A handler must parse it before
        /// comparing or computing progress, and an empty or non-numeric string is not rejected
        /// here.
        /// </summary>
        public class OnTransferFilesizeArgs : EventArgs
        {
            public SktTransfer sender;
            public string value;

            public OnTransferFilesizeArgs(SktTransfer sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Bytes transferred is also a string. A progress figure such as 512 of 1024 needs both
        /// this value and the file size parsed first.
        /// </summary>
        public class OnTransferBytestransferredArgs : EventArgs
        {
            public SktTransfer sender;
            public string value;

            public OnTransferBytestransferredArgs(SktTransfer sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }

        /// <summary>
        /// Custom accessors update the backing field ehForAccountOnAvatarTimestamp without a lock.
        /// The Fire and InNewThread methods read that same field directly.
        /// </summary>
        public event OnAccountAvatarTimestampHandler OnAccountAvatarTimestamp
        {
            add
            {
                // Starts from a snapshot of the current invocation list. If another thread changes
                // the field, the loop rebuilds from the value CompareExchange reports.
                OnAccountAvatarTimestampHandler current = this.ehForAccountOnAvatarTimestamp;
                OnAccountAvatarTimestampHandler expected;
                do
                {
                    expected = current;
                    // Delegate.Combine returns a new delegate and leaves expected untouched. A
                    // null expected yields value, and a null value yields expected, so subscribing
                    // null leaves the list as it is.
                    OnAccountAvatarTimestampHandler updated = (OnAccountAvatarTimestampHandler) Delegate.Combine(expected, value);
                    // Stores updated only if the field still holds expected, and returns what the
                    // field held. For example, two threads both read list A and the first swaps in
                    // A+h1. The second thread's exchange then fails and returns A+h1, so it
                    // retries and stores A+h1+h2 instead of losing h1.
                    current = System.Threading.Interlocked.CompareExchange<OnAccountAvatarTimestampHandler>(ref this.ehForAccountOnAvatarTimestamp, updated, expected);
                }
                while(current != expected);
            }
            // Mirrors add, but builds the new list with Delegate.Remove inside the same retry
            // loop.
            remove
            {
                OnAccountAvatarTimestampHandler current = this.ehForAccountOnAvatarTimestamp;
                OnAccountAvatarTimestampHandler expected;
                do
                {
                    expected = current;
                    // Delegate.Remove drops the last occurrence of value's invocation list. An
                    // unsubscribed value leaves the list unchanged. Removing the only handler
                    // yields null, which makes FireOnAccountAvatarTimestamp return early.
                    OnAccountAvatarTimestampHandler updated = (OnAccountAvatarTimestampHandler) Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnAccountAvatarTimestampHandler>(ref this.ehForAccountOnAvatarTimestamp, updated, expected);
                }
                while(current != expected);
            }
        }

        /// <summary>
        /// Does the same unpack-and-invoke step as the avatar image variant. The cast requires an
        /// OnAccountAvatarTimestampArgs instance, and the field is re-read at call time.
        /// </summary>
        internal void OnAccountAvatarTimestampInNewThread(object o)
        {
            OnAccountAvatarTimestampArgs args = (OnAccountAvatarTimestampArgs) o;
            this.ehForAccountOnAvatarTimestamp?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Passes the DateTime into the args unchanged. The early return and the
        /// gui-or-separate-callback choice match FireOnAccountAvatarImage.
        /// </summary>
        internal void FireOnAccountAvatarTimestamp(SktAccount sender, System.DateTime value)
        {
            if(this.ehForAccountOnAvatarTimestamp == null)
            {
                return;
            }
            OnAccountAvatarTimestampArgs e = new OnAccountAvatarTimestampArgs(sender, value);
            if(this.gui == null)
            {
                // Pairs this event's args with its own InNewThread method, so the cast in that
                // method matches the args type.
                this.FireCallbackInSeparateThread(e, new System.Threading.ParameterizedThreadStart(this.OnAccountAvatarTimestampInNewThread));
                return;
            }
            // Passes the delegate read at this moment. Handlers removed after this point are still
            // called for this notification on the gui path.
            this.gui.BeginInvoke(this.ehForAccountOnAvatarTimestamp, new object[] { sender, e });
        }

        /// <summary>
        /// Runs the same lock-free add and remove loops as OnAccountAvatarTimestamp, but over
        /// ehForAccountOnMoodTimestamp. The two events share no state, so subscribing to one does
        /// not affect the other.
        /// </summary>
        public event OnAccountMoodTimestampHandler OnAccountMoodTimestamp
        {
            add
            {
                OnAccountMoodTimestampHandler current = this.ehForAccountOnMoodTimestamp;
                OnAccountMoodTimestampHandler expected;
                do
                {
                    expected = current;
                    // Combining with a null current list yields value itself, so the first
                    // subscriber becomes the whole list.
                    OnAccountMoodTimestampHandler updated = (OnAccountMoodTimestampHandler) Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnAccountMoodTimestampHandler>(ref this.ehForAccountOnMoodTimestamp, updated, expected);
                }
                while(current != expected);
            }
            remove
            {
                OnAccountMoodTimestampHandler current = this.ehForAccountOnMoodTimestamp;
                OnAccountMoodTimestampHandler expected;
                do
                {
                    expected = current;
                    // If value is not in the list, updated equals expected and the exchange simply
                    // writes the same list back.
                    OnAccountMoodTimestampHandler updated = (OnAccountMoodTimestampHandler) Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnAccountMoodTimestampHandler>(ref this.ehForAccountOnMoodTimestamp, updated, expected);
                }
                while(current != expected);
            }
        }

        /// <summary>
        /// Unpacks the mood timestamp args and calls whichever handlers are subscribed at the
        /// moment it runs.
        /// </summary>
        internal void OnAccountMoodTimestampInNewThread(object o)
        {
            OnAccountMoodTimestampArgs args = (OnAccountMoodTimestampArgs) o;
            this.ehForAccountOnMoodTimestamp?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Returns before allocating when there are no subscribers. Otherwise it delivers through
        /// gui when gui is set, and through FireCallbackInSeparateThread when it is not.
        /// </summary>
        internal void FireOnAccountMoodTimestamp(SktAccount sender, System.DateTime value)
        {
            if(this.ehForAccountOnMoodTimestamp == null)
            {
                return;
            }
            OnAccountMoodTimestampArgs e = new OnAccountMoodTimestampArgs(sender, value);
            if(this.gui == null)
            {
                this.FireCallbackInSeparateThread(e, new System.Threading.ParameterizedThreadStart(this.OnAccountMoodTimestampInNewThread));
                return;
            }
            // The argument array order { sender, e } must match the handler's (sender, args)
            // parameters, because the invocation binds the array elements to those parameters by
            // position.
            this.gui.BeginInvoke(this.ehForAccountOnMoodTimestamp, new object[] { sender, e });
        }

        /// <summary>
        /// A third event with the same compare-and-swap accessors, backed by
        /// ehForAccountOnRichMoodText.
        /// </summary>
        public event OnAccountRichMoodTextHandler OnAccountRichMoodText
        {
            add
            {
                OnAccountRichMoodTextHandler current = this.ehForAccountOnRichMoodText;
                OnAccountRichMoodTextHandler expected;
                do
                {
                    expected = current;
                    // Builds a new combined list on each attempt. Only the list that wins the
                    // exchange becomes visible to the Fire and InNewThread methods.
                    OnAccountRichMoodTextHandler updated = (OnAccountRichMoodTextHandler) Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnAccountRichMoodTextHandler>(ref this.ehForAccountOnRichMoodText, updated, expected);
                }
                while(current != expected);
            }
            remove
            {
                OnAccountRichMoodTextHandler current = this.ehForAccountOnRichMoodText;
                OnAccountRichMoodTextHandler expected;
                do
                {
                    expected = current;
                    // Removing leaves any other handlers in place. When the last one goes, the
                    // field becomes null.
                    OnAccountRichMoodTextHandler updated = (OnAccountRichMoodTextHandler) Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnAccountRichMoodTextHandler>(ref this.ehForAccountOnRichMoodText, updated, expected);
                }
                while(current != expected);
            }
        }

        /// <summary>
        /// The sender comes from args.sender, so this path calls the handlers with the sender that
        /// was stored when the args were built.
        /// </summary>
        internal void OnAccountRichMoodTextInNewThread(object o)
        {
            OnAccountRichMoodTextArgs args = (OnAccountRichMoodTextArgs) o;
            this.ehForAccountOnRichMoodText?.Invoke(args.sender, args);
        }

        /// <summary>
        /// The string value is not checked, so null or empty mood text is delivered as is. The
        /// opening null test concerns only whether anyone is subscribed.
        /// </summary>
        internal void FireOnAccountRichMoodText(SktAccount sender, string value)
        {
            if(this.ehForAccountOnRichMoodText == null)
            {
                return;
            }
            OnAccountRichMoodTextArgs e = new OnAccountRichMoodTextArgs(sender, value);
            if(this.gui == null)
            {
                // With no gui available, the args and this event's InNewThread method go to
                // FireCallbackInSeparateThread, and the method returns immediately afterwards.
                this.FireCallbackInSeparateThread(e, new System.Threading.ParameterizedThreadStart(this.OnAccountRichMoodTextInNewThread));
                return;
            }
            // On the gui path, the handler delegate and the { sender, e } array go to
            // gui.BeginInvoke, and InNewThread is not used.
            this.gui.BeginInvoke(this.ehForAccountOnRichMoodText, new object[] { sender, e });
        }
    }
}
