using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace ValriTec
{
    public partial class SktEvents : SktEventsBase
    {
        /// <summary>
        /// Every handler delegate declared here takes the typed object that raised the notification
        /// plus a dedicated args class. The public events further down are declared with these
        /// types, and their combined invocation lists are stored in the ehFor... fields that the
        /// Fire and InNewThread methods read.
        /// </summary>
        public delegate void OnParticipantIncomingDTMFHandler(SktParticipant sender, OnParticipantIncomingDTMFArgs e);
        /// <summary>
        /// The participant handler for live-session video changes follows the same (sender, args)
        /// shape, so one method can be attached to several events only if the args types match.
        /// </summary>
        public delegate void OnParticipantLiveSessionVideosChangedHandler(SktParticipant sender, OnParticipantLiveSessionVideosChangedArgs e);

        /// <summary>
        /// These handlers receive the SktCyvotra object as sender. For the ones parsed below, the
        /// args are built by a Process method from tagged stream parameters, not from a single
        /// property value.
        /// </summary>
        public delegate void OnCyvotraNewCustomContactGroupHandler(SktCyvotra sender, OnCyvotraNewCustomContactGroupArgs e);
        public delegate void OnCyvotraContactOnlineAppearanceHandler(SktCyvotra sender, OnCyvotraContactOnlineAppearanceArgs e);
        public delegate void OnCyvotraContactGoneOfflineHandler(SktCyvotra sender, OnCyvotraContactGoneOfflineArgs e);
        public delegate void OnCyvotraConversationListChangeHandler(SktCyvotra sender, OnCyvotraConversationListChangeArgs e);
        public delegate void OnCyvotraMessageHandler(SktCyvotra sender, OnCyvotraMessageArgs e);
        public delegate void OnCyvotraAvailableVideoDeviceListChangeHandler(SktCyvotra sender, OnCyvotraAvailableVideoDeviceListChangeArgs e);
        public delegate void OnCyvotraH264ActivatedHandler(SktCyvotra sender, OnCyvotraH264ActivatedArgs e);
        public delegate void OnCyvotraQualityTestResultHandler(SktCyvotra sender, OnCyvotraQualityTestResultArgs e);
        public delegate void OnCyvotraAvailableDeviceListChangeHandler(SktCyvotra sender, OnCyvotraAvailableDeviceListChangeArgs e);
        public delegate void OnCyvotraNrgLevelsChangeHandler(SktCyvotra sender, OnCyvotraNrgLevelsChangeArgs e);
        public delegate void OnCyvotraProxyAuthFailureHandler(SktCyvotra sender, OnCyvotraProxyAuthFailureArgs e);
        /// <summary>
        /// The datagram handler receives an args object whose payload field is filled from
        /// DecodeBinary by ProcessOnCyvotraApp2AppDatagram, so handlers get the bytes exactly as
        /// the decoder produced them.
        /// </summary>
        public delegate void OnCyvotraApp2AppDatagramHandler(SktCyvotra sender, OnCyvotraApp2AppDatagramArgs e);
        public delegate void OnCyvotraApp2AppStreamListChangeHandler(SktCyvotra sender, OnCyvotraApp2AppStreamListChangeArgs e);
        /// <summary>
        /// The token result and token request handlers are paired by name only; the code here links
        /// nothing between a request and its result apart from the request_id field filled during
        /// parsing.
        /// </summary>
        public delegate void OnCyvotraAuthTokenResultHandler(SktCyvotra sender, OnCyvotraAuthTokenResultArgs e);
        public delegate void OnCyvotraAuthTokenRequestHandler(SktCyvotra sender, OnCyvotraAuthTokenRequestArgs e);
        public delegate void OnCyvotraAccountPartnerLinkResultHandler(SktCyvotra sender, OnCyvotraAccountPartnerLinkResultArgs e);

        /// <summary>
        /// Contact-group handlers. For the property changes raised below, the Fire method builds
        /// the args from the sender and the new value, and the handler reads the sender back from
        /// the args.
        /// </summary>
        public delegate void OnContactGroupTypeHandler(SktContactGroup sender, OnContactGroupTypeArgs e);
        public delegate void OnContactGroupCustomGroupIdHandler(SktContactGroup sender, OnContactGroupCustomGroupIdArgs e);
        public delegate void OnContactGroupGivenDisplaynameHandler(SktContactGroup sender, OnContactGroupGivenDisplaynameArgs e);
        public delegate void OnContactGroupNrofcontactsHandler(SktContactGroup sender, OnContactGroupNrofcontactsArgs e);
        public delegate void OnContactGroupNrofcontactsOnlineHandler(SktContactGroup sender, OnContactGroupNrofcontactsOnlineArgs e);
        public delegate void OnContactGroupChangeConversationHandler(SktContactGroup sender, OnContactGroupChangeConversationArgs e);
        public delegate void OnContactGroupChangeHandler(SktContactGroup sender, OnContactGroupChangeArgs e);

        /// <summary>
        /// Video handlers follow the same one-args-class-per-property layout as the other groups.
        /// </summary>
        public delegate void OnVideoStatusHandler(SktVideo sender, OnVideoStatusArgs e);
        public delegate void OnVideoErrorHandler(SktVideo sender, OnVideoErrorArgs e);
        public delegate void OnVideoDebuginfoHandler(SktVideo sender, OnVideoDebuginfoArgs e);
        public delegate void OnVideoDimensionsHandler(SktVideo sender, OnVideoDimensionsArgs e);
        public delegate void OnVideoMediaTypeHandler(SktVideo sender, OnVideoMediaTypeArgs e);
        public delegate void OnVideoConvoIdHandler(SktVideo sender, OnVideoConvoIdArgs e);
        public delegate void OnVideoDevicePathHandler(SktVideo sender, OnVideoDevicePathArgs e);

        /// <summary>
        /// Message handlers are grouped per message property; each has its own args class, so a
        /// handler typed for one property cannot be attached to another.
        /// </summary>
        public delegate void OnMessageConvoIdHandler(SktMessage sender, OnMessageConvoIdArgs e);
        public delegate void OnMessageConvoGuidHandler(SktMessage sender, OnMessageConvoGuidArgs e);
        public delegate void OnMessageAuthorHandler(SktMessage sender, OnMessageAuthorArgs e);
        public delegate void OnMessageAuthorDisplaynameHandler(SktMessage sender, OnMessageAuthorDisplaynameArgs e);
        public delegate void OnMessageGuidHandler(SktMessage sender, OnMessageGuidArgs e);
        public delegate void OnMessageOriginallyMeantForHandler(SktMessage sender, OnMessageOriginallyMeantForArgs e);
        public delegate void OnMessageTimestampHandler(SktMessage sender, OnMessageTimestampArgs e);
        public delegate void OnMessageTypeHandler(SktMessage sender, OnMessageTypeArgs e);
        public delegate void OnMessageSendingStatusHandler(SktMessage sender, OnMessageSendingStatusArgs e);
        public delegate void OnMessageConsumptionStatusHandler(SktMessage sender, OnMessageConsumptionStatusArgs e);
        public delegate void OnMessageEditedByHandler(SktMessage sender, OnMessageEditedByArgs e);
        public delegate void OnMessageEditTimestampHandler(SktMessage sender, OnMessageEditTimestampArgs e);
        public delegate void OnMessageParamKeyHandler(SktMessage sender, OnMessageParamKeyArgs e);
        public delegate void OnMessageParamValueHandler(SktMessage sender, OnMessageParamValueArgs e);
        public delegate void OnMessageBodyXmlHandler(SktMessage sender, OnMessageBodyXmlArgs e);
        public delegate void OnMessageIdentitiesHandler(SktMessage sender, OnMessageIdentitiesArgs e);
        public delegate void OnMessageReasonHandler(SktMessage sender, OnMessageReasonArgs e);
        public delegate void OnMessageLeavereasonHandler(SktMessage sender, OnMessageLeavereasonArgs e);
        public delegate void OnMessageParticipantCountHandler(SktMessage sender, OnMessageParticipantCountArgs e);

        /// <summary>
        /// Voicemail property handlers, declared in the same (sender, args) form as the rest.
        /// </summary>
        public delegate void OnVoicemailTypeHandler(SktVoicemail sender, OnVoicemailTypeArgs e);
        public delegate void OnVoicemailPartnerHandleHandler(SktVoicemail sender, OnVoicemailPartnerHandleArgs e);
        public delegate void OnVoicemailPartnerDispnameHandler(SktVoicemail sender, OnVoicemailPartnerDispnameArgs e);
        public delegate void OnVoicemailStatusHandler(SktVoicemail sender, OnVoicemailStatusArgs e);
        public delegate void OnVoicemailFailurereasonHandler(SktVoicemail sender, OnVoicemailFailurereasonArgs e);
        public delegate void OnVoicemailSubjectHandler(SktVoicemail sender, OnVoicemailSubjectArgs e);
        public delegate void OnVoicemailTimestampHandler(SktVoicemail sender, OnVoicemailTimestampArgs e);
        public delegate void OnVoicemailDurationHandler(SktVoicemail sender, OnVoicemailDurationArgs e);
        public delegate void OnVoicemailAllowedDurationHandler(SktVoicemail sender, OnVoicemailAllowedDurationArgs e);
        public delegate void OnVoicemailPlaybackProgressHandler(SktVoicemail sender, OnVoicemailPlaybackProgressArgs e);
        public delegate void OnVoicemailConvoIdHandler(SktVoicemail sender, OnVoicemailConvoIdArgs e);
        public delegate void OnVoicemailChatmsgGuidHandler(SktVoicemail sender, OnVoicemailChatmsgGuidArgs e);

        /// <summary>
        /// Transfer property handlers; the args classes for the last four of them are declared at
        /// the end of the class and store the new value in a field named value.
        /// </summary>
        public delegate void OnTransferTypeHandler(SktTransfer sender, OnTransferTypeArgs e);
        public delegate void OnTransferPartnerHandleHandler(SktTransfer sender, OnTransferPartnerHandleArgs e);
        public delegate void OnTransferPartnerDispnameHandler(SktTransfer sender, OnTransferPartnerDispnameArgs e);
        public delegate void OnTransferStatusHandler(SktTransfer sender, OnTransferStatusArgs e);
        public delegate void OnTransferFailurereasonHandler(SktTransfer sender, OnTransferFailurereasonArgs e);
        public delegate void OnTransferStarttimeHandler(SktTransfer sender, OnTransferStarttimeArgs e);
        public delegate void OnTransferFinishtimeHandler(SktTransfer sender, OnTransferFinishtimeArgs e);
        public delegate void OnTransferFilepathHandler(SktTransfer sender, OnTransferFilepathArgs e);
        public delegate void OnTransferFilenameHandler(SktTransfer sender, OnTransferFilenameArgs e);
        public delegate void OnTransferFilesizeHandler(SktTransfer sender, OnTransferFilesizeArgs e);
        public delegate void OnTransferBytestransferredHandler(SktTransfer sender, OnTransferBytestransferredArgs e);
        public delegate void OnTransferBytespersecondHandler(SktTransfer sender, OnTransferBytespersecondArgs e);
        public delegate void OnTransferChatmsgGuidHandler(SktTransfer sender, OnTransferChatmsgGuidArgs e);
        public delegate void OnTransferChatmsgIndexHandler(SktTransfer sender, OnTransferChatmsgIndexArgs e);
        public delegate void OnTransferConvoIdHandler(SktTransfer sender, OnTransferConvoIdArgs e);

        /// <summary>
        /// Contact property handlers. Their args classes below carry the contact in sender and the
        /// new property value in value.
        /// </summary>
        public delegate void OnContactTypeHandler(SktContact sender, OnContactTypeArgs e);
        public delegate void OnContactSkypenameHandler(SktContact sender, OnContactSkypenameArgs e);
        public delegate void OnContactPstnnumberHandler(SktContact sender, OnContactPstnnumberArgs e);
        public delegate void OnContactFullnameHandler(SktContact sender, OnContactFullnameArgs e);
        public delegate void OnContactBirthdayHandler(SktContact sender, OnContactBirthdayArgs e);
        public delegate void OnContactProfileTimestampHandler(SktContact sender, OnContactProfileTimestampArgs e);
        public delegate void OnContactNrofAuthedBuddiesHandler(SktContact sender, OnContactNrofAuthedBuddiesArgs e);
        public delegate void OnContactIpcountryHandler(SktContact sender, OnContactIpcountryArgs e);
        public delegate void OnContactAvatarTimestampHandler(SktContact sender, OnContactAvatarTimestampArgs e);
        public delegate void OnContactMoodTimestampHandler(SktContact sender, OnContactMoodTimestampArgs e);
        public delegate void OnContactReceivedAuthrequestHandler(SktContact sender, OnContactReceivedAuthrequestArgs e);
        public delegate void OnContactAuthreqTimestampHandler(SktContact sender, OnContactAuthreqTimestampArgs e);
        public delegate void OnContactLastonlineTimestampHandler(SktContact sender, OnContactLastonlineTimestampArgs e);
        public delegate void OnContactAvailabilityHandler(SktContact sender, OnContactAvailabilityArgs e);
        public delegate void OnContactDisplaynameHandler(SktContact sender, OnContactDisplaynameArgs e);
        public delegate void OnContactRefreshingHandler(SktContact sender, OnContactRefreshingArgs e);
        public delegate void OnContactGivenAuthlevelHandler(SktContact sender, OnContactGivenAuthlevelArgs e);
        public delegate void OnContactGivenDisplaynameHandler(SktContact sender, OnContactGivenDisplaynameArgs e);
        public delegate void OnContactAssignedCommentHandler(SktContact sender, OnContactAssignedCommentArgs e);
        public delegate void OnContactLastusedTimestampHandler(SktContact sender, OnContactLastusedTimestampArgs e);

        /// <summary>
        /// Conversation handlers. Most report a property change, while the participant-list,
        /// message and spawn-conference ones use parse-style args with a senderobj field.
        /// </summary>
        public delegate void OnConversationGivenDisplaynameHandler(SktConversation sender, OnConversationGivenDisplaynameArgs e);
        public delegate void OnConversationDisplaynameHandler(SktConversation sender, OnConversationDisplaynameArgs e);
        public delegate void OnConversationLocalLivestatusHandler(SktConversation sender, OnConversationLocalLivestatusArgs e);
        public delegate void OnConversationInboxTimestampHandler(SktConversation sender, OnConversationInboxTimestampArgs e);
        public delegate void OnConversationInboxMessageIdHandler(SktConversation sender, OnConversationInboxMessageIdArgs e);
        public delegate void OnConversationUnconsumedSuppressedMessagesHandler(SktConversation sender, OnConversationUnconsumedSuppressedMessagesArgs e);
        public delegate void OnConversationUnconsumedNormalMessagesHandler(SktConversation sender, OnConversationUnconsumedNormalMessagesArgs e);
        public delegate void OnConversationUnconsumedElevatedMessagesHandler(SktConversation sender, OnConversationUnconsumedElevatedMessagesArgs e);
        public delegate void OnConversationUnconsumedMessagesVoiceHandler(SktConversation sender, OnConversationUnconsumedMessagesVoiceArgs e);
        public delegate void OnConversationActiveVmIdHandler(SktConversation sender, OnConversationActiveVmIdArgs e);
        public delegate void OnConversationConsumptionHorizonHandler(SktConversation sender, OnConversationConsumptionHorizonArgs e);
        public delegate void OnConversationLastActivityTimestampHandler(SktConversation sender, OnConversationLastActivityTimestampArgs e);
        public delegate void OnConversationSpawnedFromConvoIdHandler(SktConversation sender, OnConversationSpawnedFromConvoIdArgs e);
        public delegate void OnConversationCreatorHandler(SktConversation sender, OnConversationCreatorArgs e);
        public delegate void OnConversationCreationTimestampHandler(SktConversation sender, OnConversationCreationTimestampArgs e);
        public delegate void OnConversationMyStatusHandler(SktConversation sender, OnConversationMyStatusArgs e);
        public delegate void OnConversationOptJoiningEnabledHandler(SktConversation sender, OnConversationOptJoiningEnabledArgs e);
        public delegate void OnConversationOptEntryLevelRankHandler(SktConversation sender, OnConversationOptEntryLevelRankArgs e);
        public delegate void OnConversationOptDiscloseHistoryHandler(SktConversation sender, OnConversationOptDiscloseHistoryArgs e);
        public delegate void OnConversationOptAdminOnlyActivitiesHandler(SktConversation sender, OnConversationOptAdminOnlyActivitiesArgs e);
        public delegate void OnConversationPasswordhintHandler(SktConversation sender, OnConversationPasswordhintArgs e);
        public delegate void OnConversationMetaNameHandler(SktConversation sender, OnConversationMetaNameArgs e);
        public delegate void OnConversationMetaTopicHandler(SktConversation sender, OnConversationMetaTopicArgs e);
        public delegate void OnConversationMetaGuidelinesHandler(SktConversation sender, OnConversationMetaGuidelinesArgs e);
        public delegate void OnConversationMetaPictureHandler(SktConversation sender, OnConversationMetaPictureArgs e);
        public delegate void OnConversationParticipantListChangeHandler(SktConversation sender, OnConversationParticipantListChangeArgs e);
        public delegate void OnConversationMessageHandler(SktConversation sender, OnConversationMessageArgs e);
        public delegate void OnConversationSpawnConferenceHandler(SktConversation sender, OnConversationSpawnConferenceArgs e);

        /// <summary>
        /// Contact-search handlers: one reports the status enum, the other delivers each new result
        /// contact parsed from the stream.
        /// </summary>
        public delegate void OnContactSearchContactSearchStatusHandler(SktContactSearch sender, OnContactSearchContactSearchStatusArgs e);
        public delegate void OnContactSearchNewResultHandler(SktContactSearch sender, OnContactSearchNewResultArgs e);

        /// <summary>
        /// SMS property handlers. Their events, InNewThread methods and Fire methods are all shown
        /// further down and use the compact CompareExchange accessor form.
        /// </summary>
        public delegate void OnSmsTypeHandler(SktSms sender, OnSmsTypeArgs e);
        public delegate void OnSmsOutgoingReplyTypeHandler(SktSms sender, OnSmsOutgoingReplyTypeArgs e);
        public delegate void OnSmsStatusHandler(SktSms sender, OnSmsStatusArgs e);
        public delegate void OnSmsFailurereasonHandler(SktSms sender, OnSmsFailurereasonArgs e);
        public delegate void OnSmsIsFailedUnseenHandler(SktSms sender, OnSmsIsFailedUnseenArgs e);
        public delegate void OnSmsTimestampHandler(SktSms sender, OnSmsTimestampArgs e);
        public delegate void OnSmsPriceHandler(SktSms sender, OnSmsPriceArgs e);
        public delegate void OnSmsPricePrecisionHandler(SktSms sender, OnSmsPricePrecisionArgs e);
        public delegate void OnSmsPriceCurrencyHandler(SktSms sender, OnSmsPriceCurrencyArgs e);
        public delegate void OnSmsReplyToNumberHandler(SktSms sender, OnSmsReplyToNumberArgs e);
        public delegate void OnSmsTargetNumbersHandler(SktSms sender, OnSmsTargetNumbersArgs e);
        public delegate void OnSmsTargetStatusesHandler(SktSms sender, OnSmsTargetStatusesArgs e);
        public delegate void OnSmsBodyHandler(SktSms sender, OnSmsBodyArgs e);
        public delegate void OnSmsChatmsgIdHandler(SktSms sender, OnSmsChatmsgIdArgs e);

        /// <summary>
        /// Account property handlers. Their args classes near the end hold the account in sender
        /// and the new value in value.
        /// </summary>
        public delegate void OnAccountStatusHandler(SktAccount sender, OnAccountStatusArgs e);
        public delegate void OnAccountPwdchangestatusHandler(SktAccount sender, OnAccountPwdchangestatusArgs e);
        public delegate void OnAccountLogoutreasonHandler(SktAccount sender, OnAccountLogoutreasonArgs e);
        public delegate void OnAccountCommitstatusHandler(SktAccount sender, OnAccountCommitstatusArgs e);
        public delegate void OnAccountSuggestedSkypenameHandler(SktAccount sender, OnAccountSuggestedSkypenameArgs e);
        public delegate void OnAccountSkypeoutBalanceCurrencyHandler(SktAccount sender, OnAccountSkypeoutBalanceCurrencyArgs e);
        public delegate void OnAccountSkypeoutBalanceHandler(SktAccount sender, OnAccountSkypeoutBalanceArgs e);
        public delegate void OnAccountSkypeoutPrecisionHandler(SktAccount sender, OnAccountSkypeoutPrecisionArgs e);
        public delegate void OnAccountSkypeinNumbersHandler(SktAccount sender, OnAccountSkypeinNumbersArgs e);
        public delegate void OnAccountCblsyncstatusHandler(SktAccount sender, OnAccountCblsyncstatusArgs e);
        public delegate void OnAccountOfflineCallforwardHandler(SktAccount sender, OnAccountOfflineCallforwardArgs e);
        public delegate void OnAccountChatPolicyHandler(SktAccount sender, OnAccountChatPolicyArgs e);
        public delegate void OnAccountCyvotraCallPolicyHandler(SktAccount sender, OnAccountCyvotraCallPolicyArgs e);
        public delegate void OnAccountGenderHandler(SktAccount sender, OnAccountGenderArgs e);
        public delegate void OnAccountLanguagesHandler(SktAccount sender, OnAccountLanguagesArgs e);
        public delegate void OnAccountCountryHandler(SktAccount sender, OnAccountCountryArgs e);
        public delegate void OnAccountProvinceHandler(SktAccount sender, OnAccountProvinceArgs e);
        public delegate void OnAccountCityHandler(SktAccount sender, OnAccountCityArgs e);
        public delegate void OnAccountPhoneHomeHandler(SktAccount sender, OnAccountPhoneHomeArgs e);
        public delegate void OnAccountPhoneOfficeHandler(SktAccount sender, OnAccountPhoneOfficeArgs e);
        public delegate void OnAccountPhoneMobileHandler(SktAccount sender, OnAccountPhoneMobileArgs e);
        public delegate void OnAccountEmailsHandler(SktAccount sender, OnAccountEmailsArgs e);
        public delegate void OnAccountHomepageHandler(SktAccount sender, OnAccountHomepageArgs e);
        public delegate void OnAccountAboutHandler(SktAccount sender, OnAccountAboutArgs e);
        public delegate void OnAccountProfileTimestampHandler(SktAccount sender, OnAccountProfileTimestampArgs e);
        public delegate void OnAccountMoodTextHandler(SktAccount sender, OnAccountMoodTextArgs e);
        public delegate void OnAccountTimezoneHandler(SktAccount sender, OnAccountTimezoneArgs e);
        public delegate void OnAccountNrofAuthedBuddiesHandler(SktAccount sender, OnAccountNrofAuthedBuddiesArgs e);
        public delegate void OnAccountAvailabilityHandler(SktAccount sender, OnAccountAvailabilityArgs e);
        public delegate void OnAccountAvatarImageHandler(SktAccount sender, OnAccountAvatarImageArgs e);
        public delegate void OnAccountAvatarTimestampHandler(SktAccount sender, OnAccountAvatarTimestampArgs e);
        public delegate void OnAccountMoodTimestampHandler(SktAccount sender, OnAccountMoodTimestampArgs e);
        public delegate void OnAccountRichMoodTextHandler(SktAccount sender, OnAccountRichMoodTextArgs e);

        #region OnParticipantLiveIdentity

        /// <summary>
        /// Raises the live-identity change of a participant. The args are built from the sender and
        /// the new string only after a subscriber has been found, so an unobserved change allocates
        /// nothing. The separate-thread path enters through OnParticipantLiveIdentityInNewThread.
        /// </summary>
        internal void FireOnParticipantLiveIdentity(SktParticipant sender, string value)
        {
            // Bail out just in case we haven't registered this callback
            if (ehForParticipantOnLiveIdentity == null)
                return;

            // A single args instance is created and handed to every handler in the invocation
            // list, so all handlers see the same object.
            OnParticipantLiveIdentityArgs args;
            args = new OnParticipantLiveIdentityArgs(sender, value);

            // Fire the callback
            if( gui == null )
            {
                // We're using this API without a GUI, so invoke the event's delegate in a new thread
                FireCallbackInSeparateThread(args, new System.Threading.ParameterizedThreadStart(OnParticipantLiveIdentityInNewThread));
            }
            else
            {
                // This is a GUI app, so we invoke the event's delegate on the GUI thread
                gui.BeginInvoke(ehForParticipantOnLiveIdentity, new object[] { sender, args });
            }
        }

        #endregion

        #region OnParticipantIncomingDTMF

        /// <summary>
        /// Custom accessors keep ehForParticipantOnIncomingDTMF consistent under concurrent
        /// subscription without a lock. Each attempt builds a new immutable delegate from a
        /// snapshot and publishes it only if the field still holds that snapshot.
        /// </summary>
        public event OnParticipantIncomingDTMFHandler OnParticipantIncomingDTMF
        {
            // Adding appends value to the end of the invocation list, so handlers run in the order
            // they were subscribed. Adding the same handler twice makes it run twice.
            add
            {
                // curHandle is the snapshot the exchange is conditional on; originalHandle
                // receives what the field really held when the exchange was attempted.
                OnParticipantIncomingDTMFHandler curHandle;
                OnParticipantIncomingDTMFHandler originalHandle;
                // Retry loop. Example: two threads both read null; one publishes A; the other's
                // exchange returns A instead of null, so it reads A again and publishes A+B.
                do
                {
                    // The snapshot may be null when nobody is subscribed; Delegate.Combine(null,
                    // value) then returns value itself.
                    curHandle = ehForParticipantOnIncomingDTMF;
                    // Combine never changes curHandle. It returns a new delegate, which is why the
                    // published list can be swapped in with one reference write.
                    OnParticipantIncomingDTMFHandler newHandle = (OnParticipantIncomingDTMFHandler)Delegate.Combine(curHandle, value);
                    // CompareExchange stores newHandle only if the field still equals curHandle,
                    // and always returns the previous field value. A result other than curHandle
                    // means another thread got in between, and the loop repeats.
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnParticipantIncomingDTMFHandler>(
                        ref ehForParticipantOnIncomingDTMF, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            // Mirrors add using Delegate.Remove. Remove drops the last occurrence of value,
            // returns the list unchanged if value was never added, and returns null once the final
            // handler is gone, which makes the Fire method's null check skip all later work.
            remove
            {
                OnParticipantIncomingDTMFHandler curHandle;
                OnParticipantIncomingDTMFHandler originalHandle;
                do
                {
                    // Removing from a null snapshot yields null again, so unsubscribing from an
                    // empty event just stores null back.
                    curHandle = ehForParticipantOnIncomingDTMF;
                    OnParticipantIncomingDTMFHandler newHandle = (OnParticipantIncomingDTMFHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnParticipantIncomingDTMFHandler>(
                        ref ehForParticipantOnIncomingDTMF, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Entry point for the separate-thread path. The args arrive as object through
        /// ParameterizedThreadStart and are cast back. The event field is read again at this
        /// moment, so handlers removed after Fire but before this runs are not called, and the ?.
        /// covers a list that has become empty.
        /// </summary>
        internal void OnParticipantIncomingDTMFInNewThread(Object e) {
            OnParticipantIncomingDTMFArgs args = (OnParticipantIncomingDTMFArgs)e;
            // senderobj is used because parsed args carry the sender there;
            // ProcessOnParticipantIncomingDTMF sets it before firing.
            ehForParticipantOnIncomingDTMF?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Dispatch step that follows parsing. Checking for subscribers first avoids starting a
        /// thread or queuing a GUI call when nobody listens.
        /// </summary>
        internal void FireOnParticipantIncomingDTMF(SktParticipant sender, OnParticipantIncomingDTMFArgs e) {
            if (ehForParticipantOnIncomingDTMF == null) { return; }
            // gui decides how handlers are delivered. When it is null they run on a separate
            // thread. Otherwise BeginInvoke queues them on the GUI thread, and the delegate passed
            // is the list as read now, so unlike the thread path, handlers removed in the meantime
            // still run.
            if (gui == null)
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnParticipantIncomingDTMFInNewThread));
            else
                gui.BeginInvoke(ehForParticipantOnIncomingDTMF, new object[] { sender, e });
        }

        /// <summary>
        /// Parses the body of an incoming-DTMF event directly from the shared transport stream and
        /// then dispatches it. The parameter layout is a repeated type byte, tag byte and value,
        /// closed by CPO_END_OF_EVENT_PARAMETERS.
        /// </summary>
        internal void ProcessOnParticipantIncomingDTMF(SktParticipant sender) {
            // Log is called only when the logging flag is set, so a disabled log costs one field
            // test per event.
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnParticipantIncomingDTMF");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 dtmf , */
            OnParticipantIncomingDTMFArgs args = new OnParticipantIncomingDTMFArgs();

            // tag starts at 0, which no case matches. It is only tested by the loop condition
            // after a full iteration has assigned it.
            int tag = 0;
            int next;
            // Trace for one parameter: the bytes are a type byte, 1, the encoded uint, then END.
            // The first pass reads the type into next, reads tag 1 and decodes the uint into dtmf.
            // The second pass reads END into next and breaks with args complete.
            do {
                // next is the type byte of the following parameter. The end marker normally
                // appears here, which is the usual way the loop stops.
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                // tag picks the args field the value belongs to. The value bytes themselves are
                // consumed by the decoder call in the matching case, so each case must read
                // exactly one value.
                tag = cyvotraRef.transport.ReadByte();

                // An end marker in the tag position also ends parsing, before the switch could
                // report it as an invalid tag.
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                switch (tag){
                    case 1:
                        // The decoded unsigned number is cast straight to SktParticipant.DTMF. A
                        // C# enum cast does no range check, so a number with no named member still
                        // produces an enum value.
                        args.dtmf = (SktParticipant.DTMF)cyvotraRef.decoder.DecodeUint();
                        break;

                    default:
                        // Unknown tags are reported through FatalError together with the event
                        // name; no value is decoded for them in this case.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnParticipantIncomingDTMF");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Comes after the loop so the reader resumes only once this event's bytes have all
            // been read, and before dispatch, so handler delivery follows the resume.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();

            // The sender is attached after parsing; until this point senderobj is null, and the
            // InNewThread method reads it back from the args.
            args.senderobj = sender;

            // Handing over the already populated args lets the Fire method check for subscribers
            // without touching the stream again.
            FireOnParticipantIncomingDTMF(sender, args);
        }

        #endregion

        #region OnCyvotraAvailableDeviceListChange

        /// <summary>
        /// Parses an event that defines no parameters. A well-formed body is only the end marker in
        /// the type position, so the loop exits on its first read.
        /// </summary>
        internal void ProcessOnCyvotraAvailableDeviceListChange(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraAvailableDeviceListChange");
            // The args will hold nothing but the sender, set after the reader resumes.
            OnCyvotraAvailableDeviceListChangeArgs args = new OnCyvotraAvailableDeviceListChangeArgs();

            int tag = 0;
            int next;
            do {
                // For this event the first byte read is expected to be the end marker; any other
                // byte means a parameter the event does not define.
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();

                // Any tag other than the end marker falls through to the fatal-error report below,
                // because this event accepts no tags at all; the value bytes after such a tag are
                // not decoded.
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;

                //no args
                cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraAvailableDeviceListChange");
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Resumes the socket reader once the empty body has been read, before dispatch, in the
            // same order as the parsers with parameters.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();

            args.senderobj = sender;

            // Subscribers receive args carrying only the sender object.
            FireOnCyvotraAvailableDeviceListChange(sender, args);
        }

        #endregion

        #region OnCyvotraNrgLevelsChange

        /// <summary>
        /// Same lock-free add/remove pattern as the DTMF event, working on
        /// ehForCyvotraOnNrgLevelsChange.
        /// </summary>
        public event OnCyvotraNrgLevelsChangeHandler OnCyvotraNrgLevelsChange
        {
            add
            {
                OnCyvotraNrgLevelsChangeHandler curHandle;
                OnCyvotraNrgLevelsChangeHandler originalHandle;
                do
                {
                    // Snapshot of the current list; null means no subscribers yet.
                    curHandle = ehForCyvotraOnNrgLevelsChange;
                    OnCyvotraNrgLevelsChangeHandler newHandle = (OnCyvotraNrgLevelsChangeHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraNrgLevelsChangeHandler>(
                        ref ehForCyvotraOnNrgLevelsChange, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraNrgLevelsChangeHandler curHandle;
                OnCyvotraNrgLevelsChangeHandler originalHandle;
                do
                {
                    // Remove is published the same way; a concurrent add that wins first makes
                    // this exchange fail and retry against the longer list.
                    curHandle = ehForCyvotraOnNrgLevelsChange;
                    OnCyvotraNrgLevelsChangeHandler newHandle = (OnCyvotraNrgLevelsChangeHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraNrgLevelsChangeHandler>(
                        ref ehForCyvotraOnNrgLevelsChange, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Thread-path entry point for the NRG levels change; the field is read at call time, not
        /// when the event was fired.
        /// </summary>
        internal void OnCyvotraNrgLevelsChangeInNewThread(Object e) {
            OnCyvotraNrgLevelsChangeArgs args = (OnCyvotraNrgLevelsChangeArgs)e;
            ehForCyvotraOnNrgLevelsChange?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Returns early with no subscribers; otherwise delivery follows gui exactly as for the
        /// other Cyvotra events.
        /// </summary>
        internal void FireOnCyvotraNrgLevelsChange(SktCyvotra sender, OnCyvotraNrgLevelsChangeArgs e) {
            if (ehForCyvotraOnNrgLevelsChange == null) { return; }
            if (gui == null)
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraNrgLevelsChangeInNewThread));
            else
                gui.BeginInvoke(ehForCyvotraOnNrgLevelsChange, new object[] { sender, e });
        }

        /// <summary>
        /// Parameterless event, handled like the device-list change: only the end marker is
        /// expected.
        /// </summary>
        internal void ProcessOnCyvotraNrgLevelsChange(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraNrgLevelsChange");
            OnCyvotraNrgLevelsChangeArgs args = new OnCyvotraNrgLevelsChangeArgs();

            int tag = 0;
            int next;
            do {
                next = cyvotraRef.transport.ReadByte();
                // The normal exit: the end marker arrives where a parameter type byte would be.
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();

                // An end marker in tag position also ends the loop; any other tag is an error for
                // this event.
                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;

                //no args
                cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraNrgLevelsChange");
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Resume comes before the Fire call, matching the order of the other parsers.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();

            args.senderobj = sender;

            // Delivers args whose only field is the sender.
            FireOnCyvotraNrgLevelsChange(sender, args);
        }

        #endregion

        #region OnCyvotraProxyAuthFailure

        /// <summary>
        /// Accessors for proxy authentication failures, using the same snapshot, combine and
        /// exchange loop on ehForCyvotraOnProxyAuthFailure.
        /// </summary>
        public event OnCyvotraProxyAuthFailureHandler OnCyvotraProxyAuthFailure
        {
            add
            {
                OnCyvotraProxyAuthFailureHandler curHandle;
                OnCyvotraProxyAuthFailureHandler originalHandle;
                do
                {
                    // The snapshot read; it is compared by the loop condition against what
                    // CompareExchange returns.
                    curHandle = ehForCyvotraOnProxyAuthFailure;
                    OnCyvotraProxyAuthFailureHandler newHandle = (OnCyvotraProxyAuthFailureHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraProxyAuthFailureHandler>(
                        ref ehForCyvotraOnProxyAuthFailure, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraProxyAuthFailureHandler curHandle;
                OnCyvotraProxyAuthFailureHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnProxyAuthFailure;
                    OnCyvotraProxyAuthFailureHandler newHandle = (OnCyvotraProxyAuthFailureHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraProxyAuthFailureHandler>(
                        ref ehForCyvotraOnProxyAuthFailure, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Casts the boxed args back and invokes the current subscribers with senderobj as sender.
        /// </summary>
        internal void OnCyvotraProxyAuthFailureInNewThread(Object e) {
            OnCyvotraProxyAuthFailureArgs args = (OnCyvotraProxyAuthFailureArgs)e;
            ehForCyvotraOnProxyAuthFailure?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Fire step for proxy failures; it is called only by the parser once the proxy type has
        /// been decoded.
        /// </summary>
        internal void FireOnCyvotraProxyAuthFailure(SktCyvotra sender, OnCyvotraProxyAuthFailureArgs e) {
            if (ehForCyvotraOnProxyAuthFailure == null) { return; }
            if (gui == null)
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraProxyAuthFailureInNewThread));
            else
                gui.BeginInvoke(ehForCyvotraOnProxyAuthFailure, new object[] { sender, e });
        }

        /// <summary>
        /// Parses the proxy-authentication-failure event, which carries one parameter under tag 1.
        /// </summary>
        internal void ProcessOnCyvotraProxyAuthFailure(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraProxyAuthFailure");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 type , */
            OnCyvotraProxyAuthFailureArgs args = new OnCyvotraProxyAuthFailureArgs();

            int tag = 0;
            int next;
            // One pass per parameter; with a single tag 1 parameter the loop runs twice, the
            // second pass reading the end marker.
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();

                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                switch (tag){
                    case 1:
                        // The decoded unsigned value is cast without a range check to
                        // SktCyvotra.PROXYTYPE.
                        args.type = (SktCyvotra.PROXYTYPE)cyvotraRef.decoder.DecodeUint();
                        break;

                    default:
                        // Any tag other than 1 is reported with this event's name.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraProxyAuthFailure");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Resume once the proxy type has been consumed, then dispatch.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();

            args.senderobj = sender;

            FireOnCyvotraProxyAuthFailure(sender, args);
        }

        #endregion

        #region OnCyvotraApp2AppDatagram

        /// <summary>
        /// Subscription for app-to-app datagrams, using the same exchange loop on
        /// ehForCyvotraOnApp2AppDatagram.
        /// </summary>
        public event OnCyvotraApp2AppDatagramHandler OnCyvotraApp2AppDatagram
        {
            add
            {
                OnCyvotraApp2AppDatagramHandler curHandle;
                OnCyvotraApp2AppDatagramHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnApp2AppDatagram;
                    // Combine returns a new delegate, so a Fire call already in progress keeps
                    // invoking the list it read earlier.
                    OnCyvotraApp2AppDatagramHandler newHandle = (OnCyvotraApp2AppDatagramHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraApp2AppDatagramHandler>(
                        ref ehForCyvotraOnApp2AppDatagram, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraApp2AppDatagramHandler curHandle;
                OnCyvotraApp2AppDatagramHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnApp2AppDatagram;
                    OnCyvotraApp2AppDatagramHandler newHandle = (OnCyvotraApp2AppDatagramHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraApp2AppDatagramHandler>(
                        ref ehForCyvotraOnApp2AppDatagram, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Entry point on the thread path for datagrams; handlers get the args holding appname,
        /// stream and data.
        /// </summary>
        internal void OnCyvotraApp2AppDatagramInNewThread(Object e) {
            OnCyvotraApp2AppDatagramArgs args = (OnCyvotraApp2AppDatagramArgs)e;
            ehForCyvotraOnApp2AppDatagram?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// No work happens, not even thread creation, when no datagram handler is registered.
        /// </summary>
        internal void FireOnCyvotraApp2AppDatagram(SktCyvotra sender, OnCyvotraApp2AppDatagramArgs e) {
            if (ehForCyvotraOnApp2AppDatagram == null) { return; }
            if (gui == null)
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraApp2AppDatagramInNewThread));
            else
                gui.BeginInvoke(ehForCyvotraOnApp2AppDatagram, new object[] { sender, e });
        }

        /// <summary>
        /// Parses a datagram event with up to three tagged values. Tags can arrive in any order
        /// because each is matched on its own, and a tag that never arrives leaves its field at the
        /// type's default.
        /// </summary>
        internal void ProcessOnCyvotraApp2AppDatagram(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraApp2AppDatagram");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 appname     2 stream     3 data , */
            OnCyvotraApp2AppDatagramArgs args = new OnCyvotraApp2AppDatagramArgs();

            int tag = 0;
            int next;
            // Each pass consumes one tag and its value; three parameters mean four passes, the
            // last reading the end marker.
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();

                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                switch (tag){
                    case 1:
                        // appname comes first on the wire only by convention; the switch accepts
                        // it at any position.
                        args.appname = cyvotraRef.decoder.DecodeString();
                        break;

                    case 2:
                        // The stream name is decoded as a string just like appname.
                        args.stream = cyvotraRef.decoder.DecodeString();
                        break;

                    case 3:
                        // The payload is stored exactly as DecodeBinary returns it.
                        args.data = cyvotraRef.decoder.DecodeBinary();
                        break;

                    default:
                        // A tag outside 1 to 3 is reported with this event's name.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraApp2AppDatagram");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // The reader resumes only after all three values, or however many arrived, are
            // consumed.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();

            args.senderobj = sender;

            // Dispatches the filled args; handlers read senderobj for the source object.
            FireOnCyvotraApp2AppDatagram(sender, args);
        }

        #endregion

        #region OnCyvotraApp2AppStreamListChange

        /// <summary>
        /// Subscription for app-to-app stream list changes on
        /// ehForCyvotraOnApp2AppStreamListChange.
        /// </summary>
        public event OnCyvotraApp2AppStreamListChangeHandler OnCyvotraApp2AppStreamListChange
        {
            add
            {
                OnCyvotraApp2AppStreamListChangeHandler curHandle;
                OnCyvotraApp2AppStreamListChangeHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnApp2AppStreamListChange;
                    // The new list is built from the snapshot; if the field changes meanwhile, the
                    // exchange below fails and this line runs again.
                    OnCyvotraApp2AppStreamListChangeHandler newHandle = (OnCyvotraApp2AppStreamListChangeHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraApp2AppStreamListChangeHandler>(
                        ref ehForCyvotraOnApp2AppStreamListChange, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraApp2AppStreamListChangeHandler curHandle;
                OnCyvotraApp2AppStreamListChangeHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnApp2AppStreamListChange;
                    OnCyvotraApp2AppStreamListChangeHandler newHandle = (OnCyvotraApp2AppStreamListChangeHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraApp2AppStreamListChangeHandler>(
                        ref ehForCyvotraOnApp2AppStreamListChange, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Thread-path entry point; it invokes whatever handlers are registered when the thread
        /// runs.
        /// </summary>
        internal void OnCyvotraApp2AppStreamListChangeInNewThread(Object e) {
            OnCyvotraApp2AppStreamListChangeArgs args = (OnCyvotraApp2AppStreamListChangeArgs)e;
            ehForCyvotraOnApp2AppStreamListChange?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Fire step for stream list changes; the GUI path queues the delegate list read at this
        /// call.
        /// </summary>
        internal void FireOnCyvotraApp2AppStreamListChange(SktCyvotra sender, OnCyvotraApp2AppStreamListChangeArgs e) {
            if (ehForCyvotraOnApp2AppStreamListChange == null) { return; }
            if (gui == null)
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraApp2AppStreamListChangeInNewThread));
            else
                gui.BeginInvoke(ehForCyvotraOnApp2AppStreamListChange, new object[] { sender, e });
        }

        /// <summary>
        /// Parses a stream-list change with up to four tagged values: appname, a list type enum, a
        /// string list and a uint list.
        /// </summary>
        internal void ProcessOnCyvotraApp2AppStreamListChange(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraApp2AppStreamListChange");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 appname     2 listType     3 streams     4 receivedSizes , */
            OnCyvotraApp2AppStreamListChangeArgs args = new OnCyvotraApp2AppStreamListChangeArgs();

            int tag = 0;
            int next;
            // Four parameters give five passes, the last of which reads the end marker and breaks.
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();

                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                switch (tag){
                    case 1:
                        args.appname = cyvotraRef.decoder.DecodeString();
                        break;

                    case 2:
                        // The list type is a raw unsigned number cast to
                        // SktCyvotra.APP2APP_STREAMS with no range check.
                        args.listType = (SktCyvotra.APP2APP_STREAMS)cyvotraRef.decoder.DecodeUint();
                        break;

                    case 3:
                        // streams and receivedSizes are decoded by separate list calls, so each
                        // list has whatever length the stream carries.
                        args.streams = cyvotraRef.decoder.DecodeStringList();
                        break;

                    case 4:
                        // The uint list decode reads its whole encoded list under this single tag.
                        args.receivedSizes = cyvotraRef.decoder.DecodeUintList();
                        break;

                    default:
                        // Unknown tags are reported with this event's name.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraApp2AppStreamListChange");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Resume the reader after the last value of the stream-list event.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();

            args.senderobj = sender;

            // Dispatch with the parsed lists and the sender.
            FireOnCyvotraApp2AppStreamListChange(sender, args);
        }

        #endregion

        #region OnCyvotraAuthTokenResult

        /// <summary>
        /// Subscription for auth token results on ehForCyvotraOnAuthTokenResult, using the same
        /// exchange loop.
        /// </summary>
        public event OnCyvotraAuthTokenResultHandler OnCyvotraAuthTokenResult
        {
            add
            {
                OnCyvotraAuthTokenResultHandler curHandle;
                OnCyvotraAuthTokenResultHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnAuthTokenResult;
                    // The new invocation list is built from the snapshot taken just above.
                    OnCyvotraAuthTokenResultHandler newHandle = (OnCyvotraAuthTokenResultHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraAuthTokenResultHandler>(
                        ref ehForCyvotraOnAuthTokenResult, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraAuthTokenResultHandler curHandle;
                OnCyvotraAuthTokenResultHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnAuthTokenResult;
                    OnCyvotraAuthTokenResultHandler newHandle = (OnCyvotraAuthTokenResultHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraAuthTokenResultHandler>(
                        ref ehForCyvotraOnAuthTokenResult, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Thread-path entry point for token results.
        /// </summary>
        internal void OnCyvotraAuthTokenResultInNewThread(Object e) {
            OnCyvotraAuthTokenResultArgs args = (OnCyvotraAuthTokenResultArgs)e;
            ehForCyvotraOnAuthTokenResult?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Fire step for token results; with no subscribers the parsed token is dropped.
        /// </summary>
        internal void FireOnCyvotraAuthTokenResult(SktCyvotra sender, OnCyvotraAuthTokenResultArgs e) {
            if (ehForCyvotraOnAuthTokenResult == null) { return; }
            if (gui == null)
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraAuthTokenResultInNewThread));
            else
                gui.BeginInvoke(ehForCyvotraOnAuthTokenResult, new object[] { sender, e });
        }

        /// <summary>
        /// Parses an auth token result carrying a boolean, a request id and a token string.
        /// </summary>
        internal void ProcessOnCyvotraAuthTokenResult(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraAuthTokenResult");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 success     2 request_id     3 token , */
            OnCyvotraAuthTokenResultArgs args = new OnCyvotraAuthTokenResultArgs();

            int tag = 0;
            int next;
            // Parameters are read until the end marker; the boolean case below reads no value
            // bytes after its tag.
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();

                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                switch (tag){
                    case 1:
                        // The boolean is carried by the type byte read into next, with no value
                        // bytes: a type byte of 'T' sets success to true and any other sets false.
                        // This case therefore calls no decoder, and the next pass starts at the
                        // following parameter.
                        args.success = (next == 'T');
                        break;

                    case 2:
                        // request_id is the only field here that identifies which request this
                        // result belongs to.
                        args.request_id = cyvotraRef.decoder.DecodeUint();
                        break;

                    case 3:
                        // The token is decoded as a string and stored unchanged.
                        args.token = cyvotraRef.decoder.DecodeString();
                        break;

                    default:
                        // A tag outside 1 to 3 is reported with this event's name.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraAuthTokenResult");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Resume the reader after the token-result parameters.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();

            args.senderobj = sender;

            // Dispatch the token result; the sender was set just above.
            FireOnCyvotraAuthTokenResult(sender, args);
        }

        #endregion

        #region OnCyvotraAuthTokenRequest

        /// <summary>
        /// Subscription for auth token requests on ehForCyvotraOnAuthTokenRequest.
        /// </summary>
        public event OnCyvotraAuthTokenRequestHandler OnCyvotraAuthTokenRequest
        {
            add
            {
                OnCyvotraAuthTokenRequestHandler curHandle;
                OnCyvotraAuthTokenRequestHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnAuthTokenRequest;
                    // Same snapshot-based combine as the other accessors.
                    OnCyvotraAuthTokenRequestHandler newHandle = (OnCyvotraAuthTokenRequestHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraAuthTokenRequestHandler>(
                        ref ehForCyvotraOnAuthTokenRequest, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraAuthTokenRequestHandler curHandle;
                OnCyvotraAuthTokenRequestHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnAuthTokenRequest;
                    OnCyvotraAuthTokenRequestHandler newHandle = (OnCyvotraAuthTokenRequestHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraAuthTokenRequestHandler>(
                        ref ehForCyvotraOnAuthTokenRequest, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Thread-path entry point for token requests.
        /// </summary>
        internal void OnCyvotraAuthTokenRequestInNewThread(Object e) {
            OnCyvotraAuthTokenRequestArgs args = (OnCyvotraAuthTokenRequestArgs)e;
            ehForCyvotraOnAuthTokenRequest?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Fire step for token requests; delivery follows gui as elsewhere.
        /// </summary>
        internal void FireOnCyvotraAuthTokenRequest(SktCyvotra sender, OnCyvotraAuthTokenRequestArgs e) {
            if (ehForCyvotraOnAuthTokenRequest == null) { return; }
            if (gui == null)
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraAuthTokenRequestInNewThread));
            else
                gui.BeginInvoke(ehForCyvotraOnAuthTokenRequest, new object[] { sender, e });
        }

        /// <summary>
        /// Parses an auth token request with a partner id and a list of scope strings.
        /// </summary>
        internal void ProcessOnCyvotraAuthTokenRequest(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraAuthTokenRequest");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 partnerId     2 scopes , */
            OnCyvotraAuthTokenRequestArgs args = new OnCyvotraAuthTokenRequestArgs();

            int tag = 0;
            int next;
            // Two parameters give three passes, the last reading the end marker.
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();

                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                switch (tag){
                    case 1:
                        // partnerId uses DecodeUint64 rather than the DecodeUint used for the
                        // other numeric values here.
                        args.partnerId = cyvotraRef.decoder.DecodeUint64();
                        break;

                    case 2:
                        // The scopes arrive as one string list under a single tag.
                        args.scopes = cyvotraRef.decoder.DecodeStringList();
                        break;

                    default:
                        // Unknown tags are reported with this event's name.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraAuthTokenRequest");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Resume once partnerId and scopes have been read.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();

            args.senderobj = sender;

            // Dispatch the request args.
            FireOnCyvotraAuthTokenRequest(sender, args);
        }

        #endregion

        #region OnCyvotraAccountPartnerLinkResult

        /// <summary>
        /// Subscription for account partner link results on ehForCyvotraOnAccountPartnerLinkResult.
        /// </summary>
        public event OnCyvotraAccountPartnerLinkResultHandler OnCyvotraAccountPartnerLinkResult
        {
            add
            {
                OnCyvotraAccountPartnerLinkResultHandler curHandle;
                OnCyvotraAccountPartnerLinkResultHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnAccountPartnerLinkResult;
                    // Combine from the snapshot; retried if another thread changed the field.
                    OnCyvotraAccountPartnerLinkResultHandler newHandle = (OnCyvotraAccountPartnerLinkResultHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraAccountPartnerLinkResultHandler>(
                        ref ehForCyvotraOnAccountPartnerLinkResult, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnCyvotraAccountPartnerLinkResultHandler curHandle;
                OnCyvotraAccountPartnerLinkResultHandler originalHandle;
                do
                {
                    curHandle = ehForCyvotraOnAccountPartnerLinkResult;
                    OnCyvotraAccountPartnerLinkResultHandler newHandle = (OnCyvotraAccountPartnerLinkResultHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnCyvotraAccountPartnerLinkResultHandler>(
                        ref ehForCyvotraOnAccountPartnerLinkResult, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Thread-path entry point for partner link results.
        /// </summary>
        internal void OnCyvotraAccountPartnerLinkResultInNewThread(Object e) {
            OnCyvotraAccountPartnerLinkResultArgs args = (OnCyvotraAccountPartnerLinkResultArgs)e;
            ehForCyvotraOnAccountPartnerLinkResult?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Fire step for partner link results.
        /// </summary>
        internal void FireOnCyvotraAccountPartnerLinkResult(SktCyvotra sender, OnCyvotraAccountPartnerLinkResultArgs e) {
            if (ehForCyvotraOnAccountPartnerLinkResult == null) { return; }
            if (gui == null)
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnCyvotraAccountPartnerLinkResultInNewThread));
            else
                gui.BeginInvoke(ehForCyvotraOnAccountPartnerLinkResult, new object[] { sender, e });
        }

        /// <summary>
        /// Parses a partner link result made of a result code enum and a body string.
        /// </summary>
        internal void ProcessOnCyvotraAccountPartnerLinkResult(SktCyvotra sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnCyvotraAccountPartnerLinkResult");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 code     2 body , */
            OnCyvotraAccountPartnerLinkResultArgs args = new OnCyvotraAccountPartnerLinkResultArgs();

            int tag = 0;
            int next;
            // Two parameters plus the end marker give three passes.
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();

                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                switch (tag){
                    case 1:
                        // The result code is cast from the decoded unsigned value to
                        // SktCyvotra.AUTH_RESULT with no range check.
                        args.code = (SktCyvotra.AUTH_RESULT)cyvotraRef.decoder.DecodeUint();
                        break;

                    case 2:
                        // The body is kept as the decoded string without further parsing.
                        args.body = cyvotraRef.decoder.DecodeString();
                        break;

                    default:
                        // Unknown tags are reported with this event's name.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnCyvotraAccountPartnerLinkResult");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Resume after the link-result parameters.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();

            args.senderobj = sender;

            // Dispatch the link result.
            FireOnCyvotraAccountPartnerLinkResult(sender, args);
        }

        #endregion

        #region OnContactGroupType

        /// <summary>
        /// Thread-path entry point for contact-group type changes. Unlike parsed args, this args
        /// class exposes the group in a field named sender, filled by its constructor.
        /// </summary>
        internal void OnContactGroupTypeInNewThread(object o)
        {
            OnContactGroupTypeArgs e = (OnContactGroupTypeArgs)o;
            ehForContactGroupOnType?.Invoke(e.sender, e);
        }

        /// <summary>
        /// A different but equivalent exchange loop: the value CompareExchange returns is reused as
        /// the next expected snapshot, so a failed attempt needs no extra field read.
        /// </summary>
        public event OnContactGroupTypeHandler OnContactGroupType
        {
            add
            {
                OnContactGroupTypeHandler current, expected;
                // Initial snapshot taken once before the loop; later passes use the value that
                // CompareExchange reported.
                current = this.ehForContactGroupOnType;
                do
                {
                    expected = current;
                    OnContactGroupTypeHandler updated = (OnContactGroupTypeHandler)System.Delegate.Combine(expected, value);
                    // The (object) casts in the loop condition make the test a reference
                    // comparison, the same one CompareExchange used to decide whether to write.
                    current = System.Threading.Interlocked.CompareExchange<OnContactGroupTypeHandler>(ref this.ehForContactGroupOnType, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removal follows the same reuse-the-returned-value loop with Delegate.Remove in place
            // of Combine.
            remove
            {
                OnContactGroupTypeHandler current, expected;
                current = this.ehForContactGroupOnType;
                do
                {
                    expected = current;
                    // Remove yields null once the last handler is gone, and FireOnContactGroupType
                    // then returns immediately.
                    OnContactGroupTypeHandler updated = (OnContactGroupTypeHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnContactGroupTypeHandler>(ref this.ehForContactGroupOnType, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Unlike the parsed events, the args here are built from the sender and the new enum value
        /// passed in, so no stream reading happens on this path.
        /// </summary>
        internal void FireOnContactGroupType(SktContactGroup sender, SktContactGroup.TYPE value)
        {
            if (ehForContactGroupOnType == null) return;
            OnContactGroupTypeArgs e = new OnContactGroupTypeArgs(sender, value);
            // The InNewThread method is passed as a method group rather than wrapped in an
            // explicit ParameterizedThreadStart.
            if (gui == null)
                FireCallbackInSeparateThread(e, OnContactGroupTypeInNewThread);
            else
                gui.BeginInvoke(ehForContactGroupOnType, sender, e);
        }

        #endregion

        #region OnContactGroupCustomGroupId

        /// <summary>
        /// Thread-path entry point for custom group id changes; reads the group from the sender
        /// field.
        /// </summary>
        internal void OnContactGroupCustomGroupIdInNewThread(object o)
        {
            OnContactGroupCustomGroupIdArgs e = (OnContactGroupCustomGroupIdArgs)o;
            ehForContactGroupOnCustomGroupId?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Subscription for custom group id changes, using the reuse-the-returned-value exchange
        /// loop.
        /// </summary>
        public event OnContactGroupCustomGroupIdHandler OnContactGroupCustomGroupId
        {
            add
            {
                OnContactGroupCustomGroupIdHandler current, expected;
                current = this.ehForContactGroupOnCustomGroupId;
                do
                {
                    expected = current;
                    // The new list is built from expected, which holds either the first read or
                    // the value returned by a failed exchange.
                    OnContactGroupCustomGroupIdHandler updated = (OnContactGroupCustomGroupIdHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnContactGroupCustomGroupIdHandler>(ref this.ehForContactGroupOnCustomGroupId, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnContactGroupCustomGroupIdHandler current, expected;
                current = this.ehForContactGroupOnCustomGroupId;
                do
                {
                    expected = current;
                    OnContactGroupCustomGroupIdHandler updated = (OnContactGroupCustomGroupIdHandler)System.Delegate.Remove(expected, value);
                    // On a failed exchange current receives the latest list, and the next pass
                    // retries against it.
                    current = System.Threading.Interlocked.CompareExchange<OnContactGroupCustomGroupIdHandler>(ref this.ehForContactGroupOnCustomGroupId, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// The new group id arrives as a uint and is passed to the args unchanged.
        /// </summary>
        internal void FireOnContactGroupCustomGroupId(SktContactGroup sender, uint value)
        {
            if (ehForContactGroupOnCustomGroupId == null) return;
            OnContactGroupCustomGroupIdArgs e = new OnContactGroupCustomGroupIdArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnContactGroupCustomGroupIdInNewThread);
            else
                gui.BeginInvoke(ehForContactGroupOnCustomGroupId, sender, e);
        }

        #endregion

        #region OnContactGroupGivenDisplayname

        /// <summary>
        /// Thread-path entry point for given display-name changes of a group.
        /// </summary>
        internal void OnContactGroupGivenDisplaynameInNewThread(object o)
        {
            OnContactGroupGivenDisplaynameArgs e = (OnContactGroupGivenDisplaynameArgs)o;
            ehForContactGroupOnGivenDisplayname?.Invoke(e.sender, e);
        }

        /// <summary>
        /// Subscription for group display-name changes, same loop shape as the group type event.
        /// </summary>
        public event OnContactGroupGivenDisplaynameHandler OnContactGroupGivenDisplayname
        {
            add
            {
                OnContactGroupGivenDisplaynameHandler current, expected;
                current = this.ehForContactGroupOnGivenDisplayname;
                do
                {
                    expected = current;
                    OnContactGroupGivenDisplaynameHandler updated = (OnContactGroupGivenDisplaynameHandler)System.Delegate.Combine(expected, value);
                    // The reference comparison in the loop condition ends the loop only when this
                    // exchange actually wrote the field.
                    current = System.Threading.Interlocked.CompareExchange<OnContactGroupGivenDisplaynameHandler>(ref this.ehForContactGroupOnGivenDisplayname, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnContactGroupGivenDisplaynameHandler current, expected;
                current = this.ehForContactGroupOnGivenDisplayname;
                do
                {
                    expected = current;
                    OnContactGroupGivenDisplaynameHandler updated = (OnContactGroupGivenDisplaynameHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<OnContactGroupGivenDisplaynameHandler>(ref this.ehForContactGroupOnGivenDisplayname, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <summary>
        /// Builds args holding the new display name; a null name is stored as it is.
        /// </summary>
        internal void FireOnContactGroupGivenDisplayname(SktContactGroup sender, string value)
        {
            if (ehForContactGroupOnGivenDisplayname == null) return;
            OnContactGroupGivenDisplaynameArgs e = new OnContactGroupGivenDisplaynameArgs(sender, value);
            if (gui == null)
                FireCallbackInSeparateThread(e, OnContactGroupGivenDisplaynameInNewThread);
            else
                gui.BeginInvoke(ehForContactGroupOnGivenDisplayname, sender, e);
        }

        #endregion

        #region OnContactGroupNrofcontacts

        /// <summary>
        /// Subscription for group contact-count changes on ehForContactGroupOnNrofcontacts, using
        /// the same reuse-the-returned-value loop.
        /// </summary>
        public event OnContactGroupNrofcontactsHandler OnContactGroupNrofcontacts
        {
            add
            {
                OnContactGroupNrofcontactsHandler current, expected;
                current = this.ehForContactGroupOnNrofcontacts;
                do
                {
                    expected = current;
                    OnContactGroupNrofcontactsHandler updated = (OnContactGroupNrofcontactsHandler)System.Delegate.Combine(expected, value);
                    // Publishes the combined list only if the field still holds expected.
                    current = System.Threading.Interlocked.CompareExchange<OnContactGroupNrofcontactsHandler>(ref this.ehForContactGroupOnNrofcontacts, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove
            {
                OnContactGroupNrofcontactsHandler current, expected;
                current = this.ehForContactGroupOnNrofcontacts;
                do
                {
                    expected = current;
                    OnContactGroupNrofcontactsHandler updated = (OnContactGroupNrofcontactsHandler)System.Delegate.Remove(expected, value);
                    // Publishes the reduced list under the same condition.
                    current = System.Threading.Interlocked.CompareExchange<OnContactGroupNrofcontactsHandler>(ref this.ehForContactGroupOnNrofcontacts, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        #endregion

        #region OnContactBirthday

        /// <summary>
        /// Raises a contact birthday change. The value is a raw uint that is passed to the args
        /// without conversion.
        /// </summary>
        internal void FireOnContactBirthday(SktContact sender, uint value)
        {
            if (ehForContactOnBirthday == null)
            {
                // No one subscribed, hence nothing to do...
                return;
            }

            // The SktEvents. qualifier is redundant inside this class; both names refer to the
            // same nested type.
            SktEvents.OnContactBirthdayArgs e = new OnContactBirthdayArgs(sender, value);

            if (gui == null)
            {
                // The thread path enters through OnContactBirthdayInNewThread with the args boxed
                // as object.
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnContactBirthdayInNewThread));
            }
            else
            {
                // The GUI path passes the current delegate list with an explicit argument array.
                gui.BeginInvoke(ehForContactOnBirthday, new Object[] { sender, e });
            }
        }

        #endregion

        #region OnConversationSpawnConference

        // This is the routine which is called to process an
        // OnConversationSpawnConference event from the transport
        // when an event token is encountered in the return stream.
        internal void ProcessOnConversationSpawnConference(SktConversation sender)
        {
            // Log only when logging is enabled.
            if(cyvotraRef.logging)
                cyvotraRef.Log("Event -> OnConversationSpawnConference");
            // eo collects the parsed arguments; its constructor sets nothing, so spawned stays
            // null unless tag 1 arrives.
            OnConversationSpawnConferenceArgs eo = new OnConversationSpawnConferenceArgs();
            int tag=0;
            int next;
            // One pass per parameter until the end marker shows up in either position.
            do
            {
                // An end marker in the type position is the normal exit.
                next=cyvotraRef.transport.ReadByte();
                if(next==SKFP.CPO_END_OF_EVENT_PARAMETERS)
                    break;
                tag=cyvotraRef.transport.ReadByte();
                // This parser has no separate end-marker check before the switch. An end marker in
                // the tag position falls to default, is left out of the error report by the inner
                // test, and then ends the loop through the while condition.
                switch(tag)
                {
                    case 1:
                        // DecodeObject returns an object reference that is cast to
                        // SktConversation; the cast throws InvalidCastException if the decoder
                        // returns an object of another type, and lets null through.
                        eo.spawned = (SktConversation)cyvotraRef.decoder.DecodeObject(18);
                        break;
                    default:
                        if(tag!=SKFP.CPO_END_OF_EVENT_PARAMETERS)
                            cyvotraRef.FatalError(String.Format("Invalid event argument tag {0} in OnConversationSpawnConference",tag));
                        break;
                }
            }while(tag!=SKFP.CPO_END_OF_EVENT_PARAMETERS);
            // The reader resumes after the spawned conversation has been decoded.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();
            // The originating conversation is stored in senderobj, separate from the spawned one.
            eo.senderobj=sender;
            // Dispatch through the spawn-conference Fire method.
            FireOnConversationSpawnConference(sender, eo);
        }

        #endregion

        #region OnContactSearchContactSearchStatus

        /// <summary>
        /// Compact form of the exchange loop: the combined delegate is built inside the
        /// CompareExchange call, so each retry recomputes it from the fresh snapshot in temp.
        /// </summary>
        public event OnContactSearchContactSearchStatusHandler OnContactSearchContactSearchStatus
        {
            add
            {
                OnContactSearchContactSearchStatusHandler temp;
                do
                {
                    // temp is read again on each pass; the loop ends when CompareExchange returns
                    // the same value that was read.
                    temp = ehForContactSearchOnContactSearchStatus;
                } while(System.Threading.Interlocked.CompareExchange<OnContactSearchContactSearchStatusHandler>(ref ehForContactSearchOnContactSearchStatus, (OnContactSearchContactSearchStatusHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            // Removal uses the same compact loop with Delegate.Remove.
            remove
            {
                OnContactSearchContactSearchStatusHandler temp;
                do
                {
                    // The fresh snapshot for the removal attempt; a null snapshot makes Remove
                    // return null again.
                    temp = ehForContactSearchOnContactSearchStatus;
                } while(System.Threading.Interlocked.CompareExchange<OnContactSearchContactSearchStatusHandler>(ref ehForContactSearchOnContactSearchStatus, (OnContactSearchContactSearchStatusHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for contact search status changes; the search object is read
        /// from the args' sender field.
        /// </summary>
        internal void OnContactSearchContactSearchStatusInNewThread(object o)
        {
            OnContactSearchContactSearchStatusArgs args = (OnContactSearchContactSearchStatusArgs)o;
            ehForContactSearchOnContactSearchStatus?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Fire step for search status changes; the args are built here from the status enum.
        /// </summary>
        internal void FireOnContactSearchContactSearchStatus(SktContactSearch sender, SktContactSearch.STATUS value)
        {
            if (ehForContactSearchOnContactSearchStatus == null) return;
            OnContactSearchContactSearchStatusArgs args = new OnContactSearchContactSearchStatusArgs(sender, value);
            if (gui == null)
            {
                // The method group converts to the thread-start parameter directly.
                FireCallbackInSeparateThread(args, OnContactSearchContactSearchStatusInNewThread);
            }
            else
            {
                // The GUI path passes an explicit object[] holding sender and args.
                gui.BeginInvoke(ehForContactSearchOnContactSearchStatus, new object[] { sender, args });
            }
        }

        #endregion

        #region OnContactSearchNewResult

        /// <summary>
        /// Subscription for new contact search results, using the snapshot and compare loop on
        /// ehForContactSearchOnNewResult.
        /// </summary>
        public event OnContactSearchNewResultHandler OnContactSearchNewResult
        {
            add
            {
                OnContactSearchNewResultHandler curHandle;
                OnContactSearchNewResultHandler originalHandle;
                do
                {
                    curHandle = ehForContactSearchOnNewResult;
                    // Combine from the snapshot; no lock is taken.
                    OnContactSearchNewResultHandler newHandle = (OnContactSearchNewResultHandler)Delegate.Combine(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnContactSearchNewResultHandler>(
                        ref ehForContactSearchOnNewResult, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
            remove
            {
                OnContactSearchNewResultHandler curHandle;
                OnContactSearchNewResultHandler originalHandle;
                do
                {
                    curHandle = ehForContactSearchOnNewResult;
                    OnContactSearchNewResultHandler newHandle = (OnContactSearchNewResultHandler)Delegate.Remove(curHandle, value);
                    originalHandle = System.Threading.Interlocked.CompareExchange<OnContactSearchNewResultHandler>(
                        ref ehForContactSearchOnNewResult, newHandle, curHandle);
                } while (originalHandle != curHandle);
            }
        }
        /// <summary>
        /// Thread-path entry point for new search results; reads senderobj because these args are
        /// built by parsing.
        /// </summary>
        internal void OnContactSearchNewResultInNewThread(Object e) {
            OnContactSearchNewResultArgs args = (OnContactSearchNewResultArgs)e;
            ehForContactSearchOnNewResult?.Invoke(args.senderobj, args);
        }
        /// <summary>
        /// Fire step for new results; with no subscribers the decoded contact is not delivered
        /// anywhere.
        /// </summary>
        internal void FireOnContactSearchNewResult(SktContactSearch sender, OnContactSearchNewResultArgs e) {
            if (ehForContactSearchOnNewResult == null) { return; }
            if (gui == null)
                FireCallbackInSeparateThread(e, new ParameterizedThreadStart(OnContactSearchNewResultInNewThread));
            else
                gui.BeginInvoke(ehForContactSearchOnNewResult, new object[] { sender, e });
        }

        /// <summary>
        /// Parses one search result, which carries a single contact object under tag 1.
        /// </summary>
        internal void ProcessOnContactSearchNewResult(SktContactSearch sender) {
            if (cyvotraRef.logging) cyvotraRef.Log("Event -> OnContactSearchNewResult");
            /* sender and senderoid are passed through function arguments. arguments are:
                 1 contact , */
            OnContactSearchNewResultArgs args = new OnContactSearchNewResultArgs();

            int tag = 0;
            int next;
            // One parameter plus the end marker gives two passes.
            do {
                next = cyvotraRef.transport.ReadByte();
                if (next == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                tag = cyvotraRef.transport.ReadByte();

                if (tag == SKFP.CPO_END_OF_EVENT_PARAMETERS) break;
                switch (tag){
                    case 1:
                        // The decoded object is cast to SktContact; an object of another type
                        // makes the cast throw.
                        args.contact = (SktContact)cyvotraRef.decoder.DecodeObject(2);
                        break;

                    default:
                        // Unknown tags are reported with this event's name.
                        cyvotraRef.FatalError("Invalid event argument tag " + tag + " in OnContactSearchNewResult");
                        break;
                }
            } while (tag != SKFP.CPO_END_OF_EVENT_PARAMETERS);

            // Resume after the contact has been decoded.
            cyvotraRef.transport.ResumeSocketReaderFromEvent();

            args.senderobj = sender;

            // Dispatch the new-result args.
            FireOnContactSearchNewResult(sender, args);
        }

        #endregion

        #region OnSmsType

        /// <summary>
        /// SMS type subscription using the compact exchange loop on ehForSmsOnType.
        /// </summary>
        public event OnSmsTypeHandler OnSmsType
        {
            add
            {
                OnSmsTypeHandler temp;
                do
                {
                    // Fresh snapshot for each attempt; the combine inside the exchange call uses
                    // it.
                    temp = ehForSmsOnType;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsTypeHandler>(ref ehForSmsOnType, (OnSmsTypeHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsTypeHandler temp;
                do
                {
                    // Same snapshot step for removal.
                    temp = ehForSmsOnType;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsTypeHandler>(ref ehForSmsOnType, (OnSmsTypeHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for SMS type changes; the SMS object is in the sender field.
        /// </summary>
        internal void OnSmsTypeInNewThread(object o)
        {
            OnSmsTypeArgs args = (OnSmsTypeArgs)o;
            ehForSmsOnType?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Builds args from the SMS and its new type enum; this path reads nothing from the stream.
        /// </summary>
        internal void FireOnSmsType(SktSms sender, SktSms.TYPE value)
        {
            if (ehForSmsOnType == null) return;
            OnSmsTypeArgs args = new OnSmsTypeArgs(sender, value);
            if (gui == null)
            {
                // Thread delivery through the method group OnSmsTypeInNewThread.
                FireCallbackInSeparateThread(args, OnSmsTypeInNewThread);
            }
            else
            {
                // GUI delivery queues the handler list read at this call.
                gui.BeginInvoke(ehForSmsOnType, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsOutgoingReplyType

        /// <summary>
        /// Subscription for the outgoing reply type on ehForSmsOnOutgoingReplyType, using the
        /// compact loop.
        /// </summary>
        public event OnSmsOutgoingReplyTypeHandler OnSmsOutgoingReplyType
        {
            add
            {
                OnSmsOutgoingReplyTypeHandler temp;
                do
                {
                    temp = ehForSmsOnOutgoingReplyType;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsOutgoingReplyTypeHandler>(ref ehForSmsOnOutgoingReplyType, (OnSmsOutgoingReplyTypeHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsOutgoingReplyTypeHandler temp;
                do
                {
                    temp = ehForSmsOnOutgoingReplyType;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsOutgoingReplyTypeHandler>(ref ehForSmsOnOutgoingReplyType, (OnSmsOutgoingReplyTypeHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for reply type changes.
        /// </summary>
        internal void OnSmsOutgoingReplyTypeInNewThread(object o)
        {
            OnSmsOutgoingReplyTypeArgs args = (OnSmsOutgoingReplyTypeArgs)o;
            ehForSmsOnOutgoingReplyType?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Args are created only after confirming a subscriber exists.
        /// </summary>
        internal void FireOnSmsOutgoingReplyType(SktSms sender, SktSms.OUTGOING_REPLY_TYPE value)
        {
            if (ehForSmsOnOutgoingReplyType == null) return;
            OnSmsOutgoingReplyTypeArgs args = new OnSmsOutgoingReplyTypeArgs(sender, value);
            if (gui == null)
            {
                FireCallbackInSeparateThread(args, OnSmsOutgoingReplyTypeInNewThread);
            }
            else
            {
                gui.BeginInvoke(ehForSmsOnOutgoingReplyType, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsStatus

        /// <summary>
        /// SMS status subscription on ehForSmsOnStatus.
        /// </summary>
        public event OnSmsStatusHandler OnSmsStatus
        {
            add
            {
                OnSmsStatusHandler temp;
                do
                {
                    temp = ehForSmsOnStatus;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsStatusHandler>(ref ehForSmsOnStatus, (OnSmsStatusHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsStatusHandler temp;
                do
                {
                    temp = ehForSmsOnStatus;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsStatusHandler>(ref ehForSmsOnStatus, (OnSmsStatusHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for SMS status changes; it invokes the handlers registered when
        /// the thread runs.
        /// </summary>
        internal void OnSmsStatusInNewThread(object o)
        {
            OnSmsStatusArgs args = (OnSmsStatusArgs)o;
            ehForSmsOnStatus?.Invoke(args.sender, args);
        }

        /// <summary>
        /// The status enum value is placed into the args unchanged.
        /// </summary>
        internal void FireOnSmsStatus(SktSms sender, SktSms.STATUS value)
        {
            if (ehForSmsOnStatus == null) return;
            OnSmsStatusArgs args = new OnSmsStatusArgs(sender, value);
            if (gui == null)
            {
                FireCallbackInSeparateThread(args, OnSmsStatusInNewThread);
            }
            else
            {
                gui.BeginInvoke(ehForSmsOnStatus, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsFailurereason

        /// <summary>
        /// Subscription for SMS failure reasons on ehForSmsOnFailurereason.
        /// </summary>
        public event OnSmsFailurereasonHandler OnSmsFailurereason
        {
            add
            {
                OnSmsFailurereasonHandler temp;
                do
                {
                    temp = ehForSmsOnFailurereason;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsFailurereasonHandler>(ref ehForSmsOnFailurereason, (OnSmsFailurereasonHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsFailurereasonHandler temp;
                do
                {
                    temp = ehForSmsOnFailurereason;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsFailurereasonHandler>(ref ehForSmsOnFailurereason, (OnSmsFailurereasonHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for failure reason changes.
        /// </summary>
        internal void OnSmsFailurereasonInNewThread(object o)
        {
            OnSmsFailurereasonArgs args = (OnSmsFailurereasonArgs)o;
            ehForSmsOnFailurereason?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Failure reason enum passed through to the args.
        /// </summary>
        internal void FireOnSmsFailurereason(SktSms sender, SktSms.FAILUREREASON value)
        {
            if (ehForSmsOnFailurereason == null) return;
            OnSmsFailurereasonArgs args = new OnSmsFailurereasonArgs(sender, value);
            if (gui == null)
            {
                FireCallbackInSeparateThread(args, OnSmsFailurereasonInNewThread);
            }
            else
            {
                gui.BeginInvoke(ehForSmsOnFailurereason, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsIsFailedUnseen

        /// <summary>
        /// Subscription for the failed-unseen flag on ehForSmsOnIsFailedUnseen.
        /// </summary>
        public event OnSmsIsFailedUnseenHandler OnSmsIsFailedUnseen
        {
            add
            {
                OnSmsIsFailedUnseenHandler temp;
                do
                {
                    temp = ehForSmsOnIsFailedUnseen;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsIsFailedUnseenHandler>(ref ehForSmsOnIsFailedUnseen, (OnSmsIsFailedUnseenHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsIsFailedUnseenHandler temp;
                do
                {
                    temp = ehForSmsOnIsFailedUnseen;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsIsFailedUnseenHandler>(ref ehForSmsOnIsFailedUnseen, (OnSmsIsFailedUnseenHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for the failed-unseen flag.
        /// </summary>
        internal void OnSmsIsFailedUnseenInNewThread(object o)
        {
            OnSmsIsFailedUnseenArgs args = (OnSmsIsFailedUnseenArgs)o;
            ehForSmsOnIsFailedUnseen?.Invoke(args.sender, args);
        }

        /// <summary>
        /// The flag arrives as an ordinary bool here, not through the type-byte encoding used by
        /// the token-result parser.
        /// </summary>
        internal void FireOnSmsIsFailedUnseen(SktSms sender, bool value)
        {
            if (ehForSmsOnIsFailedUnseen == null) return;
            OnSmsIsFailedUnseenArgs args = new OnSmsIsFailedUnseenArgs(sender, value);
            if (gui == null)
            {
                FireCallbackInSeparateThread(args, OnSmsIsFailedUnseenInNewThread);
            }
            else
            {
                gui.BeginInvoke(ehForSmsOnIsFailedUnseen, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsTimestamp

        /// <summary>
        /// Subscription for SMS timestamp changes on ehForSmsOnTimestamp.
        /// </summary>
        public event OnSmsTimestampHandler OnSmsTimestamp
        {
            add
            {
                OnSmsTimestampHandler temp;
                do
                {
                    temp = ehForSmsOnTimestamp;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsTimestampHandler>(ref ehForSmsOnTimestamp, (OnSmsTimestampHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsTimestampHandler temp;
                do
                {
                    temp = ehForSmsOnTimestamp;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsTimestampHandler>(ref ehForSmsOnTimestamp, (OnSmsTimestampHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for timestamp changes.
        /// </summary>
        internal void OnSmsTimestampInNewThread(object o)
        {
            OnSmsTimestampArgs args = (OnSmsTimestampArgs)o;
            ehForSmsOnTimestamp?.Invoke(args.sender, args);
        }

        /// <summary>
        /// The DateTime is passed through as it was received; no time-zone conversion happens here.
        /// </summary>
        internal void FireOnSmsTimestamp(SktSms sender, System.DateTime value)
        {
            if (ehForSmsOnTimestamp == null) return;
            OnSmsTimestampArgs args = new OnSmsTimestampArgs(sender, value);
            if (gui == null)
            {
                FireCallbackInSeparateThread(args, OnSmsTimestampInNewThread);
            }
            else
            {
                gui.BeginInvoke(ehForSmsOnTimestamp, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsPrice

        /// <summary>
        /// Subscription for SMS price changes on ehForSmsOnPrice.
        /// </summary>
        public event OnSmsPriceHandler OnSmsPrice
        {
            add
            {
                OnSmsPriceHandler temp;
                do
                {
                    temp = ehForSmsOnPrice;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsPriceHandler>(ref ehForSmsOnPrice, (OnSmsPriceHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsPriceHandler temp;
                do
                {
                    temp = ehForSmsOnPrice;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsPriceHandler>(ref ehForSmsOnPrice, (OnSmsPriceHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for price changes.
        /// </summary>
        internal void OnSmsPriceInNewThread(object o)
        {
            OnSmsPriceArgs args = (OnSmsPriceArgs)o;
            ehForSmsOnPrice?.Invoke(args.sender, args);
        }

        /// <summary>
        /// The price is a raw uint handed through unchanged; its precision and currency are
        /// reported by separate events.
        /// </summary>
        internal void FireOnSmsPrice(SktSms sender, uint value)
        {
            if (ehForSmsOnPrice == null) return;
            OnSmsPriceArgs args = new OnSmsPriceArgs(sender, value);
            if (gui == null)
            {
                FireCallbackInSeparateThread(args, OnSmsPriceInNewThread);
            }
            else
            {
                gui.BeginInvoke(ehForSmsOnPrice, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsPricePrecision

        /// <summary>
        /// Subscription for price precision changes on ehForSmsOnPricePrecision.
        /// </summary>
        public event OnSmsPricePrecisionHandler OnSmsPricePrecision
        {
            add
            {
                OnSmsPricePrecisionHandler temp;
                do
                {
                    temp = ehForSmsOnPricePrecision;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsPricePrecisionHandler>(ref ehForSmsOnPricePrecision, (OnSmsPricePrecisionHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsPricePrecisionHandler temp;
                do
                {
                    temp = ehForSmsOnPricePrecision;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsPricePrecisionHandler>(ref ehForSmsOnPricePrecision, (OnSmsPricePrecisionHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for precision changes.
        /// </summary>
        internal void OnSmsPricePrecisionInNewThread(object o)
        {
            OnSmsPricePrecisionArgs args = (OnSmsPricePrecisionArgs)o;
            ehForSmsOnPricePrecision?.Invoke(args.sender, args);
        }

        /// <summary>
        /// Precision arrives as a raw uint and is stored as it is.
        /// </summary>
        internal void FireOnSmsPricePrecision(SktSms sender, uint value)
        {
            if (ehForSmsOnPricePrecision == null) return;
            OnSmsPricePrecisionArgs args = new OnSmsPricePrecisionArgs(sender, value);
            if (gui == null)
            {
                FireCallbackInSeparateThread(args, OnSmsPricePrecisionInNewThread);
            }
            else
            {
                gui.BeginInvoke(ehForSmsOnPricePrecision, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsPriceCurrency

        /// <summary>
        /// Subscription for price currency changes on ehForSmsOnPriceCurrency.
        /// </summary>
        public event OnSmsPriceCurrencyHandler OnSmsPriceCurrency
        {
            add
            {
                OnSmsPriceCurrencyHandler temp;
                do
                {
                    temp = ehForSmsOnPriceCurrency;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsPriceCurrencyHandler>(ref ehForSmsOnPriceCurrency, (OnSmsPriceCurrencyHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsPriceCurrencyHandler temp;
                do
                {
                    temp = ehForSmsOnPriceCurrency;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsPriceCurrencyHandler>(ref ehForSmsOnPriceCurrency, (OnSmsPriceCurrencyHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for currency changes.
        /// </summary>
        internal void OnSmsPriceCurrencyInNewThread(object o)
        {
            OnSmsPriceCurrencyArgs args = (OnSmsPriceCurrencyArgs)o;
            ehForSmsOnPriceCurrency?.Invoke(args.sender, args);
        }

        /// <summary>
        /// The currency string is stored unchanged; null passes through.
        /// </summary>
        internal void FireOnSmsPriceCurrency(SktSms sender, string value)
        {
            if (ehForSmsOnPriceCurrency == null) return;
            OnSmsPriceCurrencyArgs args = new OnSmsPriceCurrencyArgs(sender, value);
            if (gui == null)
            {
                FireCallbackInSeparateThread(args, OnSmsPriceCurrencyInNewThread);
            }
            else
            {
                gui.BeginInvoke(ehForSmsOnPriceCurrency, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsReplyToNumber

        /// <summary>
        /// Subscription for reply-to number changes on ehForSmsOnReplyToNumber.
        /// </summary>
        public event OnSmsReplyToNumberHandler OnSmsReplyToNumber
        {
            add
            {
                OnSmsReplyToNumberHandler temp;
                do
                {
                    temp = ehForSmsOnReplyToNumber;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsReplyToNumberHandler>(ref ehForSmsOnReplyToNumber, (OnSmsReplyToNumberHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsReplyToNumberHandler temp;
                do
                {
                    temp = ehForSmsOnReplyToNumber;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsReplyToNumberHandler>(ref ehForSmsOnReplyToNumber, (OnSmsReplyToNumberHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for reply-to number changes.
        /// </summary>
        internal void OnSmsReplyToNumberInNewThread(object o)
        {
            OnSmsReplyToNumberArgs args = (OnSmsReplyToNumberArgs)o;
            ehForSmsOnReplyToNumber?.Invoke(args.sender, args);
        }

        /// <summary>
        /// The number string is placed into the args as it is.
        /// </summary>
        internal void FireOnSmsReplyToNumber(SktSms sender, string value)
        {
            if (ehForSmsOnReplyToNumber == null) return;
            OnSmsReplyToNumberArgs args = new OnSmsReplyToNumberArgs(sender, value);
            if (gui == null)
            {
                FireCallbackInSeparateThread(args, OnSmsReplyToNumberInNewThread);
            }
            else
            {
                gui.BeginInvoke(ehForSmsOnReplyToNumber, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsTargetNumbers

        /// <summary>
        /// Subscription for target number changes on ehForSmsOnTargetNumbers.
        /// </summary>
        public event OnSmsTargetNumbersHandler OnSmsTargetNumbers
        {
            add
            {
                OnSmsTargetNumbersHandler temp;
                do
                {
                    temp = ehForSmsOnTargetNumbers;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsTargetNumbersHandler>(ref ehForSmsOnTargetNumbers, (OnSmsTargetNumbersHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsTargetNumbersHandler temp;
                do
                {
                    temp = ehForSmsOnTargetNumbers;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsTargetNumbersHandler>(ref ehForSmsOnTargetNumbers, (OnSmsTargetNumbersHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for target number changes.
        /// </summary>
        internal void OnSmsTargetNumbersInNewThread(object o)
        {
            OnSmsTargetNumbersArgs args = (OnSmsTargetNumbersArgs)o;
            ehForSmsOnTargetNumbers?.Invoke(args.sender, args);
        }

        /// <summary>
        /// The target numbers arrive as one string, not a list, and are stored as they are.
        /// </summary>
        internal void FireOnSmsTargetNumbers(SktSms sender, string value)
        {
            if (ehForSmsOnTargetNumbers == null) return;
            OnSmsTargetNumbersArgs args = new OnSmsTargetNumbersArgs(sender, value);
            if (gui == null)
            {
                FireCallbackInSeparateThread(args, OnSmsTargetNumbersInNewThread);
            }
            else
            {
                gui.BeginInvoke(ehForSmsOnTargetNumbers, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsTargetStatuses

        /// <summary>
        /// Subscription for target status changes on ehForSmsOnTargetStatuses.
        /// </summary>
        public event OnSmsTargetStatusesHandler OnSmsTargetStatuses
        {
            add
            {
                OnSmsTargetStatusesHandler temp;
                do
                {
                    temp = ehForSmsOnTargetStatuses;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsTargetStatusesHandler>(ref ehForSmsOnTargetStatuses, (OnSmsTargetStatusesHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsTargetStatusesHandler temp;
                do
                {
                    temp = ehForSmsOnTargetStatuses;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsTargetStatusesHandler>(ref ehForSmsOnTargetStatuses, (OnSmsTargetStatusesHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        /// <summary>
        /// Thread-path entry point for target status changes.
        /// </summary>
        internal void OnSmsTargetStatusesInNewThread(object o)
        {
            OnSmsTargetStatusesArgs args = (OnSmsTargetStatusesArgs)o;
            ehForSmsOnTargetStatuses?.Invoke(args.sender, args);
        }

        /// <summary>
        /// The byte array reference is stored in the args as it is, so the caller and every handler
        /// share one array; a change made by one is seen by the others.
        /// </summary>
        internal void FireOnSmsTargetStatuses(SktSms sender, byte[] value)
        {
            if (ehForSmsOnTargetStatuses == null) return;
            OnSmsTargetStatusesArgs args = new OnSmsTargetStatusesArgs(sender, value);
            if (gui == null)
            {
                FireCallbackInSeparateThread(args, OnSmsTargetStatusesInNewThread);
            }
            else
            {
                gui.BeginInvoke(ehForSmsOnTargetStatuses, new object[] { sender, args });
            }
        }

        #endregion

        #region OnSmsBody

        /// <summary>
        /// Subscription for SMS body changes on ehForSmsOnBody, in the same compact loop form.
        /// </summary>
        public event OnSmsBodyHandler OnSmsBody
        {
            add
            {
                OnSmsBodyHandler temp;
                do
                {
                    // Snapshot taken for each add attempt.
                    temp = ehForSmsOnBody;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsBodyHandler>(ref ehForSmsOnBody, (OnSmsBodyHandler)Delegate.Combine(temp, value), temp) != temp);
            }
            remove
            {
                OnSmsBodyHandler temp;
                do
                {
                    // Snapshot taken for each remove attempt.
                    temp = ehForSmsOnBody;
                } while(System.Threading.Interlocked.CompareExchange<OnSmsBodyHandler>(ref ehForSmsOnBody, (OnSmsBodyHandler)Delegate.Remove(temp, value), temp) != temp);
            }
        }

        #endregion

        #region OnAccountGender

        /// <summary>
        /// A fourth form of the same loop: the new delegate is computed first, and the loop
        /// condition compares the snapshot with what CompareExchange returns.
        /// </summary>
        public event SktEvents.OnAccountGenderHandler OnAccountGender {
            add {
                SktEvents.OnAccountGenderHandler oldHandler;
                SktEvents.OnAccountGenderHandler newHandler;
                do {
                    // Snapshot of the account gender handlers; null when none are registered.
                    oldHandler = this.ehForAccountOnGender;
                    // Combine builds a new list; the field is replaced only by the exchange in the
                    // loop condition.
                    newHandler = (SktEvents.OnAccountGenderHandler)Delegate.Combine(oldHandler, value);
                } while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountGenderHandler>(ref this.ehForAccountOnGender, newHandler, oldHandler));
            }
            // Removal in the same form; Remove returns null after the last handler is removed.
            remove {
                SktEvents.OnAccountGenderHandler oldHandler;
                SktEvents.OnAccountGenderHandler newHandler;
                do {
                    oldHandler = this.ehForAccountOnGender;
                    // Remove leaves the list unchanged when value was never subscribed.
                    newHandler = (SktEvents.OnAccountGenderHandler)Delegate.Remove(oldHandler, value);
                } while (oldHandler != Interlocked.CompareExchange<SktEvents.OnAccountGenderHandler>(ref this.ehForAccountOnGender, newHandler, oldHandler));
            }
        }

        /// <summary>
        /// Thread-path entry point for gender changes; reads the account from the args' sender
        /// field.
        /// </summary>
        internal void OnAccountGenderInNewThread(object o) {
            SktEvents.OnAccountGenderArgs args = (SktEvents.OnAccountGenderArgs)o;
            ehForAccountOnGender?.Invoke(args.sender, args);
        }

        #endregion

        /// <summary>
        /// Args for bytes-per-second changes. The fields are public and writable, and every handler
        /// in a multicast list gets the same instance, so a handler that changes value alters what
        /// later handlers see.
        /// </summary>
        public class OnTransferBytespersecondArgs : EventArgs
        {
            public SktTransfer sender;
            public uint value;

            public OnTransferBytespersecondArgs(SktTransfer sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The GUID bytes are stored by reference, so the array is shared with whoever built the
        /// args.
        /// </summary>
        public class OnTransferChatmsgGuidArgs : EventArgs
        {
            public SktTransfer sender;
            public byte[] value;

            public OnTransferChatmsgGuidArgs(SktTransfer sender, byte[] newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Chat message index stored as a raw uint.
        /// </summary>
        public class OnTransferChatmsgIndexArgs : EventArgs
        {
            public SktTransfer sender;
            public uint value;

            public OnTransferChatmsgIndexArgs(SktTransfer sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// value holds a reference to the conversation object, which can be null if the caller
        /// passed none.
        /// </summary>
        public class OnTransferConvoIdArgs : EventArgs
        {
            public SktTransfer sender;
            public SktConversation value;

            public OnTransferConvoIdArgs(SktTransfer sender, SktConversation newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Contact type args; value is the SktContact.TYPE enum as passed to the constructor.
        /// </summary>
        public class OnContactTypeArgs : EventArgs
        {
            public SktContact sender;
            public SktContact.TYPE value;

            public OnContactTypeArgs(SktContact sender, SktContact.TYPE newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// String values are stored as given, null included.
        /// </summary>
        public class OnContactSkypenameArgs : EventArgs
        {
            public SktContact sender;
            public string value;

            public OnContactSkypenameArgs(SktContact sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Holds the number string unchanged.
        /// </summary>
        public class OnContactPstnnumberArgs : EventArgs
        {
            public SktContact sender;
            public string value;

            public OnContactPstnnumberArgs(SktContact sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Holds the full-name string unchanged.
        /// </summary>
        public class OnContactFullnameArgs : EventArgs
        {
            public SktContact sender;
            public string value;

            public OnContactFullnameArgs(SktContact sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The birthday is a raw uint; nothing here converts it to a date.
        /// </summary>
        public class OnContactBirthdayArgs : EventArgs
        {
            public SktContact sender;
            public uint value;

            public OnContactBirthdayArgs(SktContact sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// DateTime value stored as given by the caller.
        /// </summary>
        public class OnContactProfileTimestampArgs : EventArgs
        {
            public SktContact sender;
            public System.DateTime value;

            public OnContactProfileTimestampArgs(SktContact sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Count stored as uint, so it cannot be negative.
        /// </summary>
        public class OnContactNrofAuthedBuddiesArgs : EventArgs
        {
            public SktContact sender;
            public uint value;

            public OnContactNrofAuthedBuddiesArgs(SktContact sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Country string stored unchanged.
        /// </summary>
        public class OnContactIpcountryArgs : EventArgs
        {
            public SktContact sender;
            public string value;

            public OnContactIpcountryArgs(SktContact sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Avatar timestamp as a DateTime.
        /// </summary>
        public class OnContactAvatarTimestampArgs : EventArgs
        {
            public SktContact sender;
            public System.DateTime value;

            public OnContactAvatarTimestampArgs(SktContact sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Mood timestamp as a DateTime.
        /// </summary>
        public class OnContactMoodTimestampArgs : EventArgs
        {
            public SktContact sender;
            public System.DateTime value;

            public OnContactMoodTimestampArgs(SktContact sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The auth request text is kept as a plain string.
        /// </summary>
        public class OnContactReceivedAuthrequestArgs : EventArgs
        {
            public SktContact sender;
            public string value;

            public OnContactReceivedAuthrequestArgs(SktContact sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Timestamp of the auth request as a DateTime.
        /// </summary>
        public class OnContactAuthreqTimestampArgs : EventArgs
        {
            public SktContact sender;
            public System.DateTime value;

            public OnContactAuthreqTimestampArgs(SktContact sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Last-online time as a DateTime.
        /// </summary>
        public class OnContactLastonlineTimestampArgs : EventArgs
        {
            public SktContact sender;
            public System.DateTime value;

            public OnContactLastonlineTimestampArgs(SktContact sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Availability uses the SktContact.AVAILABILITY enum; the account availability args reuse
        /// the same enum.
        /// </summary>
        public class OnContactAvailabilityArgs : EventArgs
        {
            public SktContact sender;
            public SktContact.AVAILABILITY value;

            public OnContactAvailabilityArgs(SktContact sender, SktContact.AVAILABILITY newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Display name string stored unchanged.
        /// </summary>
        public class OnContactDisplaynameArgs : EventArgs
        {
            public SktContact sender;
            public string value;

            public OnContactDisplaynameArgs(SktContact sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Refreshing state as a bool set by the constructor.
        /// </summary>
        public class OnContactRefreshingArgs : EventArgs
        {
            public SktContact sender;
            public bool value;

            public OnContactRefreshingArgs(SktContact sender, bool newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The auth level is the SktContact.AUTHLEVEL enum value passed in.
        /// </summary>
        public class OnContactGivenAuthlevelArgs : EventArgs
        {
            public SktContact sender;
            public SktContact.AUTHLEVEL value;

            public OnContactGivenAuthlevelArgs(SktContact sender, SktContact.AUTHLEVEL newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Given display name of a contact, kept as a string.
        /// </summary>
        public class OnContactGivenDisplaynameArgs : EventArgs
        {
            public SktContact sender;
            public string value;

            public OnContactGivenDisplaynameArgs(SktContact sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Comment text stored as given.
        /// </summary>
        public class OnContactAssignedCommentArgs : EventArgs
        {
            public SktContact sender;
            public string value;

            public OnContactAssignedCommentArgs(SktContact sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Last-used timestamp as a DateTime.
        /// </summary>
        public class OnContactLastusedTimestampArgs : EventArgs
        {
            public SktContact sender;
            public System.DateTime value;

            public OnContactLastusedTimestampArgs(SktContact sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Conversation args follow the same sender plus value layout as the contact ones.
        /// </summary>
        public class OnConversationGivenDisplaynameArgs : EventArgs
        {
            public SktConversation sender;
            public string value;

            public OnConversationGivenDisplaynameArgs(SktConversation sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Display name of a conversation.
        /// </summary>
        public class OnConversationDisplaynameArgs : EventArgs
        {
            public SktConversation sender;
            public string value;

            public OnConversationDisplaynameArgs(SktConversation sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Live status uses the conversation's own LOCAL_LIVESTATUS enum.
        /// </summary>
        public class OnConversationLocalLivestatusArgs : EventArgs
        {
            public SktConversation sender;
            public SktConversation.LOCAL_LIVESTATUS value;

            public OnConversationLocalLivestatusArgs(SktConversation sender, SktConversation.LOCAL_LIVESTATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Inbox timestamp as a DateTime.
        /// </summary>
        public class OnConversationInboxTimestampArgs : EventArgs
        {
            public SktConversation sender;
            public System.DateTime value;

            public OnConversationInboxTimestampArgs(SktConversation sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// value references a message object rather than holding a numeric id.
        /// </summary>
        public class OnConversationInboxMessageIdArgs : EventArgs
        {
            public SktConversation sender;
            public SktMessage value;

            public OnConversationInboxMessageIdArgs(SktConversation sender, SktMessage newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Unconsumed counts are uints; the suppressed, normal and elevated counts are reported by
        /// separate events.
        /// </summary>
        public class OnConversationUnconsumedSuppressedMessagesArgs : EventArgs
        {
            public SktConversation sender;
            public uint value;

            public OnConversationUnconsumedSuppressedMessagesArgs(SktConversation sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Normal unconsumed message count.
        /// </summary>
        public class OnConversationUnconsumedNormalMessagesArgs : EventArgs
        {
            public SktConversation sender;
            public uint value;

            public OnConversationUnconsumedNormalMessagesArgs(SktConversation sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Elevated unconsumed message count.
        /// </summary>
        public class OnConversationUnconsumedElevatedMessagesArgs : EventArgs
        {
            public SktConversation sender;
            public uint value;

            public OnConversationUnconsumedElevatedMessagesArgs(SktConversation sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Unlike the three counts above, this one is a bool.
        /// </summary>
        public class OnConversationUnconsumedMessagesVoiceArgs : EventArgs
        {
            public SktConversation sender;
            public bool value;

            public OnConversationUnconsumedMessagesVoiceArgs(SktConversation sender, bool newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// value references the active voicemail object, which may be null.
        /// </summary>
        public class OnConversationActiveVmIdArgs : EventArgs
        {
            public SktConversation sender;
            public SktVoicemail value;

            public OnConversationActiveVmIdArgs(SktConversation sender, SktVoicemail newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Consumption horizon as a DateTime.
        /// </summary>
        public class OnConversationConsumptionHorizonArgs : EventArgs
        {
            public SktConversation sender;
            public System.DateTime value;

            public OnConversationConsumptionHorizonArgs(SktConversation sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Last activity time as a DateTime.
        /// </summary>
        public class OnConversationLastActivityTimestampArgs : EventArgs
        {
            public SktConversation sender;
            public System.DateTime value;

            public OnConversationLastActivityTimestampArgs(SktConversation sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Both sender and value are conversations here: value is the one this conversation was
        /// spawned from.
        /// </summary>
        public class OnConversationSpawnedFromConvoIdArgs : EventArgs
        {
            public SktConversation sender;
            public SktConversation value;

            public OnConversationSpawnedFromConvoIdArgs(SktConversation sender, SktConversation newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Creator is kept as a string, not as a contact object.
        /// </summary>
        public class OnConversationCreatorArgs : EventArgs
        {
            public SktConversation sender;
            public string value;

            public OnConversationCreatorArgs(SktConversation sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Creation time as a DateTime.
        /// </summary>
        public class OnConversationCreationTimestampArgs : EventArgs
        {
            public SktConversation sender;
            public System.DateTime value;

            public OnConversationCreationTimestampArgs(SktConversation sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The conversation's own MY_STATUS enum.
        /// </summary>
        public class OnConversationMyStatusArgs : EventArgs
        {
            public SktConversation sender;
            public SktConversation.MY_STATUS value;

            public OnConversationMyStatusArgs(SktConversation sender, SktConversation.MY_STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Joining flag as a bool.
        /// </summary>
        public class OnConversationOptJoiningEnabledArgs : EventArgs
        {
            public SktConversation sender;
            public bool value;

            public OnConversationOptJoiningEnabledArgs(SktConversation sender, bool newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The entry rank uses the RANK enum declared on SktParticipant, not on the conversation.
        /// </summary>
        public class OnConversationOptEntryLevelRankArgs : EventArgs
        {
            public SktConversation sender;
            public SktParticipant.RANK value;

            public OnConversationOptEntryLevelRankArgs(SktConversation sender, SktParticipant.RANK newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// History disclosure flag as a bool.
        /// </summary>
        public class OnConversationOptDiscloseHistoryArgs : EventArgs
        {
            public SktConversation sender;
            public bool value;

            public OnConversationOptDiscloseHistoryArgs(SktConversation sender, bool newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Allowed activities as the ALLOWED_ACTIVITY enum value passed in.
        /// </summary>
        public class OnConversationOptAdminOnlyActivitiesArgs : EventArgs
        {
            public SktConversation sender;
            public SktConversation.ALLOWED_ACTIVITY value;

            public OnConversationOptAdminOnlyActivitiesArgs(SktConversation sender, SktConversation.ALLOWED_ACTIVITY newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Password hint string stored as given.
        /// </summary>
        public class OnConversationPasswordhintArgs : EventArgs
        {
            public SktConversation sender;
            public string value;

            public OnConversationPasswordhintArgs(SktConversation sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Meta name string.
        /// </summary>
        public class OnConversationMetaNameArgs : EventArgs
        {
            public SktConversation sender;
            public string value;

            public OnConversationMetaNameArgs(SktConversation sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Meta topic string.
        /// </summary>
        public class OnConversationMetaTopicArgs : EventArgs
        {
            public SktConversation sender;
            public string value;

            public OnConversationMetaTopicArgs(SktConversation sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Meta guidelines string.
        /// </summary>
        public class OnConversationMetaGuidelinesArgs : EventArgs
        {
            public SktConversation sender;
            public string value;

            public OnConversationMetaGuidelinesArgs(SktConversation sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Picture bytes stored by reference, shared with whoever built the args.
        /// </summary>
        public class OnConversationMetaPictureArgs : EventArgs
        {
            public SktConversation sender;
            public byte[] value;

            public OnConversationMetaPictureArgs(SktConversation sender, byte[] newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Parse-style args with only senderobj. The empty constructor leaves it null until the
        /// dispatching code sets it.
        /// </summary>
        public class OnConversationParticipantListChangeArgs : EventArgs
        {
            public SktConversation senderobj;

            public OnConversationParticipantListChangeArgs()
            {
            }
        }
        /// <summary>
        /// Parse-style args. message stays null unless its tag was decoded before dispatch.
        /// </summary>
        public class OnConversationMessageArgs : EventArgs
        {
            public SktConversation senderobj;
            public SktMessage message;

            public OnConversationMessageArgs()
            {
            }
        }
        /// <summary>
        /// Filled by ProcessOnConversationSpawnConference: senderobj is the original conversation,
        /// and spawned is the decoded new one or null.
        /// </summary>
        public class OnConversationSpawnConferenceArgs : EventArgs
        {
            public SktConversation senderobj;
            public SktConversation spawned;

            public OnConversationSpawnConferenceArgs()
            {
            }
        }
        /// <summary>
        /// Built by FireOnContactSearchContactSearchStatus from the search and its STATUS enum.
        /// </summary>
        public class OnContactSearchContactSearchStatusArgs : EventArgs
        {
            public SktContactSearch sender;
            public SktContactSearch.STATUS value;

            public OnContactSearchContactSearchStatusArgs(SktContactSearch sender, SktContactSearch.STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Filled by ProcessOnContactSearchNewResult; contact is null if no tag 1 arrived.
        /// </summary>
        public class OnContactSearchNewResultArgs : EventArgs
        {
            public SktContactSearch senderobj;
            public SktContact contact;

            public OnContactSearchNewResultArgs()
            {
            }
        }
        /// <summary>
        /// SMS args hold the SMS in sender and the new value in value, both set by the constructor.
        /// </summary>
        public class OnSmsTypeArgs : EventArgs
        {
            public SktSms sender;
            public SktSms.TYPE value;

            public OnSmsTypeArgs(SktSms sender, SktSms.TYPE newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Reply type enum value.
        /// </summary>
        public class OnSmsOutgoingReplyTypeArgs : EventArgs
        {
            public SktSms sender;
            public SktSms.OUTGOING_REPLY_TYPE value;

            public OnSmsOutgoingReplyTypeArgs(SktSms sender, SktSms.OUTGOING_REPLY_TYPE newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// SMS status enum value.
        /// </summary>
        public class OnSmsStatusArgs : EventArgs
        {
            public SktSms sender;
            public SktSms.STATUS value;

            public OnSmsStatusArgs(SktSms sender, SktSms.STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Failure reason enum value.
        /// </summary>
        public class OnSmsFailurereasonArgs : EventArgs
        {
            public SktSms sender;
            public SktSms.FAILUREREASON value;

            public OnSmsFailurereasonArgs(SktSms sender, SktSms.FAILUREREASON newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Failed-unseen flag.
        /// </summary>
        public class OnSmsIsFailedUnseenArgs : EventArgs
        {
            public SktSms sender;
            public bool value;

            public OnSmsIsFailedUnseenArgs(SktSms sender, bool newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// SMS timestamp as a DateTime.
        /// </summary>
        public class OnSmsTimestampArgs : EventArgs
        {
            public SktSms sender;
            public System.DateTime value;

            public OnSmsTimestampArgs(SktSms sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Raw price number; no scaling is applied here.
        /// </summary>
        public class OnSmsPriceArgs : EventArgs
        {
            public SktSms sender;
            public uint value;

            public OnSmsPriceArgs(SktSms sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Raw precision number.
        /// </summary>
        public class OnSmsPricePrecisionArgs : EventArgs
        {
            public SktSms sender;
            public uint value;

            public OnSmsPricePrecisionArgs(SktSms sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Currency string.
        /// </summary>
        public class OnSmsPriceCurrencyArgs : EventArgs
        {
            public SktSms sender;
            public string value;

            public OnSmsPriceCurrencyArgs(SktSms sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Reply-to number string.
        /// </summary>
        public class OnSmsReplyToNumberArgs : EventArgs
        {
            public SktSms sender;
            public string value;

            public OnSmsReplyToNumberArgs(SktSms sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// All target numbers in one string.
        /// </summary>
        public class OnSmsTargetNumbersArgs : EventArgs
        {
            public SktSms sender;
            public string value;

            public OnSmsTargetNumbersArgs(SktSms sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Target statuses as a shared byte array reference.
        /// </summary>
        public class OnSmsTargetStatusesArgs : EventArgs
        {
            public SktSms sender;
            public byte[] value;

            public OnSmsTargetStatusesArgs(SktSms sender, byte[] newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Body text stored unchanged.
        /// </summary>
        public class OnSmsBodyArgs : EventArgs
        {
            public SktSms sender;
            public string value;

            public OnSmsBodyArgs(SktSms sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// value references the linked chat message object.
        /// </summary>
        public class OnSmsChatmsgIdArgs : EventArgs
        {
            public SktSms sender;
            public SktMessage value;

            public OnSmsChatmsgIdArgs(SktSms sender, SktMessage newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Account args follow the sender plus value layout; the status is the SktAccount.STATUS
        /// enum.
        /// </summary>
        public class OnAccountStatusArgs : EventArgs
        {
            public SktAccount sender;
            public SktAccount.STATUS value;

            public OnAccountStatusArgs(SktAccount sender, SktAccount.STATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Password-change status enum.
        /// </summary>
        public class OnAccountPwdchangestatusArgs : EventArgs
        {
            public SktAccount sender;
            public SktAccount.PWDCHANGESTATUS value;

            public OnAccountPwdchangestatusArgs(SktAccount sender, SktAccount.PWDCHANGESTATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Logout reason enum.
        /// </summary>
        public class OnAccountLogoutreasonArgs : EventArgs
        {
            public SktAccount sender;
            public SktAccount.LOGOUTREASON value;

            public OnAccountLogoutreasonArgs(SktAccount sender, SktAccount.LOGOUTREASON newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Commit status enum.
        /// </summary>
        public class OnAccountCommitstatusArgs : EventArgs
        {
            public SktAccount sender;
            public SktAccount.COMMITSTATUS value;

            public OnAccountCommitstatusArgs(SktAccount sender, SktAccount.COMMITSTATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Suggested name string.
        /// </summary>
        public class OnAccountSuggestedSkypenameArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountSuggestedSkypenameArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Balance currency string; the amount and its precision arrive in the next two args
        /// classes.
        /// </summary>
        public class OnAccountSkypeoutBalanceCurrencyArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountSkypeoutBalanceCurrencyArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Raw balance number with no scaling applied.
        /// </summary>
        public class OnAccountSkypeoutBalanceArgs : EventArgs
        {
            public SktAccount sender;
            public uint value;

            public OnAccountSkypeoutBalanceArgs(SktAccount sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Raw precision number for the balance.
        /// </summary>
        public class OnAccountSkypeoutPrecisionArgs : EventArgs
        {
            public SktAccount sender;
            public uint value;

            public OnAccountSkypeoutPrecisionArgs(SktAccount sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Numbers kept together as one string.
        /// </summary>
        public class OnAccountSkypeinNumbersArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountSkypeinNumbersArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Sync status enum value.
        /// </summary>
        public class OnAccountCblsyncstatusArgs : EventArgs
        {
            public SktAccount sender;
            public SktAccount.CBLSYNCSTATUS value;

            public OnAccountCblsyncstatusArgs(SktAccount sender, SktAccount.CBLSYNCSTATUS newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Call-forward setting as a string.
        /// </summary>
        public class OnAccountOfflineCallforwardArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountOfflineCallforwardArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Chat policy enum value.
        /// </summary>
        public class OnAccountChatPolicyArgs : EventArgs
        {
            public SktAccount sender;
            public SktAccount.CHATPOLICY value;

            public OnAccountChatPolicyArgs(SktAccount sender, SktAccount.CHATPOLICY newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// The value is typed by an enum nested in SktAccount whose name differs from this args
        /// class's name.
        /// </summary>
        public class OnAccountCyvotraCallPolicyArgs : EventArgs
        {
            public SktAccount sender;
            public SktAccount.SKYPECALLPOLICY value;

            public OnAccountCyvotraCallPolicyArgs(SktAccount sender, SktAccount.SKYPECALLPOLICY newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Gender is a raw uint; nothing here maps it to named values.
        /// </summary>
        public class OnAccountGenderArgs : EventArgs
        {
            public SktAccount sender;
            public uint value;

            public OnAccountGenderArgs(SktAccount sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Languages kept as one string.
        /// </summary>
        public class OnAccountLanguagesArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountLanguagesArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Country string.
        /// </summary>
        public class OnAccountCountryArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountCountryArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Province string.
        /// </summary>
        public class OnAccountProvinceArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountProvinceArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// City string.
        /// </summary>
        public class OnAccountCityArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountCityArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Home phone string.
        /// </summary>
        public class OnAccountPhoneHomeArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountPhoneHomeArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Office phone string.
        /// </summary>
        public class OnAccountPhoneOfficeArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountPhoneOfficeArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Mobile phone string.
        /// </summary>
        public class OnAccountPhoneMobileArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountPhoneMobileArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Emails kept as one string.
        /// </summary>
        public class OnAccountEmailsArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountEmailsArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Homepage string.
        /// </summary>
        public class OnAccountHomepageArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountHomepageArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// About text.
        /// </summary>
        public class OnAccountAboutArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountAboutArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Profile timestamp as a DateTime.
        /// </summary>
        public class OnAccountProfileTimestampArgs : EventArgs
        {
            public SktAccount sender;
            public System.DateTime value;

            public OnAccountProfileTimestampArgs(SktAccount sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Mood text; the rich variant is a separate args class at the end.
        /// </summary>
        public class OnAccountMoodTextArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountMoodTextArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Timezone is a raw uint passed through unchanged.
        /// </summary>
        public class OnAccountTimezoneArgs : EventArgs
        {
            public SktAccount sender;
            public uint value;

            public OnAccountTimezoneArgs(SktAccount sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Count of authorized buddies as a uint.
        /// </summary>
        public class OnAccountNrofAuthedBuddiesArgs : EventArgs
        {
            public SktAccount sender;
            public uint value;

            public OnAccountNrofAuthedBuddiesArgs(SktAccount sender, uint newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Account availability reuses SktContact.AVAILABILITY, so account and contact handlers
        /// compare against the same enum members.
        /// </summary>
        public class OnAccountAvailabilityArgs : EventArgs
        {
            public SktAccount sender;
            public SktContact.AVAILABILITY value;

            public OnAccountAvailabilityArgs(SktAccount sender, SktContact.AVAILABILITY newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Avatar image bytes stored by reference; the array is not copied.
        /// </summary>
        public class OnAccountAvatarImageArgs : EventArgs
        {
            public SktAccount sender;
            public byte[] value;

            public OnAccountAvatarImageArgs(SktAccount sender, byte[] newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Avatar timestamp as a DateTime.
        /// </summary>
        public class OnAccountAvatarTimestampArgs : EventArgs
        {
            public SktAccount sender;
            public System.DateTime value;

            public OnAccountAvatarTimestampArgs(SktAccount sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Mood timestamp as a DateTime.
        /// </summary>
        public class OnAccountMoodTimestampArgs : EventArgs
        {
            public SktAccount sender;
            public System.DateTime value;

            public OnAccountMoodTimestampArgs(SktAccount sender, System.DateTime newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
        /// <summary>
        /// Rich mood text, kept separately from the plain mood text and stored unchanged.
        /// </summary>
        public class OnAccountRichMoodTextArgs : EventArgs
        {
            public SktAccount sender;
            public string value;

            public OnAccountRichMoodTextArgs(SktAccount sender, string newValue)
            {
                this.sender = sender;
                this.value = newValue;
            }
        }
    }
}
