/*
 * Wraps one ValriTec SktCyvotra runtime connection and turns its events into ISIM contact-list,
 * chat, file-transfer, call and video actions. The constructor loads a certificate, creates the
 * SktCyvotra object, installs factories so runtime objects arrive as the nested Participant and
 * Video types, and subscribes every handler. Calling connect launches the runtime and connects;
 * OnConnect then logs in, and OnAccountStatus, on LOGGED_IN, fills the contact list, handles
 * pending authorizations and enumerates audio and video devices. Most SDK calls run inside
 * Safe.Lock on the shared locker, and form work is marshalled through Invoke. The
 * cyvotraLiveSession field holds the current call conversation, which the message, call,
 * conference and mute code all read or replace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace ISIM
{
    /// <summary>
    /// One instance holds both the runtime object and the logged-in account, so every public call
    /// below depends on the constructor, connect and a successful login having happened in that
    /// order.
    /// </summary>
    public class CyvotraClass
    {
        /// <summary>
        /// Assigned once in the constructor; every other member reaches the runtime through it.
        /// </summary>
        private ValriTec.SktCyvotra cyvotra;
        /// <summary>
        /// Null until OnConnect succeeds; handlers that compare identities with account.P_SKYPENAME
        /// read it without a null check, and connectedToValriTec treats null as not connected.
        /// </summary>
        private ValriTec.SktAccount account;
        /// <summary>
        /// Set when a STARTED_LIVESESSION message arrives, cleared on ENDED_LIVESESSION, and
        /// replaced by AnswerCall and OnConversationSpawnConference when a call is merged or turned
        /// into a conference; MuteMic does nothing while it is null.
        /// </summary>
        public ValriTec.SktConversation cyvotraLiveSession;
        /// <summary>
        /// The device lists are cleared and rebuilt on every Update call, and the preference
        /// selectors are filled from them, so an index into a selector is an index into the
        /// matching list.
        /// </summary>
        public List<AudioDevice> micDeviceList = new List<AudioDevice>();
        public List<AudioDevice> speakerDeviceList = new List<AudioDevice>();
        public List<VideoDevice> webCamDeviceList = new List<VideoDevice>();
        /// <summary>
        /// Current selections; they survive a rebuild unchanged when no valid index can be
        /// resolved, so they may still refer to an entry of an earlier list.
        /// </summary>
        public AudioDevice mic;
        public AudioDevice speaker;
        public VideoDevice myWebCam;
        /// <summary>
        /// The single lock object every Safe.Lock call in this class shares, with a per-call
        /// timeout argument.
        /// </summary>
        private readonly object locker = new object();

        public CyvotraClass()
        {
            // The keypair file path and its password come from Login.Cyvotra; the loaded
            // certificate is handed to the SktCyvotra constructor.
            X509Certificate2 cert = new X509Certificate2(Login.Cyvotra.keypairPath, Login.Cyvotra.keypairPass);
            this.cyvotra = new ValriTec.SktCyvotra(cert, false, false, 8963);
            // These factories make the runtime create the nested Video and Participant subclasses,
            // which is what lets handlers later cast senders with "as Video" and "as Participant";
            // without them those casts would produce null.
            this.cyvotra.NewVideo = delegate (uint oid, ValriTec.SktCyvotra cyvotra) { return new Video(oid, cyvotra); };
            this.cyvotra.NewParticipant = delegate (uint oid, ValriTec.SktCyvotra cyvotra) { return new Participant(oid, cyvotra); };
            // Handlers are attached here, before connect is called, so OnConnect is already wired
            // when the connection result arrives and login can follow.
            this.cyvotra.events.OnConnect += new ValriTec.SktEventsBase.OnConnectHandler(OnConnect);
            this.cyvotra.events.OnAccountStatus += new ValriTec.SktEvents.OnAccountStatusHandler(OnAccountStatus);
            this.cyvotra.events.OnCyvotraMessage += new ValriTec.SktEvents.OnCyvotraMessageHandler(OnCyvotraMessage);
            this.cyvotra.events.OnContactAvailability += new ValriTec.SktEvents.OnContactAvailabilityHandler(OnContactAvailability);
            this.cyvotra.events.OnContactGroupChange += new ValriTec.SktEvents.OnContactGroupChangeHandler(OnContactGroupChange);
            this.cyvotra.events.OnParticipantTextStatus += new ValriTec.SktEvents.OnParticipantTextStatusHandler(OnParticipantTextStatus);
            this.cyvotra.events.OnMessageBodyXml += new ValriTec.SktEvents.OnMessageBodyXmlHandler(OnMessageBodyXml);
            this.cyvotra.events.OnTransferBytestransferred += new ValriTec.SktEvents.OnTransferBytestransferredHandler(OnTransferBytestransferred);
            this.cyvotra.events.OnTransferStatus += new ValriTec.SktEvents.OnTransferStatusHandler(OnTransferStatus);
            this.cyvotra.events.OnConversationLocalLivestatus += new ValriTec.SktEvents.OnConversationLocalLivestatusHandler(OnConversationLocalLivestatus);
            this.cyvotra.events.OnConversationSpawnConference += new ValriTec.SktEvents.OnConversationSpawnConferenceHandler(OnConversationSpawnConference);
            this.cyvotra.events.OnCyvotraAvailableDeviceListChange += new ValriTec.SktEvents.OnCyvotraAvailableDeviceListChangeHandler(OnCyvotraAvailableDeviceListChange);
            this.cyvotra.events.OnCyvotraAvailableVideoDeviceListChange += new ValriTec.SktEvents.OnCyvotraAvailableVideoDeviceListChangeHandler(OnCyvotraAvailableVideoDeviceListChange);
            this.cyvotra.events.OnParticipantVideoStatus += new ValriTec.SktEvents.OnParticipantVideoStatusHandler(OnParticipantVideoStatus);
            this.cyvotra.events.OnVideoStatus += new ValriTec.SktEvents.OnVideoStatusHandler(OnVideoStatus);
        }

        /// <summary>
        /// Rebuilds both audio lists from the runtime, resolves the saved selection for each,
        /// applies it through SetDevices, then refreshes the preference selectors if that form is
        /// open.
        /// </summary>
        public void UpdateAudioDevices()
        {
            micDeviceList.Clear();
            speakerDeviceList.Clear();
            List<string> handleList;
            List<string> nameList;
            List<string> productIdList;
            // The runtime returns parallel lists, so handleList[i] belongs to nameList[i]; the
            // loops take their bound from nameList.Count.
            this.cyvotra.GetAvailableRecordingDevices(out handleList, out nameList, out productIdList);
            for (int i = 0; i < nameList.Count; i++)
            {
                micDeviceList.Add(new AudioDevice(nameList[i], handleList[i]));
            }
            this.cyvotra.GetAvailableOutputDevices(out handleList, out nameList, out productIdList);
            for (int i = 0; i < nameList.Count; i++)
            {
                speakerDeviceList.Add(new AudioDevice(nameList[i], handleList[i]));
            }

            // Index resolution, traced: no saved key and 2 mics gives -1, then 0; a saved "3" with
            // 2 mics is out of range (2 <= 3) and becomes 0; a saved "1" with 2 mics stays 1; with
            // no mics the result is -1 and this.mic is left as it was.
            int micIndex = -1;
            if (Global.settingsDictionary["ISIMsettings"].ContainsKey("micDeviceSelector"))
            {
                // int.Parse throws on a stored value that is not an integer.
                micIndex = int.Parse(Global.settingsDictionary["ISIMsettings"]["micDeviceSelector"]);
            }
            if ((micIndex == -1 && micDeviceList.Count > 0) || (micIndex > -1 && micDeviceList.Count <= micIndex))
            {
                micIndex = micDeviceList.Count > 0 ? 0 : -1;
            }
            if (micIndex != -1)
            {
                this.mic = micDeviceList[micIndex];
            }

            // The speaker index follows exactly the same rules as the mic index above.
            int speakerIndex = -1;
            if (Global.settingsDictionary["ISIMsettings"].ContainsKey("speakerDeviceSelector"))
            {
                speakerIndex = int.Parse(Global.settingsDictionary["ISIMsettings"]["speakerDeviceSelector"]);
            }
            if ((speakerIndex == -1 && speakerDeviceList.Count > 0)||(speakerIndex>-1 && speakerDeviceList.Count<=speakerIndex))
            {
                speakerIndex = speakerDeviceList.Count > 0 ? 0 : -1;
            }
            if (speakerIndex != -1)
            {
                this.speaker = speakerDeviceList[speakerIndex];
            }
            
            // SetDevices returns without touching the runtime when either device is still null,
            // for example when no recording device has ever been found.
            SetDevices(this.mic, this.speaker);

            // Invoke runs the update on the form's UI thread and waits for it; a resolved index of
            // -1 leaves the selector with no selected item.
            if (Global.OpenForms.preferencesForm != null)
            {
                Global.OpenForms.preferencesForm.Invoke((MethodInvoker)delegate()
                {
                    Global.OpenForms.preferencesForm.micDeviceSelector.Items.Clear();
                    // Items display through AudioDevice.ToString, which returns the device name.
                    Global.OpenForms.preferencesForm.micDeviceSelector.Items.AddRange(micDeviceList.ToArray());
                    Global.OpenForms.preferencesForm.micDeviceSelector.SelectedIndex = micIndex;
                    Global.OpenForms.preferencesForm.micDeviceSelector.Refresh();

                    Global.OpenForms.preferencesForm.speakerDeviceSelector.Items.Clear();
                    Global.OpenForms.preferencesForm.speakerDeviceSelector.Items.AddRange(speakerDeviceList.ToArray());
                    Global.OpenForms.preferencesForm.speakerDeviceSelector.SelectedIndex = speakerIndex;
                    Global.OpenForms.preferencesForm.speakerDeviceSelector.Refresh();
                });
            }
        }

        /// <summary>
        /// Applies a mic and speaker pair to the runtime and records it; nothing happens unless
        /// both are non-null.
        /// </summary>
        public void SetDevices(AudioDevice mic, AudioDevice speaker)
        {
            if (mic == null || speaker == null)
            {
                return;
            }
            Safe.Lock(locker, 500, () =>
            {
                // The speaker handle is passed for both of the last two parameters of
                // SelectSoundDevices.
                this.cyvotra.SelectSoundDevices(mic.handle, speaker.handle, speaker.handle);
            });
            // The fields are updated only after the runtime call, so they reflect what was last
            // sent to SelectSoundDevices.
            this.mic = mic;
            this.speaker = speaker;
        }
        
        /// <summary>
        /// Fired by the runtime when audio devices appear or disappear; the whole list is rebuilt
        /// and the selection resolved again.
        /// </summary>
        private void OnCyvotraAvailableDeviceListChange(ValriTec.SktCyvotra sender, ValriTec.SktEvents.OnCyvotraAvailableDeviceListChangeArgs e)
        {
            Safe.Lock(locker, 500, () =>
            {
                this.UpdateAudioDevices();
            }); 
        }

        /// <summary>
        /// Drives the video state machine together with OnParticipantVideoStatus: that handler
        /// links a Video to its Participant, AVAILABLE here starts the video, the following RUNNING
        /// event makes the participant attach and start its renderer, and the stop states detach
        /// it.
        /// </summary>
        private void OnVideoStatus(ValriTec.SktVideo sender, ValriTec.SktEvents.OnVideoStatusArgs e)
        {
            Safe.Lock(locker, 1000, () =>
            {
                Video video = sender as Video;
                // A Video with no linked participant is ignored, so events for videos that
                // OnParticipantVideoStatus or StartVideo has not claimed have no effect.
                if (video.part != null)
                {
                    Console.WriteLine("VIDEO STATUS"+video.part.P_IDENTITY+video.P_STATUS);
                    if (video.P_STATUS == ValriTec.SktVideo.STATUS.AVAILABLE)
                    {
                        video.Start();
                    }
                    else if (video.P_STATUS == ValriTec.SktVideo.STATUS.RUNNING)
                    {
                        video.part.StartVideo();
                    }
                    else if (e.value == ValriTec.SktVideo.STATUS.STOPPING || e.value == ValriTec.SktVideo.STATUS.NOT_AVAILABLE || e.value == ValriTec.SktVideo.STATUS.SWITCHING_DEVICE)
                    {
                        video.part.StopVideo();
                    }
                }
            });
        }
        
        /// <summary>
        /// When a participant reports VIDEO_AVAILABLE, fetches its Video object, chooses the webcam
        /// as source when the participant is the logged-in account, and links the video back to the
        /// participant.
        /// </summary>
        private void OnParticipantVideoStatus(ValriTec.SktParticipant sender, ValriTec.SktEvents.OnParticipantVideoStatusArgs e)
        {
            Safe.Lock(locker, 1000, () => 
            {
                Participant part = sender as Participant;
                Console.WriteLine("PART VIDEO STATUS: " + part.P_IDENTITY + part.P_VIDEO_STATUS);
                if (sender.P_VIDEO_STATUS == ValriTec.SktParticipant.VIDEO_STATUS.VIDEO_AVAILABLE)
                {
                    part.video = part.GetVideo() as Video;
                    // GetVideo may yield no Video, in which case the participant is left without
                    // one and nothing more is done.
                    if (part.video == null)
                    {
                        return;
                    }
                    // Only the local participant gets a source selected here, and only when a
                    // webcam has been chosen; the SHARE_SCREEN placeholder would also pass this
                    // test with its empty path.
                    if (part.P_IDENTITY == account.P_SKYPENAME && myWebCam != null)
                    {
                        part.video.SelectVideoSource(ValriTec.SktVideo.MEDIATYPE.MEDIA_VIDEO, myWebCam.name, myWebCam.path, false);
                    }
                    // The link is set last; from this point OnVideoStatus acts on events for this
                    // video.
                    part.video.part = part;
                }                
            });
        }

        /// <summary>
        /// Rebuilds the video list with a SHARE_SCREEN placeholder first, resolves the saved
        /// selection, stores it through SetVideoDevice and refreshes the preference selector.
        /// </summary>
        public void UpdateVideoDevices()
        {
            Safe.Lock(locker, 2500, () =>
            {
                webCamDeviceList.Clear();

                List<string> deviceNameList;
                List<string> devicePathList;
                uint numberOfDevices;
                this.cyvotra.GetAvailableVideoDevices(out deviceNameList, out devicePathList, out numberOfDevices);

                // The placeholder has an empty path and always sits at index 0, so real devices
                // start at index 1 and StartVideo recognises the placeholder by its name.
                webCamDeviceList.Add(new VideoDevice("SHARE_SCREEN",""));
                int webcamIndex = -1;
                // With zero reported devices the whole selection step is skipped: webcamIndex
                // stays -1, myWebCam keeps its old value, and the selector shows only SHARE_SCREEN
                // with nothing selected.
                if (numberOfDevices > 0)
                {
                    // The loop is bounded by numberOfDevices from the runtime, not by the counts
                    // of the returned lists.
                    for (int i = 0; i < (int)numberOfDevices; i++)
                    {
                        webCamDeviceList.Add(new VideoDevice(deviceNameList[i], devicePathList[i]));
                    }

                    if (Global.settingsDictionary["ISIMsettings"].ContainsKey("videoDeviceSelector"))
                    {
                        webcamIndex = int.Parse(Global.settingsDictionary["ISIMsettings"]["videoDeviceSelector"]);
                    }
                    // The list always holds the placeholder here, so -1 becomes 0 (screen
                    // sharing); example, a saved "2" with one real device gives Count 2 <= 2, so
                    // index 0 again.
                    if ((webcamIndex == -1 && webCamDeviceList.Count > 0) || (webcamIndex > -1 && webCamDeviceList.Count <= webcamIndex))
                    {
                        webcamIndex = 0;
                    }
                    if (webcamIndex != -1)
                    {
                        this.myWebCam = webCamDeviceList[webcamIndex];
                    }
                    
                    // This only stores the choice; the runtime source is picked later in
                    // StartVideo or OnParticipantVideoStatus.
                    SetVideoDevice(this.myWebCam);
                }

                if (Global.OpenForms.preferencesForm != null)
                {
                    Global.OpenForms.preferencesForm.Invoke((MethodInvoker)delegate()
                    {
                        Global.OpenForms.preferencesForm.videoDeviceSelector.Items.Clear();
                        Global.OpenForms.preferencesForm.videoDeviceSelector.Items.AddRange(webCamDeviceList.ToArray());
                        Global.OpenForms.preferencesForm.videoDeviceSelector.SelectedIndex = webcamIndex;
                        Global.OpenForms.preferencesForm.videoDeviceSelector.Refresh();
                    });
                }
            });
        }

        /// <summary>
        /// Records the chosen video device without calling the runtime, so a new choice takes
        /// effect the next time a video source is selected; null is ignored.
        /// </summary>
        public void SetVideoDevice(VideoDevice webcam)
        {
            if (webcam == null)
            {
                return;
            }
            this.myWebCam = webcam;
        }

        /// <summary>
        /// Fired when video devices change; rebuilds the list and selection under the lock.
        /// </summary>
        public void OnCyvotraAvailableVideoDeviceListChange(ValriTec.SktCyvotra sender, ValriTec.SktEvents.OnCyvotraAvailableVideoDeviceListChangeArgs e)
        {
            Safe.Lock(locker, 500, () =>
            {
                this.UpdateVideoDevices();
            });
        }

        /// <summary>
        /// Shows edits to text messages from other people as new chat lines prefixed with "EDIT: ".
        /// </summary>
        private void OnMessageBodyXml(ValriTec.SktMessage sender, ValriTec.SktEvents.OnMessageBodyXmlArgs e)
        {
            Safe.Lock(locker, 500, () =>
            {
                Console.WriteLine(e.sender.P_AUTHOR + e.sender.P_BODY_XML);
                // Three conditions must all hold: the message has an editor, its author is not the
                // logged-in account, and it is plain posted text.
                if (e.sender.P_EDITED_BY != null && e.sender.P_AUTHOR != account.P_SKYPENAME
                    && e.sender.P_TYPE == ValriTec.SktMessage.TYPE.POSTED_TEXT)
                {
                    Global.OpenForms.mainForm.Invoke((MethodInvoker)delegate()
                    {
                        ISIMContact contact;
                        // Contact resolution order: a message with a conversation id gets a new
                        // contact built from it; otherwise an existing contact-list item keyed by
                        // author is reused; otherwise a new contact is created with the author's
                        // conversation fetched by identity.
                        if (sender.P_CONVO_ID != null)
                        {
                            contact = new CyvotraContact(cyvotra.GetContact(sender.P_AUTHOR), sender.P_CONVO_ID);
                        }
                        else if (Global.OpenForms.mainForm.contactListView.Items.ContainsKey(e.sender.P_AUTHOR))
                        {
                            contact = (Global.OpenForms.mainForm.contactListView.Items[e.sender.P_AUTHOR] as ContactListViewItem).contact;
                        }
                        else
                        {
                            contact = new CyvotraContact(cyvotra.GetContact(e.sender.P_AUTHOR), cyvotra.GetConversationByIdentity(e.sender.P_AUTHOR, true));
                        }
                        // Tags are stripped before entities are decoded, so escaped text stays
                        // visible; example, a body of "&lt;3" survives stripping and is shown as
                        // "<3", whereas decoding first would create "<3" text before tag stripping
                        // runs.
                        Global.ISIMFunctions.AddChatMessage(contact, "EDIT: " + TextEdit.DecodeHtmlEntities(TextEdit.StripHtmlTags(e.sender.P_BODY_XML)), e.sender.P_EDIT_TIMESTAMP, e.sender.P_AUTHOR_DISPLAYNAME);  
                    });
                }
            });
        }

        /// <summary>
        /// Reports typing from others: the account's own status changes are ignored, and only the
        /// three WRITING variants trigger ContactIsComposing.
        /// </summary>
        private void OnParticipantTextStatus(ValriTec.SktParticipant sender, ValriTec.SktEvents.OnParticipantTextStatusArgs e)
        {
            Safe.Lock(locker, 500, () =>
            {
                if  (e.sender.P_IDENTITY == account.P_SKYPENAME)
                {
                    return;
                }
                if (e.sender.P_TEXT_STATUS == ValriTec.SktParticipant.TEXT_STATUS.WRITING ||
                    e.sender.P_TEXT_STATUS == ValriTec.SktParticipant.TEXT_STATUS.WRITING_AS_ANGRY ||
                    e.sender.P_TEXT_STATUS == ValriTec.SktParticipant.TEXT_STATUS.WRITING_AS_CAT)
                {
                    Global.ISIMFunctions.ContactIsComposing(e.sender.P_IDENTITY,false);
                }
            });
        }

        /// <summary>
        /// Runs when the IPC connection attempt started by connect completes; on success it logs
        /// in, and the login result arrives later through OnAccountStatus.
        /// </summary>
        private void OnConnect(object sender, ValriTec.SktEventsBase.OnConnectArgs e)
        {
            if (e.success)
            {
                Safe.Lock(this.locker, 2500, () =>
                    {
                        // The DISABLE_PORT80 setting is written before the account is fetched and
                        // logged in.
                        this.cyvotra.SetInt(ValriTec.SktSetup.LocalMachine.DISABLE_PORT80, 1);
                        // This is where the account field first becomes non-null.
                        this.account = this.cyvotra.GetAccount(Login.Cyvotra.username);
                        this.account.LoginWithPassword(Login.Cyvotra.password, false, false);
                        this.account.SetAvailability(ValriTec.SktContact.AVAILABILITY.ONLINE);
                        Console.WriteLine("connected to cyvotra");
                    });
            }
            else
            {
                Console.WriteLine("IPC handshake failed");
            }
        }

        /// <summary>
        /// Reacts to login results: LOGGED_IN closes the login-failed message and loads contacts,
        /// conversations, pending authorizations and devices; every LOGGED_OUT status shows the
        /// login-failed message.
        /// </summary>
        private void OnAccountStatus(ValriTec.SktAccount sender, ValriTec.SktEvents.OnAccountStatusArgs e)
        {
            Console.WriteLine("cyvotra" + e.value);
            if (e.value == ValriTec.SktAccount.STATUS.LOGGED_IN)
            {
                // The message key is shared with ShowMessage below, so a later successful login
                // removes a failure notice left from an earlier attempt.
                Global.ISIMFunctions.CloseMessage("cyvotra_login_failed");
                Safe.Lock(this.locker, 10000, () =>
                {
                    Console.WriteLine("cyvotra: Logged in");

                    // The marker is appended to ABOUT once; the Contains check keeps repeated
                    // logins from adding it again, e.g. "hi" becomes "hi\nClient ::ISIM::" the
                    // first time and stays that way.
                    if (!account.P_ABOUT.Contains("::ISIM::"))
                    {
                        account.SetStrProperty((uint)ValriTec.SktAccount.PROPKEY.ABOUT, account.P_ABOUT + "\nClient ::ISIM::");
                    }
                    
                    // BeginUpdate and EndUpdate bracket the bulk additions on the list's UI thread
                    // so the list repaints once after all contacts and conversations are added.
                    Global.OpenForms.mainForm.contactListView.Invoke((MethodInvoker)delegate()
                    {
                        Global.OpenForms.mainForm.contactListView.BeginUpdate();
                    });

                    foreach (ValriTec.SktContact contact in cyvotra.GetHardwiredContactGroup(ValriTec.SktContactGroup.TYPE.ALL_BUDDIES).GetContacts())
                    {
                        // Buddies are added with no conversation, and inbox conversations below
                        // are added with no contact.
                        Global.ISIMFunctions.AddContact(new ISIM.CyvotraContact(contact, null));
                        Console.WriteLine("contact: " + contact.P_DISPLAYNAME);
                    }

                    foreach (ValriTec.SktConversation conversation in cyvotra.GetConversationList(ValriTec.SktConversation.LIST_TYPE.INBOX_CONVERSATIONS))
                    {
                        Global.ISIMFunctions.AddContact(new ISIM.CyvotraContact(null, conversation));
                    }

                    Global.OpenForms.mainForm.contactListView.Invoke((MethodInvoker)delegate()
                    {
                        Global.OpenForms.mainForm.contactListView.EndUpdate();
                    });
                    
                    // Pending authorization requests are handled after the list is built; each
                    // AuthorizeContact call shows a modal prompt, so the rest of this lock body
                    // waits until each one is answered.
                    foreach (ValriTec.SktContact contact in cyvotra.GetHardwiredContactGroup(ValriTec.SktContactGroup.TYPE.CONTACTS_WAITING_MY_AUTHORIZATION).GetContacts())
                    {
                        AuthorizeContact(contact);
                    }

                    // Device enumeration is done only after login.
                    UpdateAudioDevices();
                    UpdateVideoDevices();
                    
                });
            }
            if (e.value == ValriTec.SktAccount.STATUS.LOGGED_OUT)
            {
                Console.WriteLine("CyvoTra: Login failed");
                Global.ISIMFunctions.ShowMessage("cyvotra_login_failed", Global.LangManager.Translate("connectionFailed"), "Cyvotra: " + Global.LangManager.Translate("connectionFailed") + "." + Global.LangManager.Translate("checkLoginAndInternetConnection"), MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts the runtime executable from Login.Cyvotra.runtimePath and opens the IPC
        /// connection; the outcome is delivered to OnConnect rather than returned.
        /// </summary>
        public void connect()
        {
            Safe.Lock(this.locker, 10000, () =>
            {
                this.cyvotra.LaunchRuntime(Login.Cyvotra.runtimePath, true);
                // Connect is attempted 500 ms after launching the runtime, and any exception from
                // it is only logged.
                Thread.Sleep(500);
                try
                {
                    this.cyvotra.Connect();
                }
                catch (Exception)
                {
                    Console.WriteLine("cannot launch cyvotra runtime");
                }
                // A further 1000 ms pause keeps the caller inside connect after the attempt.
                Thread.Sleep(1000); 
            }); 
        }

        public void disconnect()
        {
            Safe.Lock(locker, 1500, () =>
            {
                this.cyvotra.Disconnect();
            });
            System.Console.WriteLine("dissconnected from valritec");
        }

        /// <summary>
        /// For the waiting-for-my-authorization group, a contact that is not yet a buddy triggers
        /// the prompt, while one already in ALL_BUDDIES is accepted without asking.
        /// </summary>
        private void OnContactGroupChange(ValriTec.SktContactGroup sender, ValriTec.SktEvents.OnContactGroupChangeArgs e)
        {
            Safe.Lock(this.locker, 1000, () =>
            {
                Console.WriteLine("cyvotra contact group change: " + sender.P_TYPE + sender.P_GIVEN_DISPLAYNAME);
                if (sender.P_TYPE == ValriTec.SktContactGroup.TYPE.CONTACTS_WAITING_MY_AUTHORIZATION)
                {
                    if (e.contact.IsMemberOfHardwiredGroup(ValriTec.SktContactGroup.TYPE.ALL_BUDDIES) == false)
                    {
                        AuthorizeContact(e.contact);
                    }
                    else
                    {
                        e.contact.SetBuddyStatus(true, true);
                    }
                }
            });
        }

        /// <summary>
        /// Shows a Yes/No box with the contact's name, display name and request text; Yes calls
        /// SetBuddyStatus(true, true), No calls SetBuddyStatus(false, true), and an exception from
        /// either call is only logged.
        /// </summary>
        private void AuthorizeContact(ValriTec.SktContact contact)
        {
            if (MessageBox.Show(Global.LangManager.Translate("authRequest") + ": " + contact.P_SKYPENAME + "(" + contact.P_DISPLAYNAME + ")\n" + contact.P_RECEIVED_AUTHREQUEST + "\n" + Global.LangManager.Translate("accept") + "?", Global.LangManager.Translate("authRequest")+" "+contact.P_FULLNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                try
                {
                    Safe.Lock(this.locker, 1000, () =>
                    {
                        contact.SetBuddyStatus(true, true);
                    });
                }
                catch (Exception err)
                {
                    Console.WriteLine("auth error: " + err.Message);
                }
            }
            else
            {
                try
                {
                    Safe.Lock(this.locker, 1000, () =>
                    {
                        contact.SetBuddyStatus(false, true);
                    });
                }
                catch (Exception err)
                {
                    Console.WriteLine("auth error: " + err.Message);
                }
            }
        }

        /// <summary>
        /// Central chat handler: resolves an ISIMContact for the message, drops it when that
        /// contact is the logged-in account, then dispatches on message type to call state, file
        /// receipt or chat display.
        /// </summary>
        private void OnCyvotraMessage(ValriTec.SktCyvotra sender, ValriTec.SktEvents.OnCyvotraMessageArgs e)
        {
            Safe.Lock(this.locker, 1000, () =>
                {
                    Console.WriteLine("message from: " + e.message.P_AUTHOR_DISPLAYNAME + e.message.P_BODY_XML);
                    ISIMContact contact = null;
                    // Invoke waits for the UI thread, so contact is assigned before it is read
                    // after this block.
                    Global.OpenForms.mainForm.Invoke((MethodInvoker)delegate()
                    {
                        // Conference messages and authors not in the contact list get a new
                        // contact; posted text or files carry the author's contact plus the
                        // conversation, other types only the conversation; a known author in a
                        // non-conference chat reuses the list item.
                        if (e.conversation.P_TYPE == ValriTec.SktConversation.TYPE.CONFERENCE || !Global.OpenForms.mainForm.contactListView.Items.ContainsKey(e.message.P_AUTHOR))
                        {
                            if (e.message.P_TYPE == ValriTec.SktMessage.TYPE.POSTED_TEXT ||
                                e.message.P_TYPE == ValriTec.SktMessage.TYPE.POSTED_FILES)
                            {
                                contact = new CyvotraContact(cyvotra.GetContact(e.message.P_AUTHOR), e.conversation);
                            }
                            else
                            {
                                contact = new CyvotraContact(null, e.conversation);
                            }
                        }
                        else
                        {
                            contact = (Global.OpenForms.mainForm.contactListView.Items[e.message.P_AUTHOR] as ContactListViewItem).contact;
                        }
                    });
                    if (contact.id == account.P_SKYPENAME)
                    {
                        return;
                    }

                    switch (e.message.P_TYPE)
                    {
                        case ValriTec.SktMessage.TYPE.STARTED_LIVESESSION:
                            // Recording the conversation here is what lets MuteMic, AnswerCall and
                            // AddToConference act on the running call.
                            this.cyvotraLiveSession = e.conversation;
                            contact.callStatus = CallStatus.isLive;
                            Global.ISIMFunctions.AddChatMessage(contact, Global.LangManager.Translate("callAccepted"), e.message.P_TIMESTAMP, Global.ISIM);
                            // An incoming-call dialog opened by OnConversationLocalLivestatus is
                            // keyed by conversation identity and is closed on its own UI thread
                            // once the call starts.
                            if (Global.OpenForms.incommingCallDialogList.ContainsKey(e.conversation.P_IDENTITY))
                            {
                                IncommingCallDialog callDialog = Global.OpenForms.incommingCallDialogList[e.conversation.P_IDENTITY];
                                callDialog.Invoke((MethodInvoker)delegate()
                                {
                                    Global.OpenForms.incommingCallDialogList[e.conversation.P_IDENTITY].Close();
                                });
                            }
                            break;
                        case ValriTec.SktMessage.TYPE.ENDED_LIVESESSION:
                            // Clearing the session makes MuteMic return false and AnswerCall join
                            // directly the next time.
                            this.cyvotraLiveSession = null;
                            contact.callStatus = CallStatus.none;
                            Global.ISIMFunctions.AddChatMessage(contact, Global.LangManager.Translate("callEnded"), e.message.P_TIMESTAMP, Global.ISIM);
                            Global.OpenForms.mainForm.contactListView.Invoke((MethodInvoker)delegate()
                            {
                                // The list item keyed by the conversation identity is reset, and
                                // its row is redrawn so the call indicator disappears; the mute
                                // checkbox is also cleared for the next call.
                                if (Global.OpenForms.mainForm.contactListView.Items.ContainsKey(e.conversation.P_IDENTITY))
                                {
                                    (Global.OpenForms.mainForm.contactListView.Items[e.conversation.P_IDENTITY] as ContactListViewItem).contact.callStatus = CallStatus.none;
                                    int index = Global.OpenForms.mainForm.contactListView.Items.IndexOfKey(contact.id);
                                    Global.OpenForms.mainForm.contactListView.RedrawItems(index, index, false);
                                }
                                Global.OpenForms.mainForm.muteMic.Checked = false;
                            });
                            break;
                        case ValriTec.SktMessage.TYPE.POSTED_FILES:
                            // Messages whose author is the account are not shown or acted on in
                            // the last three cases.
                            if (e.message.P_AUTHOR != account.P_SKYPENAME)
                            {
                                RecieveFiles(contact, e.message, e.conversation);
                            }
                            break;
                        case ValriTec.SktMessage.TYPE.POSTED_TEXT:
                            if (e.message.P_AUTHOR != account.P_SKYPENAME)
                            {
                                Global.ISIMFunctions.AddChatMessage(contact, TextEdit.DecodeHtmlEntities(TextEdit.StripHtmlTags(e.message.P_BODY_XML)), e.message.P_TIMESTAMP, e.message.P_AUTHOR_DISPLAYNAME);
                            }
                            break;
                        default:
                            if (e.message.P_AUTHOR != account.P_SKYPENAME)
                            {
                                // Any other message type is shown as "Undefined operation:"
                                // followed by the type.
                                Global.ISIMFunctions.AddChatMessage(contact, "Undefined operation:"+e.message.P_TYPE, e.message.P_TIMESTAMP, e.message.P_AUTHOR_DISPLAYNAME);
                            }
                            break;
                    }
                });
        }

        /// <summary>
        /// Shared by both transfer events: updates the progress dialog for a transfer, or opens one
        /// when none is registered and the transfer is not cancelled.
        /// </summary>
        private void UpdateTransferStatus(ValriTec.SktTransfer transferInfo)
        {
            Safe.Lock(this.locker, 200, () =>
            {
                // The dialog key is the concatenation of partner handle, file name and
                // conversation id, e.g. "peer" + "a.txt" + "5" gives "peera.txt5".
                string transferId = transferInfo.P_PARTNER_HANDLE + transferInfo.P_FILENAME + transferInfo.P_CONVO_ID;
                if (Global.OpenForms.fileTransferringDialogList.ContainsKey(transferId))
                {
                    FileTransferringDialog transferDialog = Global.OpenForms.fileTransferringDialogList[transferId];
                    transferDialog.Invoke((MethodInvoker)delegate()
                    {
                        try
                        {
                            Global.OpenForms.fileTransferringDialogList[transferId].UpdateTransferProgress();
                        }
                        catch (ObjectDisposedException)
                        {
                            Global.OpenForms.fileTransferringDialogList.Remove(transferId);
                        }
                    });
                }
                else if (transferInfo.P_STATUS != ValriTec.SktTransfer.STATUS.CANCELLED)
                {
                    Global.OpenForms.mainForm.Invoke((MethodInvoker)delegate()
                    {
                        bool dontActivateChatWindow = false;
                        if (Global.settingsDictionary["ISIMsettings"].ContainsKey("dontActivateChatWindow"))
                        {
                            // Boolean.Parse accepts "True" or "False" in any letter case and
                            // throws on anything else.
                            dontActivateChatWindow = Boolean.Parse(Global.settingsDictionary["ISIMsettings"]["dontActivateChatWindow"]);
                        }
                        // This method does not add the new dialog to fileTransferringDialogList.
                        FileTransferringDialog fileDialog = new FileTransferringDialog(transferId, transferInfo);

                        // In do-not-disturb mode, or with dontActivateChatWindow set, the dialog
                        // opens minimized and is not activated.
                        if (Global.dnd || dontActivateChatWindow)
                        {
                            fileDialog.WindowState = FormWindowState.Minimized;
                        }

                        fileDialog.Show();

                        if (!Global.dnd && !dontActivateChatWindow)
                        {
                            fileDialog.Activate();
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Progress and status changes both route to the same update, so one dialog follows the
        /// whole transfer.
        /// </summary>
        private void OnTransferBytestransferred(ValriTec.SktTransfer sender, ValriTec.SktEvents.OnTransferBytestransferredArgs e)
        {
            UpdateTransferStatus(sender);
        }

        private void OnTransferStatus(ValriTec.SktTransfer sender, ValriTec.SktEvents.OnTransferStatusArgs e)
        {
            UpdateTransferStatus(sender);
        }

        /// <summary>
        /// Announces incoming files in the chat, then cancels every transfer from a contact whose
        /// id is in bannedList or otherwise opens the incoming-transfer dialog with the same
        /// minimize rule as transfer dialogs.
        /// </summary>
        private void RecieveFiles(ISIMContact contact, ValriTec.SktMessage message, ValriTec.SktConversation conversation)
        {
            Safe.Lock(this.locker, 1000, () =>
            {
                ValriTec.SktTransfer.List transferList = message.GetTransfers();
                // The timestamp is the local time of receipt, not the message timestamp.
                Global.ISIMFunctions.AddChatMessage(contact, Global.LangManager.Translate("incommingFiles"), DateTime.Now, Global.Converter.GetRenamedContactName(contact));
                if (Global.settingsDictionary["bannedList"].ContainsKey(contact.id))
                {
                    for (int i = 0; i < transferList.Count; i++)
                    {
                        transferList[i].Cancel();
                    }
                }
                else
                {
                    Global.OpenForms.mainForm.Invoke((MethodInvoker)delegate()
                    {
                        bool dontActivateChatWindow = false;
                        if (Global.settingsDictionary["ISIMsettings"].ContainsKey("dontActivateChatWindow"))
                        {
                            dontActivateChatWindow = Boolean.Parse(Global.settingsDictionary["ISIMsettings"]["dontActivateChatWindow"]);
                        }
                        IncommingTransferDialog transferDialog = new IncommingTransferDialog(contact, transferList);
                        if (Global.dnd || dontActivateChatWindow)
                        {
                            transferDialog.WindowState = FormWindowState.Minimized;
                        }
                        transferDialog.Show();
                        if (!Global.dnd && !dontActivateChatWindow)
                        {
                            transferDialog.Activate();
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Posts files to a conversation with a translated caption; the error code and response are
        /// only written to the console and not returned to the caller.
        /// </summary>
        public void SendFiles(ValriTec.SktConversation conv, List<string> paths)
        {
            Safe.Lock(this.locker, 1000, () =>
            {
                ValriTec.SktCyvotra.TRANSFER_SENDFILE_ERROR error;
                string errorResponse;
                ValriTec.SktMessage message;
                conv.PostFiles(out error, out errorResponse, out message, paths, Global.LangManager.Translate("sendingFiles"));
                Console.WriteLine("sendfiles " + errorResponse + "+" + error);
            });
        }

        /// <summary>
        /// Keeps the contact list in step with presence: ignores the account itself, rejects
        /// senders who are not buddies, stores an avatar the first time one is seen, then updates
        /// or adds the list entry.
        /// </summary>
        private void OnContactAvailability(ValriTec.SktContact sender, ValriTec.SktEvents.OnContactAvailabilityArgs e)
        {
            Safe.Lock(this.locker, 1500, () =>
                {
                    if (sender.P_SKYPENAME == account.P_SKYPENAME)
                    {
                        return;
                    }
                    // A sender outside ALL_BUDDIES receives SetBuddyStatus(false, true) and is not
                    // added to the list.
                    if (!sender.IsMemberOfHardwiredGroup(ValriTec.SktContactGroup.TYPE.ALL_BUDDIES))
                    {
                        sender.SetBuddyStatus(false, true);
                        return;
                    }
                   
                    // The avatar is saved only when none is stored yet and the contact has image
                    // bytes.
                    if (Global.Converter.AvatarExists(sender.P_SKYPENAME) == false)
                    {
                        byte[] avatarBytes = sender.P_AVATAR_IMAGE;
                        if (avatarBytes != null)    
                        {
                            System.IO.MemoryStream ms = new System.IO.MemoryStream(avatarBytes);
                            Global.ISIMFunctions.SaveAvatar(Image.FromStream(ms), sender.P_SKYPENAME);
                        }
                    }
                    // BeginInvoke queues the list update without waiting for it, unlike the Invoke
                    // calls elsewhere, so the lock body finishes before the list changes.
                    Global.OpenForms.mainForm.contactListView.BeginInvoke((MethodInvoker)delegate()
                    {
                        if (Global.OpenForms.mainForm.contactListView.Items.ContainsKey(sender.P_SKYPENAME))
                        {
                            Global.ISIMFunctions.EditContactAvailability(sender.P_SKYPENAME, Global.Converter.GetContactAvailability(sender));
                        }
                        else
                        {
                            Global.ISIMFunctions.AddContact(new ISIM.CyvotraContact(sender, null));
                        }
                    });
                });
            Console.WriteLine("sender - av:" + sender.P_DISPLAYNAME + sender.P_AVAILABILITY);
        }

        /// <summary>
        /// Returns a conversation's avatar: for a two-participant conversation it fetches the
        /// contact's image, saves it and returns it; otherwise, or when no bytes exist, it falls
        /// back to the stored avatar for the conversation identity.
        /// </summary>
        public Image getAvatarFromConversation(ValriTec.SktConversation conv)
        {
            Image savedAvatar = null;
            Safe.Lock(this.locker, 1000, () =>
                {
                    // Example: a three-person conference fails this test and goes straight to
                    // GetContactAvatar.
                    if (conv.GetParticipants(ValriTec.SktConversation.PARTICIPANTFILTER.ALL).Count == 2)
                    {
                        byte[] avatarBytes = cyvotra.GetContact(conv.P_IDENTITY).P_AVATAR_IMAGE;
                        if (avatarBytes != null)
                        {
                            System.IO.MemoryStream ms = new System.IO.MemoryStream(avatarBytes);
                            Image avatar = Image.FromStream(ms);
                            Global.ISIMFunctions.SaveAvatar(avatar, conv.P_IDENTITY);
                            savedAvatar = avatar;
                        }
                    }
                    
                });
            if (savedAvatar != null)
            {
                return savedAvatar;
            }
            return Global.Converter.GetContactAvatar(conv.P_IDENTITY);
        }

        public void changeMyAvailability(ValriTec.SktContact.AVAILABILITY availability)
        {
            Safe.Lock(this.locker, 1000, () =>
                {
                    this.account.SetAvailability(availability);
                });
        }

        public void SendMessage(ValriTec.SktConversation conv, string message)
        {
            Safe.Lock(this.locker, 1000, () =>
                {
                    conv.PostText(message, false);
                });
        }

        /// <summary>
        /// Removes a contact with the same SetBuddyStatus(false, true) call that declines an
        /// authorization request.
        /// </summary>
        public void RemoveContact(ValriTec.SktContact contact)
        {
            Safe.Lock(this.locker, 1000, () =>
                {
                    contact.SetBuddyStatus(false, true);
                });
        }

        public void BlockContact(ValriTec.SktContact contact, bool block)
        {
            Safe.Lock(this.locker, 1000, () =>
                {
                    contact.SetBlocked(block, false);
                });
        }

        /// <summary>
        /// Always reports WRITING_AS_CAT, one of the three states that OnParticipantTextStatus
        /// treats as typing.
        /// </summary>
        public void ImTypingMessage(ValriTec.SktConversation conv)
        {
            Safe.Lock(this.locker, 500, () =>
            {
                conv.SetMyTextStatusTo(ValriTec.SktParticipant.TEXT_STATUS.WRITING_AS_CAT);
            });
        }

        /// <summary>
        /// True for any status other than LOGGED_OUT, including in-between states during login;
        /// false while account is still null.
        /// </summary>
        public bool connectedToValriTec()
        {
            return account != null && account.P_STATUS != ValriTec.SktAccount.STATUS.LOGGED_OUT;
        }

        /// <summary>
        /// Adds the contact as a buddy and sends an authorization request; success is true only
        /// when both calls returned inside the lock body, and any exception gives false.
        /// </summary>
        public bool requestContactAuth(string skypename, string authText)
        {
            bool success=false;
            Safe.Lock(this.locker, 1000, () =>
            {
                try
                {
                    ValriTec.SktContact c = cyvotra.GetContact(skypename);
                    c.SetBuddyStatus(true, true);
                    c.SendAuthRequest(authText, 0);
                    success = true;
                }
                catch
                {
                    success = false;
                }
            });
            return success;
        }

        public void SetMyMoodStatus(string status)
        {
            Safe.Lock(this.locker, 500, () =>
                {
                    this.account.SetStrProperty((uint)ValriTec.SktAccount.PROPKEY.MOOD_TEXT, status);
                });
        }

        /// <summary>
        /// Joins a call already running in the conversation, or rings every participant when nobody
        /// is live.
        /// </summary>
        public void MakeCall(ValriTec.SktConversation conv)
        {
            Safe.Lock(this.locker, 1000, () =>
            {
                ValriTec.SktParticipant.List parts = conv.GetParticipants(ValriTec.SktConversation.PARTICIPANTFILTER.ALL);
                List<string> participants = new List<string>();
                bool joinCall = false;
                // The loop stops at the first live participant; example, with A not live and B
                // live it sets joinCall and JoinLiveSession is used, so the partial participant
                // list does not matter.
                foreach (Participant part in parts)
                {
                    participants.Add(part.P_IDENTITY);
                    if (part.IsLive())
                    {
                        joinCall = true;
                        break;
                    }
                }
                    
                if (joinCall)
                {
                    conv.JoinLiveSession("");
                }
                else
                {
                    conv.RingOthers(participants,false, "");
                }
            });
        }

        /// <summary>
        /// Leaves the conversation's live session; cyvotraLiveSession is cleared later by the
        /// ENDED_LIVESESSION message.
        /// </summary>
        public void EndCall(ValriTec.SktConversation conv)
        {
            Safe.Lock(this.locker, 1000, () =>
            {
                conv.LeaveLiveSession(false);
            });
        }

        /// <summary>
        /// Three cases: with no live session the conversation is joined; if the account is live in
        /// the current session, the conversation is merged into it and its not-yet-live
        /// participants other than the account are rung; otherwise a conference is spawned from the
        /// session with all the conversation's participants.
        /// </summary>
        public void AnswerCall(ValriTec.SktConversation conv)
        {
            Safe.Lock(this.locker, 1000, () =>
            {
                List<string> participants = new List<string>();
                ValriTec.SktParticipant.List parts = conv.GetParticipants(ValriTec.SktConversation.PARTICIPANTFILTER.ALL);
                foreach (ValriTec.SktParticipant part in parts)
                {
                    participants.Add(part.P_IDENTITY);
                }
                if (cyvotraLiveSession == null)
                {
                    conv.JoinLiveSession("");
                }
                else
                {
                    if (cyvotraLiveSession.P_LOCAL_LIVESTATUS == ValriTec.SktConversation.LOCAL_LIVESTATUS.IM_LIVE)
                    {
                        // Assimilate returns the resulting conversation, which replaces the field
                        // so later calls target the merged session.
                        cyvotraLiveSession = cyvotraLiveSession.Assimilate(conv);
                        List<string> ringList = new List<string>();
                        foreach (Participant part in parts)
                        {
                            if (!part.IsLive() && part.P_IDENTITY != account.P_SKYPENAME)
                            {
                                ringList.Add(part.P_IDENTITY);
                            }
                        }
                        cyvotraLiveSession.RingOthers(ringList, false, "");
                        Console.WriteLine("assimilate");
                    }
                    else
                    {
                        // The spawned conference becomes the live session here;
                        // OnConversationSpawnConference also adds it to the contact list.
                        cyvotraLiveSession = cyvotraLiveSession.SpawnConference(participants);
                        Console.WriteLine("spawn");
                    }
                }
            });
        }

        /// <summary>
        /// With a running call this goes through AnswerCall to merge conv; without one, conv's
        /// participants are either spawned into a conference from selectedConv or added as
        /// consumers to selectedConv when it already is a conference.
        /// </summary>
        public void AddToConference(ValriTec.SktConversation selectedConv, ValriTec.SktConversation conv)
        {
            if (cyvotraLiveSession != null)
            {
                AnswerCall(conv);
            }
            else
            {
                List<string> participants = new List<string>();
                foreach (ValriTec.SktParticipant part in conv.GetParticipants(ValriTec.SktConversation.PARTICIPANTFILTER.ALL))
                {
                    participants.Add(part.P_IDENTITY);
                }
                if (selectedConv.P_TYPE != ValriTec.SktConversation.TYPE.CONFERENCE)
                {
                    // The spawned conversation is not kept here; OnConversationSpawnConference
                    // receives it and adds it to the list.
                    selectedConv.SpawnConference(participants);
                }
                else
                {
                    selectedConv.AddConsumers(participants);
                }
            }
        }

        /// <summary>
        /// RINGING_FOR_ME resolves the caller and either declines (banned or do-not-disturb) or
        /// shows an incoming-call dialog; IM_LIVE marks the contact as in a call and redraws its
        /// row.
        /// </summary>
        private void OnConversationLocalLivestatus(ValriTec.SktConversation sender, ValriTec.SktEvents.OnConversationLocalLivestatusArgs e)
        {
            if (e.value == ValriTec.SktConversation.LOCAL_LIVESTATUS.RINGING_FOR_ME)
            {
                ISIMContact contact = null;
                Global.OpenForms.mainForm.Invoke((MethodInvoker)delegate()
                {
                    if (Global.OpenForms.mainForm.contactListView.Items.ContainsKey(sender.P_IDENTITY))
                    {
                        contact = (Global.OpenForms.mainForm.contactListView.Items[sender.P_IDENTITY] as ContactListViewItem).contact;
                    }
                    else
                    {
                        contact = new CyvotraContact(cyvotra.GetContact(sender.P_IDENTITY),sender);
                    }
                });
                // A declined call still leaves an "incommingCall" note in the chat, timestamped
                // with the local time.
                if (Global.settingsDictionary["bannedList"].ContainsKey(e.sender.P_IDENTITY) || Global.dnd)
                {
                    Safe.Lock(this.locker, 500, () =>
                        {
                            sender.LeaveLiveSession(false);
                        });
                    Global.ISIMFunctions.AddChatMessage(contact, Global.LangManager.Translate("incommingCall"), DateTime.Now, sender.P_DISPLAYNAME);
                }
                else
                {
                    Global.OpenForms.mainForm.Invoke((MethodInvoker)delegate()
                        {
                            // The dialog is closed again by OnCyvotraMessage when
                            // STARTED_LIVESESSION arrives for this conversation.
                            IncommingCallDialog Ic = new IncommingCallDialog(contact);
                            Ic.Show();
                            Ic.Activate();
                            
                        });
                }
                
            }
            if (e.value == ValriTec.SktConversation.LOCAL_LIVESTATUS.IM_LIVE)
            {
                ISIMContact contact=null;
                Global.OpenForms.mainForm.Invoke((MethodInvoker)delegate()
                {
                    if (Global.OpenForms.mainForm.contactListView.Items.ContainsKey(sender.P_IDENTITY))
                    {
                        contact = (Global.OpenForms.mainForm.contactListView.Items[sender.P_IDENTITY] as ContactListViewItem).contact;
                    }
                    else
                    {
                        contact = new CyvotraContact(cyvotra.GetContact(sender.P_IDENTITY), sender);
                    }
                    // The call status is set on the resolved contact even when it is not in the
                    // list; IndexOfKey returns -1 in that case, so no row is redrawn.
                    contact.callStatus = CallStatus.isLive;
                    int index = Global.OpenForms.mainForm.contactListView.Items.IndexOfKey(contact.id);
                    if (index != -1)
                    {
                        Global.OpenForms.mainForm.contactListView.RedrawItems(index, index, false);
                    }
                });
            }
        }

        /// <summary>
        /// When the spawning conversation is the current live session, the field follows to the
        /// spawned conference so mute and answer target it; the conference is added to the list
        /// with a creation note only if not already present.
        /// </summary>
        private void OnConversationSpawnConference(ValriTec.SktConversation sender, ValriTec.SktEvents.OnConversationSpawnConferenceArgs e)
        {
            if (sender == cyvotraLiveSession)
            {
                cyvotraLiveSession = e.spawned;
            }
            Global.OpenForms.mainForm.contactListView.Invoke((MethodInvoker)delegate()
            {
                if (!Global.OpenForms.mainForm.contactListView.Items.ContainsKey(e.spawned.P_IDENTITY))
                {
                    ISIMContact conference = new CyvotraContact(null, e.spawned);
                    Global.ISIMFunctions.AddContact(conference);
                    Global.ISIMFunctions.AddChatMessage(conference, Global.LangManager.Translate("conferenceSpawned"), e.spawned.P_CREATION_TIMESTAMP, e.spawned.P_DISPLAYNAME);
                }
            });
        }

        /// <summary>
        /// Leaves the call, then Delete, RetireFrom and RemoveFromInbox are called in that order;
        /// this method does not take the lock.
        /// </summary>
        public void LeaveConference(ValriTec.SktConversation conversation)
        {
            conversation.LeaveLiveSession(false);
            conversation.Delete();
            conversation.RetireFrom();
            conversation.RemoveFromInbox();
        }

        /// <summary>
        /// Returns false when there is no live session or when Safe.Lock throws, and true whenever
        /// the mute or unmute call returned.
        /// </summary>
        public bool MuteMic(bool mute)
        {
            if (cyvotraLiveSession == null)
            {
                return false;
            }
            try
            {
                Safe.Lock(this.locker, 500, () =>
                {
                    if (mute)
                    {
                        cyvotraLiveSession.MuteMyMicrophone();
                    }
                    else
                    {
                        cyvotraLiveSession.UnmuteMyMicrophone();
                    }
                });
                return true;
            }
            catch
            {
                return false;
            }
        }

        public ValriTec.SktCyvotra GetCyvotraInstance()
        {
            return this.cyvotra;
        }

        public ValriTec.SktAccount GetAccountInstance()
        {
            return this.account;
        }

        /// <summary>
        /// ToString returns the name, so selector controls that hold these objects display the
        /// device name.
        /// </summary>
        public class AudioDevice
        {
            public string name;
            public string handle;

            public AudioDevice(string name, string handle)
            {
                this.name = name;
                this.handle = handle;
            }

            public override string ToString()
            {
                return name;
            }
        }

        /// <summary>
        /// For the SHARE_SCREEN entry the path is empty; StartVideo treats that entry by its name.
        /// </summary>
        public class VideoDevice
        {
            public string name;
            public string path;

            public VideoDevice(string name, string path)
            {
                this.name = name;
                this.path = path;
            }

            public override string ToString()
            {
                return name;
            }
        }

        /// <summary>
        /// Created by the factory registered in the constructor; each participant owns one renderer
        /// control, made at construction.
        /// </summary>
        public class Participant : ValriTec.SktParticipant
        {
            public Video video;
            public ValriTec.SktVideoRenderer renderer;
            public Participant(uint objectId, ValriTec.SktCyvotra cyvotra) : base(objectId, cyvotra)
            {
                renderer = new ValriTec.SktVideoRenderer(cyvotraRef);
            }

            /// <summary>
            /// Starts displaying this participant's video in the shared videoRenderForm: the local
            /// account gets a 100x100 preview in the top-left corner with webcam or screen source,
            /// remote participants fill the form.
            /// </summary>
            public void StartVideo()
            {
                // A running renderer means the video is already shown, so repeated RUNNING events
                // do nothing.
                if (renderer.IsRunning)
                {
                    return;
                }
                Console.WriteLine("starting video for" + P_IDENTITY);
                if (renderer.IsDisposed)
                {
                    renderer = new ValriTec.SktVideoRenderer(cyvotraRef); // closing the video window disposed it
                }
                video = GetVideo() as Video;
                if (video == null)
                {
                    return;
                }
                // The own-participant test goes through the CyvotraClass instance held by the main
                // form, not through the instance that raised the event.
                if (P_IDENTITY == Global.OpenForms.mainForm.cyvotra.GetAccountInstance().P_SKYPENAME)
                {
                    renderer.Size = new System.Drawing.Size(100, 100);
                    renderer.Location = new System.Drawing.Point(0, 0);
                    // No chosen device or the SHARE_SCREEN placeholder selects screen sharing with
                    // empty name and path; otherwise the webcam's name and path are used.
                    if(Global.OpenForms.mainForm.cyvotra.myWebCam == null || Global.OpenForms.mainForm.cyvotra.myWebCam.name=="SHARE_SCREEN")
                    {
                        video.SelectVideoSource(ValriTec.SktVideo.MEDIATYPE.MEDIA_SCREENSHARING, "", "", false); 
                    }
                    else
                    {
                        video.SelectVideoSource(ValriTec.SktVideo.MEDIATYPE.MEDIA_VIDEO, Global.OpenForms.mainForm.cyvotra.myWebCam.name, Global.OpenForms.mainForm.cyvotra.myWebCam.path, false);
                    }

                }                
                else
                {
                    renderer.Dock = DockStyle.Fill;    
                }
                video.part = this;
                renderer.SizeMode = PictureBoxSizeMode.Zoom;
                renderer.BorderStyle = BorderStyle.FixedSingle;
                renderer.FrameUpdateInterval = 1;
                // The renderer must be bound to the video object before the video and renderer are
                // started.
                renderer.VideoObject = video;
                video.Start();
                // The first participant to start video creates and shows the render form on the
                // main form's UI thread.
                if (Global.OpenForms.videoRenderForm == null)
                {
                    Global.OpenForms.mainForm.Invoke((MethodInvoker)delegate()
                    {
                        Global.OpenForms.videoRenderForm = new VideoRenderForm();
                        Global.OpenForms.videoRenderForm.Controls.Add(renderer);
                        Global.OpenForms.videoRenderForm.Show();
                        renderer.Start();
                        Console.WriteLine("creating video form");
                    });
                }
                else
                {
                    Global.OpenForms.videoRenderForm.Invoke((MethodInvoker)delegate()
                    {
                        try
                        {
                            // Controls.Add appends, so Controls[Count - 1] is the renderer just
                            // added; bringing the local preview to the front keeps it above the
                            // docked remote view, and remote views are sent to the back.
                            if (!Global.OpenForms.videoRenderForm.Controls.Contains(renderer))
                            {
                                Global.OpenForms.videoRenderForm.Controls.Add(renderer);
                                Console.WriteLine("adding renderer for" + P_IDENTITY);
                                if (P_IDENTITY == Global.OpenForms.mainForm.cyvotra.GetAccountInstance().P_SKYPENAME)
                                {
                                    Global.OpenForms.videoRenderForm.Controls[Global.OpenForms.videoRenderForm.Controls.Count - 1].BringToFront();
                                }
                                else
                                {
                                    Global.OpenForms.videoRenderForm.Controls[Global.OpenForms.videoRenderForm.Controls.Count - 1].SendToBack();
                                }
                                Global.OpenForms.videoRenderForm.Refresh();
                                
                            }
                            renderer.Start();
                            Console.WriteLine("video form != null starting video");
                        }
                        catch (ObjectDisposedException ese)
                        {
                            System.Windows.Forms.MessageBox.Show("Sorry, some exception occurs.\n" + ese.Message);
                        }
                    });
                }
            }

            /// <summary>
            /// Stops video and renderer on the form's UI thread only when both exist and the form
            /// is open; the renderer stays in the form, so a later StartVideo restarts it without
            /// adding it again.
            /// </summary>
            public void StopVideo()
            {
                if (video!=null && renderer != null && Global.OpenForms.videoRenderForm != null)
                {
                    Global.OpenForms.videoRenderForm.Invoke((MethodInvoker)delegate()
                        {
                            video.Stop();
                            renderer.Stop();
                        });
                }
            }

            /// <summary>
            /// Speaking, on hold and listening all count as live; MakeCall and AnswerCall use this
            /// to decide whether to join or ring.
            /// </summary>
            public bool IsLive()
            {
                return P_VOICE_STATUS == VOICE_STATUS.SPEAKING || P_VOICE_STATUS == VOICE_STATUS.VOICE_ON_HOLD || P_VOICE_STATUS == VOICE_STATUS.LISTENING;
            }
        }

        /// <summary>
        /// The part back-reference is set by OnParticipantVideoStatus and StartVideo; until then it
        /// is null and OnVideoStatus ignores the video.
        /// </summary>
        public class Video : ValriTec.SktVideo
        {
            public Participant part;
            public Video(uint objectId, ValriTec.SktCyvotra cyvotra)
                : base(objectId, cyvotra)
            { }
        }
    }
}
