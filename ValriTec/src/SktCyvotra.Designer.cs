using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValriTec
{
	public class SktCyvotra 
		: SktCyvotraBase
	{

	public enum AUDIODEVICE_CAPABILITIES : int
	{
	       HAS_VIDEO_CAPTURE=0x1,
	       HAS_USB_INTERFACE=0x2,
	       POSSIBLY_HEADSET=0x4,
	       HAS_AUDIO_CAPTURE=0x8,
	       HAS_AUDIO_RENDERING=0x10,
	       HAS_LOWBANDWIDTH_CAPTURE=0x20,
	       IS_WEBCAM=0x40,
	       IS_HEADSET=0x80,
	       POSSIBLY_WEBCAM=0x100,
	       HAS_VIDEO_RENDERING=0x800,
	       HAS_BLUETOOTH_INTERFACE=0x1000,
	}
	public enum AUTH_RESULT : int
	{
	       AUTH_OK=0,
	       AUTH_INTERNAL_ERROR=1,
	       AUTH_MISSING_PARAMETER=2,
	       AUTH_INVALID_PARAMETER=3,
	       AUTH_ANOTHER_MAPPING_EXISTS=4,
	       AUTH_INVALID_CYVOTRA_AUTHENTICATION=5,
	       AUTH_INVALID_OAUTH_AUTHENTICATION=6,
	       AUTH_USER_IS_UNDERAGE=7,
	       AUTH_PARTNER_INTERNAL_ERROR=8,
	       AUTH_PARTNER_TIMEOUT=9,
	}
	public enum IDENTITYTYPE : int
	{
	       UNRECOGNIZED=0,
	       CYVOTRA=1,
	       CYVOTRA_MYSELF=2,
	       CYVOTRA_UNDISCLOSED=3,
	       PSTN=4,
	       PSTN_EMERGENCY=5,
	       PSTN_FREE=6,
	       PSTN_UNDISCLOSED=7,
	       CONFERENCE=8,
	       EXTERNAL=9,
	       XMPP=10,
	       PASSPORT=11,
	       LYNC=12,
	}
	public enum LEAVE_REASON : int
	{
	       LEAVE_REASON_NONE=0x0,
	       RETIRED_USER_INCAPABLE=0x2,
	       RETIRED_ADDER_MUST_BE_FRIEND=0x3,
	       RETIRED_ADDER_MUST_BE_AUTHORIZED=0x4,
	       RETIRED_DECLINE_ADD=0x5,
	       RETIRED_UNSUBSCRIBE=0x6,
	       LIVE_NO_ANSWER=0x64,
	       LIVE_MANUAL=0x65,
	       LIVE_BUSY=0x66,
	       LIVE_CONNECTION_DROPPED=0x67,
	       LIVE_NO_SKYPEOUT_SUBSCRIPTION=0x68,
	       LIVE_INSUFFICIENT_FUNDS=0x69,
	       LIVE_INTERNET_CONNECTION_LOST=0x6a,
	       LIVE_SKYPEOUT_ACCOUNT_BLOCKED=0x6b,
	       LIVE_PSTN_COULD_NOT_CONNECT_TO_CYVOTRA_PROXY=0x6c,
	       LIVE_PSTN_INVALID_NUMBER=0x6d,
	       LIVE_PSTN_NUMBER_FORBIDDEN=0x6e,
	       LIVE_PSTN_CALL_TIMED_OUT=0x6f,
	       LIVE_PSTN_BUSY=0x70,
	       LIVE_PSTN_CALL_TERMINATED=0x71,
	       LIVE_PSTN_NETWORK_ERROR=0x72,
	       LIVE_NUMBER_UNAVAILABLE=0x73,
	       LIVE_PSTN_CALL_REJECTED=0x74,
	       LIVE_PSTN_MISC_ERROR=0x75,
	       LIVE_INTERNAL_ERROR=0x76,
	       LIVE_UNABLE_TO_CONNECT=0x77,
	       LIVE_RECORDING_FAILED=0x78,
	       LIVE_PLAYBACK_ERROR=0x79,
	       LIVE_LEGACY_ERROR=0x7a,
	       LIVE_BLOCKED_BY_PRIVACY_SETTINGS=0x7b,
	       LIVE_ERROR=0x7c,
	       LIVE_TRANSFER_FAILED=0x7d,
	       LIVE_TRANSFER_INSUFFICIENT_FUNDS=0x7e,
	       LIVE_BLOCKED_BY_US=0x7f,
	       LIVE_EMERGENCY_CALL_DENIED=0x80,
	}
	public enum NORMALIZERESULT : int
	{
	       IDENTITY_OK=0,
	       IDENTITY_EMPTY=1,
	       IDENTITY_TOO_LONG=2,
	       IDENTITY_CONTAINS_INVALID_CHAR=3,
	       PSTN_NUMBER_TOO_SHORT=4,
	       PSTN_NUMBER_HAS_INVALID_PREFIX=5,
	       SKYPENAME_STARTS_WITH_NONALPHA=6,
	       SKYPENAME_SHORTER_THAN_6_CHARS=7,
	}
	public enum OPERATING_MEDIA : int
	{
	       OM_UNKNOWN=0,
	       OM_FREE=1,
	       OM_FREE_WIRELESS=2,
	       OM_3G=3,
	       OM_4G=4,
	}
	public enum PARTNER_ID : int
	{
	       PARTNER_NONE=0,
	       PARTNER_FACEBOOK=0x5f,
	       PARTNER_MICROSOFT=0x3e7,
	}
	public enum PREPARESOUNDRESULT : int
	{
	       PREPARESOUND_SUCCESS=0,
	       PREPARESOUND_MISC_ERROR=1,
	       PREPARESOUND_FILE_NOT_FOUND=2,
	       PREPARESOUND_FILE_TOO_BIG=3,
	       PREPARESOUND_FILE_READ_ERROR=4,
	       PREPARESOUND_UNSUPPORTED_FILE_FORMAT=5,
	       PREPARESOUND_PLAYBACK_NOT_SUPPORTED=6,
	}
	public enum PROXYTYPE : int
	{
	       HTTPS_PROXY=0,
	       SOCKS_PROXY=1,
	}
	public enum QUALITYTESTRESULT : int
	{
	       QTR_UNDEFINED=0,
	       QTR_CRITICAL=1,
	       QTR_POOR=2,
	       QTR_AVERAGE=3,
	       QTR_GOOD=4,
	       QTR_EXCELLENT=5,
	}
	public enum QUALITYTESTTYPE : int
	{
	       QTT_AUDIO_IN=0,
	       QTT_AUDIO_OUT=1,
	       QTT_VIDEO_OUT=2,
	       QTT_CPU=3,
	       QTT_NETWORK=4,
	       QTT_VIDEO_IN=5,
	}
	public enum TRANSFER_SENDFILE_ERROR : int
	{
	       TRANSFER_OPEN_SUCCESS=0,
	       TRANSFER_BAD_FILENAME=1,
	       TRANSFER_OPEN_FAILED=2,
	       TRANSFER_TOO_MANY_PARALLEL=3,
	}
	public enum VALIDATERESULT : int
	{
	       NOT_VALIDATED=0,
	       VALIDATED_OK=1,
	       TOO_SHORT=2,
	       TOO_LONG=3,
	       CONTAINS_INVALID_CHAR=4,
	       CONTAINS_SPACE=5,
	       SAME_AS_USERNAME=6,
	       INVALID_FORMAT=7,
	       CONTAINS_INVALID_WORD=8,
	       TOO_SIMPLE=9,
	       STARTS_WITH_INVALID_CHAR=10,
	}

	public enum APP2APP_STREAMS : int
	{
	       ALL_STREAMS=0,
	       SENDING_STREAMS=1,
	       RECEIVED_STREAMS=2,
	}

	public SktNewObjectDelegate NewParticipant;
	public SktNewObjectDelegate NewContactGroup;
	public SktNewObjectDelegate NewVideo;
	public SktNewObjectDelegate NewMessage;
	public SktNewObjectDelegate NewVoicemail;
	public SktNewObjectDelegate NewTransfer;
	public SktNewObjectDelegate NewContact;
	public SktNewObjectDelegate NewConversation;
	public SktNewObjectDelegate NewContactSearch;
	public SktNewObjectDelegate NewSms;
	public SktNewObjectDelegate NewAccount;

	public override string ClassName {
		get { return "Cyvotra"; }
	}

	public override uint ClassId {
		get { return 0; }
	}

	public SktCyvotra(Form form, X509Certificate2 cert, 
		bool wrapperLog=false, bool transportLog=false, int port = 8963) 
		: base(cert, wrapperLog, transportLog, port)
	{
		debugMode = false;
		RegisterDefaultClasses();
		events = new SktEvents(form ,this);

		events.OnConnect += new SktEventsBase.OnConnectHandler (events.OnConnectInternalCallback);
	}

	public SktCyvotra(X509Certificate2 cert, 
		bool wrapperLog=false, bool transportLog=false, int port = 8963) 
		: base(cert, wrapperLog, transportLog, port)
	{
		debugMode = false;
		RegisterDefaultClasses();
		events = new SktEvents(null ,this);

		events.OnConnect += new SktEventsBase.OnConnectHandler (events.OnConnectInternalCallback);
	}

	public override string WrapperVersion {
		get { return "1.8";}
	}

	public override string SupportedRuntimeVersion {
		get { return "4.5";}
	}

	public override bool CheckVersion()
	{
		string rtVer = GetVersionString();
		string[] substrings = rtVer.Split('/');
		string nameVer = substrings[0];

		substrings = nameVer.Split('.');
		if (substrings.Length > 1) {
			rtVer = substrings[0] + "." + substrings[1];
		} else {
			rtVer = substrings[0];
		}
		bool ok = rtVer.Equals(SupportedRuntimeVersion);

		if (ok==false) {
			Log (string.Format("WARNING! Runtime version {0} and supported runtime version ({1}) mismatch", rtVer, SupportedRuntimeVersion));
		}
		return ok;
	}


	public override string GetPropSubscriptionString ()
	{
		return "ValriTec/SubscridedProperties=19:930,19:931,19:932,19:933,19:934,19:935,19:936,19:943,19:938,19:948,19:939,19:941,19:942,19:947,19:949,19:950,19:951,19:952,19:953,19:954,19:955,10:155,10:154,10:151,10:152,10:153,11:130,11:131,11:132,11:133,11:134,11:1104,11:1105,9:960,9:120,9:122,9:123,9:792,9:790,9:121,9:961,9:962,9:968,9:222,9:223,9:963,9:964,9:127,9:125,9:966,9:126,9:982,7:100,7:101,7:102,7:103,7:104,7:105,7:106,7:107,7:108,7:109,7:830,7:831,6:80,6:81,6:82,6:83,6:84,6:85,6:86,6:87,6:88,6:89,6:90,6:91,6:92,6:93,6:98,2:202,2:4,2:6,2:5,2:7,2:8,2:9,2:10,2:11,2:12,2:13,2:14,2:15,2:16,2:17,2:18,2:37,2:26,2:205,2:27,2:36,2:19,2:28,2:29,2:182,2:183,2:20,2:25,2:35,2:34,2:21,2:22,2:23,2:33,2:180,2:39,2:41,2:184,2:185,2:186,2:187,2:188,2:189,2:42,18:972,18:902,18:918,18:974,18:996,18:920,18:921,18:925,18:924,18:927,18:928,18:973,18:975,18:976,18:977,18:970,18:971,18:979,18:981,18:915,18:903,18:904,18:919,18:922,18:906,18:907,18:909,18:980,18:910,18:911,18:913,18:914,1:200,12:190,12:1211,12:191,12:192,12:48,12:198,12:193,12:49,12:194,12:199,12:195,12:196,12:197,12:840,5:70,5:71,5:73,5:78,5:72,5:74,5:75,5:804,5:76,5:79,5:77,5:160,5:161,5:162,5:163,5:164,5:165,5:166,5:168,5:169,5:773,5:800,5:801,5:802,5:4,5:5,5:7,5:8,5:9,5:10,5:11,5:12,5:13,5:14,5:15,5:16,5:17,5:18,5:19,5:26,5:27,5:28,5:34,5:37,5:182,5:183,5:205";
	}

	internal SktParticipant DefaultNewParticipant(uint oid, SktCyvotra cyvotra)
	{
		return new SktParticipant(oid,cyvotra);
	}

	internal SktContactGroup DefaultNewContactGroup(uint oid, SktCyvotra cyvotra)
	{
		return new SktContactGroup(oid,cyvotra);
	}

	internal SktVideo DefaultNewVideo(uint oid, SktCyvotra cyvotra)
	{
		return new SktVideo(oid,cyvotra);
	}

	internal SktMessage DefaultNewMessage(uint oid, SktCyvotra cyvotra)
	{
		return new SktMessage(oid,cyvotra);
	}

	internal SktVoicemail DefaultNewVoicemail(uint oid, SktCyvotra cyvotra)
	{
		return new SktVoicemail(oid,cyvotra);
	}

	internal SktTransfer DefaultNewTransfer(uint oid, SktCyvotra cyvotra)
	{
		return new SktTransfer(oid,cyvotra);
	}

	internal SktContact DefaultNewContact(uint oid, SktCyvotra cyvotra)
	{
		return new SktContact(oid,cyvotra);
	}

	internal SktConversation DefaultNewConversation(uint oid, SktCyvotra cyvotra)
	{
		return new SktConversation(oid,cyvotra);
	}

	internal SktContactSearch DefaultNewContactSearch(uint oid, SktCyvotra cyvotra)
	{
		return new SktContactSearch(oid,cyvotra);
	}

	internal SktSms DefaultNewSms(uint oid, SktCyvotra cyvotra)
	{
		return new SktSms(oid,cyvotra);
	}

	internal SktAccount DefaultNewAccount(uint oid, SktCyvotra cyvotra)
	{
		return new SktAccount(oid,cyvotra);
	}

	internal void RegisterDefaultClasses()
	{
		NewParticipant = new SktNewObjectDelegate(DefaultNewParticipant);
		NewContactGroup = new SktNewObjectDelegate(DefaultNewContactGroup);
		NewVideo = new SktNewObjectDelegate(DefaultNewVideo);
		NewMessage = new SktNewObjectDelegate(DefaultNewMessage);
		NewVoicemail = new SktNewObjectDelegate(DefaultNewVoicemail);
		NewTransfer = new SktNewObjectDelegate(DefaultNewTransfer);
		NewContact = new SktNewObjectDelegate(DefaultNewContact);
		NewConversation = new SktNewObjectDelegate(DefaultNewConversation);
		NewContactSearch = new SktNewObjectDelegate(DefaultNewContactSearch);
		NewSms = new SktNewObjectDelegate(DefaultNewSms);
		NewAccount = new SktNewObjectDelegate(DefaultNewAccount);
	}

	internal override SktObject CreateObject (uint classId, uint objectId) {
		SktObject ret;

		switch (classId) {
		case 19: /* Participant */
			ret = NewParticipant(objectId,this);
			break;
		case 10: /* ContactGroup */
			ret = NewContactGroup(objectId,this);
			break;
		case 11: /* Video */
			ret = NewVideo(objectId,this);
			break;
		case 9: /* Message */
			ret = NewMessage(objectId,this);
			break;
		case 7: /* Voicemail */
			ret = NewVoicemail(objectId,this);
			break;
		case 6: /* Transfer */
			ret = NewTransfer(objectId,this);
			break;
		case 2: /* Contact */
			ret = NewContact(objectId,this);
			break;
		case 18: /* Conversation */
			ret = NewConversation(objectId,this);
			break;
		case 1: /* ContactSearch */
			ret = NewContactSearch(objectId,this);
			break;
		case 12: /* Sms */
			ret = NewSms(objectId,this);
			break;
		case 5: /* Account */
			ret = NewAccount(objectId,this);
			break;
		default:
			cyvotraRef.FatalError(string.Format("Attempt to construct an object with invalid class ID {0}", classId));
			return null;
		}

		return ret;
	}

	internal override SktObjectList CreateObjectList (uint classId) {
		SktObjectList ret;

		switch (classId) {
		case 19: /* Participant */
			ret = new SktParticipant.List();
			break;
		case 10: /* ContactGroup */
			ret = new SktContactGroup.List();
			break;
		case 11: /* Video */
			ret = new SktVideo.List();
			break;
		case 9: /* Message */
			ret = new SktMessage.List();
			break;
		case 7: /* Voicemail */
			ret = new SktVoicemail.List();
			break;
		case 6: /* Transfer */
			ret = new SktTransfer.List();
			break;
		case 2: /* Contact */
			ret = new SktContact.List();
			break;
		case 18: /* Conversation */
			ret = new SktConversation.List();
			break;
		case 1: /* ContactSearch */
			ret = new SktContactSearch.List();
			break;
		case 12: /* Sms */
			ret = new SktSms.List();
			break;
		case 5: /* Account */
			ret = new SktAccount.List();
			break;
		default:
			cyvotraRef.FatalError(string.Format("Attempt to construct a list object with invalid class ID {0}", classId));
			return null;
		}

		return ret;
	}

	internal override uint MapPropIdToClassId (uint propId) {
		cyvotraRef.FatalError("MapPropIdToClassId called for Cyvotra - the wrapper has no object properties for this class.");
		return 0;
	}

	internal override void DispatchPropertyUpdate (uint propId, object value, bool hasValue) {
		cyvotraRef.FatalError (string.Format ("Invalid Cyvotra class property ID ({0})received from socket.", propId));
	}

	public string GetVersionString()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetVersionString");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,28,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { "" };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetVersionString");
		return (string) Results[0];
	}
	}

	public DateTime GetUnixTimestamp()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetUnixTimestamp");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,134,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (DateTime)(new DateTime())  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetUnixTimestamp");
		return (DateTime) Results[0];
	}
	}

	public bool Start()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.Start");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,145,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.Start");
		return (bool) Results[0];
	}
	}


	public SktContactGroup GetHardwiredContactGroup(SktContactGroup.TYPE type)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetHardwiredContactGroup");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,1,this.OID);
		cyvotraRef.encoder.AddEnumParam(1, (uint) type);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 10 }, ref Out, "SktCyvotra.GetHardwiredContactGroup");
		return (SktContactGroup) Results[0];
	}
	}

	public SktContactGroup.List GetCustomContactGroups()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetCustomContactGroups");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,2,this.OID);
		SktContactGroup.List Result = new SktContactGroup.List();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetCustomContactGroups failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				Result = (SktContactGroup.List) cyvotraRef.decoder.DecodeObjectList(10);
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetCustomContactGroups", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
		return Result;
	}
	}

	public SktContactGroup CreateCustomContactGroup()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.CreateCustomContactGroup");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,3,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 10 }, ref Out, "SktCyvotra.CreateCustomContactGroup");
		return (SktContactGroup) Results[0];
	}
	}


	public SktContact.TYPE GetContactType(string identity)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetContactType");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,5,this.OID);
		cyvotraRef.encoder.AddStringParam(1, identity);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (SktContact.TYPE)0 };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetContactType");
		return (SktContact.TYPE) Results[0];
	}
	}

	public SktContact GetContact(string identity)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetContact");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,6,this.OID);
		cyvotraRef.encoder.AddStringParam(1, identity);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(2u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 2 }, ref Out, "SktCyvotra.GetContact");
		return (SktContact) Results[0];
	}
	}

	public void FindContactByPstnNumber(out bool found, out SktContact contact, out uint foundInKey, string number)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.FindContactByPstnNumber");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,8,this.OID);
		cyvotraRef.encoder.AddStringParam(1, number);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Map.Add(2u, (uint)(2));
		Map.Add(3u, (uint)(3));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[3] { (bool) false , null , (uint) 0 };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(3, ref Results, new uint[3] { 0, 2, 0 }, ref Out, "SktCyvotra.FindContactByPstnNumber");
		found = (bool) Results[0];
		contact = (SktContact) Results[1];
		foundInKey = (uint) Results[2];
	}
	}

	public SktCyvotra.IDENTITYTYPE GetIdentityType(string identity)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetIdentityType");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,19,this.OID);
		cyvotraRef.encoder.AddStringParam(1, identity);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (SktCyvotra.IDENTITYTYPE)0 };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetIdentityType");
		return (SktCyvotra.IDENTITYTYPE) Results[0];
	}
	}

	public bool IdentitiesMatch(string identityA, string identityB)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.IdentitiesMatch");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,88,this.OID);
		cyvotraRef.encoder.AddStringParam(1, identityA);
		cyvotraRef.encoder.AddStringParam(2, identityB);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.IdentitiesMatch");
		return (bool) Results[0];
	}
	}

	public void NormalizeIdentity(out SktCyvotra.NORMALIZERESULT result, out string normalized, string original, bool isNewCyvotraName = false)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.NormalizeIdentity");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,9,this.OID);
		cyvotraRef.encoder.AddStringParam(1, original);
		cyvotraRef.encoder.AddBoolParam(2, isNewCyvotraName);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Map.Add(2u, (uint)(2));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[2] { (SktCyvotra.NORMALIZERESULT)0 , "" };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(2, ref Results, new uint[2] { 0, 0 }, ref Out, "SktCyvotra.NormalizeIdentity");
		result = (SktCyvotra.NORMALIZERESULT) Results[0];
		normalized = (string) Results[1];
	}
	}

	public void NormalizePSTNWithCountry(out SktCyvotra.NORMALIZERESULT result, out string normalized, string original, uint countryPrefix = 0)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.NormalizePSTNWithCountry");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,205,this.OID);
		cyvotraRef.encoder.AddStringParam(1, original);
		cyvotraRef.encoder.AddUintParam(2, countryPrefix);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Map.Add(2u, (uint)(2));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[2] { (SktCyvotra.NORMALIZERESULT)0 , "" };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(2, ref Results, new uint[2] { 0, 0 }, ref Out, "SktCyvotra.NormalizePSTNWithCountry");
		result = (SktCyvotra.NORMALIZERESULT) Results[0];
		normalized = (string) Results[1];
	}
	}

	public List<uint> GetOptimalAgeRanges()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetOptimalAgeRanges");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,77,this.OID);
		List<uint> Result = new List<uint>();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetOptimalAgeRanges failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				Result = (List<uint>) cyvotraRef.decoder.DecodeUintList();
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetOptimalAgeRanges", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
		return Result;
	}
	}

	public SktContactSearch CreateContactSearch()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.CreateContactSearch");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,10,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 1 }, ref Out, "SktCyvotra.CreateContactSearch");
		return (SktContactSearch) Results[0];
	}
	}

	public SktContactSearch CreateBasicContactSearch(string text)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.CreateBasicContactSearch");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,11,this.OID);
		cyvotraRef.encoder.AddStringParam(1, text);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 1 }, ref Out, "SktCyvotra.CreateBasicContactSearch");
		return (SktContactSearch) Results[0];
	}
	}

	public SktContactSearch CreateIdentitySearch(string identity)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.CreateIdentitySearch");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,12,this.OID);
		cyvotraRef.encoder.AddStringParam(1, identity);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 1 }, ref Out, "SktCyvotra.CreateIdentitySearch");
		return (SktContactSearch) Results[0];
	}
	}

	public SktConversation CreateConference()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.CreateConference");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,13,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 18 }, ref Out, "SktCyvotra.CreateConference");
		return (SktConversation) Results[0];
	}
	}

	public SktConversation GetConversationByIdentity(string convoIdentity, bool matchPSTN = true)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetConversationByIdentity");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,15,this.OID);
		cyvotraRef.encoder.AddStringParam(1, convoIdentity);
		cyvotraRef.encoder.AddBoolParam(2, matchPSTN);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 18 }, ref Out, "SktCyvotra.GetConversationByIdentity");
		return (SktConversation) Results[0];
	}
	}

	public SktConversation GetConversationByParticipants(List<string> participantIdentities, bool createIfNonExisting = false, bool ignoreBookmarkedOrNamed = false)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetConversationByParticipants");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,16,this.OID);
		cyvotraRef.encoder.AddStringListParam(1, participantIdentities);
		cyvotraRef.encoder.AddBoolParam(2, createIfNonExisting);
		cyvotraRef.encoder.AddBoolParam(3, ignoreBookmarkedOrNamed);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 18 }, ref Out, "SktCyvotra.GetConversationByParticipants");
		return (SktConversation) Results[0];
	}
	}

	public SktConversation GetConversationByBlob(string joinBlob, bool alsoJoin = true)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetConversationByBlob");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,17,this.OID);
		cyvotraRef.encoder.AddStringParam(1, joinBlob);
		cyvotraRef.encoder.AddBoolParam(2, alsoJoin);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 18 }, ref Out, "SktCyvotra.GetConversationByBlob");
		return (SktConversation) Results[0];
	}
	}

	public SktConversation.List GetConversationList(SktConversation.LIST_TYPE type = SktConversation.LIST_TYPE.ALL_CONVERSATIONS)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetConversationList");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,18,this.OID);
		cyvotraRef.encoder.AddEnumParam(1, (uint) type);
		SktConversation.List Result = new SktConversation.List();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetConversationList failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				Result = (SktConversation.List) cyvotraRef.decoder.DecodeObjectList(18);
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetConversationList", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
		return Result;
	}
	}

	public SktMessage GetMessageByGuid(byte[] guid)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetMessageByGuid");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,21,this.OID);
		cyvotraRef.encoder.AddBinaryParam(1, guid);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 9 }, ref Out, "SktCyvotra.GetMessageByGuid");
		return (SktMessage) Results[0];
	}
	}

	public SktMessage.List GetMessageListByType(SktMessage.TYPE type, bool latestPerConvOnly, DateTime fromTimestampInc, DateTime toTimestampExc)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetMessageListByType");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,136,this.OID);
		cyvotraRef.encoder.AddEnumParam(1, (uint) type);
		cyvotraRef.encoder.AddBoolParam(2, latestPerConvOnly);
		cyvotraRef.encoder.AddTimeStampParam(3, fromTimestampInc);
		cyvotraRef.encoder.AddTimeStampParam(4, toTimestampExc);
		SktMessage.List Result = new SktMessage.List();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetMessageListByType failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				Result = (SktMessage.List) cyvotraRef.decoder.DecodeObjectList(9);
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetMessageListByType", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
		return Result;
	}
	}

	public void GetAvailableVideoDevices(out List<string> deviceNames, out List<string> devicePaths, out uint count)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetAvailableVideoDevices");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,80,this.OID);
		deviceNames = new List<string>();
		devicePaths = new List<string>();
		count = 0;
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetAvailableVideoDevices failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				deviceNames = cyvotraRef.decoder.DecodeStringList();
				break;
			case 0x02:
				devicePaths = cyvotraRef.decoder.DecodeStringList();
				break;
			case 0x03:
				count = cyvotraRef.decoder.DecodeUint();
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetAvailableVideoDevices", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
	}
	}

	public bool HasVideoDeviceCapability(string deviceName, string devicePath, SktVideo.VIDEO_DEVICE_CAPABILITY cap)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.HasVideoDeviceCapability");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,33,this.OID);
		cyvotraRef.encoder.AddStringParam(1, deviceName);
		cyvotraRef.encoder.AddStringParam(2, devicePath);
		cyvotraRef.encoder.AddEnumParam(3, (uint) cap);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.HasVideoDeviceCapability");
		return (bool) Results[0];
	}
	}

	public void DisplayVideoDeviceTuningDialog(string deviceName, string devicePath)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.DisplayVideoDeviceTuningDialog");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,34,this.OID);
		cyvotraRef.encoder.AddStringParam(1, deviceName);
		cyvotraRef.encoder.AddStringParam(2, devicePath);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.DisplayVideoDeviceTuningDialog");
	}
	}

	public SktVideo GetPreviewVideo(SktVideo.MEDIATYPE type, string deviceName = "", string devicePath = "")
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetPreviewVideo");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,35,this.OID);
		cyvotraRef.encoder.AddEnumParam(1, (uint) type);
		cyvotraRef.encoder.AddStringParam(2, deviceName);
		cyvotraRef.encoder.AddStringParam(3, devicePath);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 11 }, ref Out, "SktCyvotra.GetPreviewVideo");
		return (SktVideo) Results[0];
	}
	}

	public SktVideo CreateLocalVideo(SktVideo.MEDIATYPE type, string deviceName = "", string devicePath = "")
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.CreateLocalVideo");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,143,this.OID);
		cyvotraRef.encoder.AddEnumParam(1, (uint) type);
		cyvotraRef.encoder.AddStringParam(2, deviceName);
		cyvotraRef.encoder.AddStringParam(3, devicePath);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 11 }, ref Out, "SktCyvotra.CreateLocalVideo");
		return (SktVideo) Results[0];
	}
	}

	public SktVideo CreatePreviewVideo(SktVideo.MEDIATYPE type, string deviceName = "", string devicePath = "")
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.CreatePreviewVideo");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,144,this.OID);
		cyvotraRef.encoder.AddEnumParam(1, (uint) type);
		cyvotraRef.encoder.AddStringParam(2, deviceName);
		cyvotraRef.encoder.AddStringParam(3, devicePath);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 11 }, ref Out, "SktCyvotra.CreatePreviewVideo");
		return (SktVideo) Results[0];
	}
	}

	public string VideoCommand(string command)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.VideoCommand");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,59,this.OID);
		cyvotraRef.encoder.AddStringParam(1, command);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { "" };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.VideoCommand");
		return (string) Results[0];
	}
	}

	public void StartMonitoringQuality(string withUser, bool excludeNetworkTest)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.StartMonitoringQuality");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,140,this.OID);
		cyvotraRef.encoder.AddStringParam(1, withUser);
		cyvotraRef.encoder.AddBoolParam(2, excludeNetworkTest);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.StartMonitoringQuality");
	}
	}

	public SktCyvotra.QUALITYTESTRESULT StopMonitoringQuality(string withUser, bool justStop = false)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.StopMonitoringQuality");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,141,this.OID);
		cyvotraRef.encoder.AddStringParam(1, withUser);
		cyvotraRef.encoder.AddBoolParam(2, justStop);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (SktCyvotra.QUALITYTESTRESULT)0 };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.StopMonitoringQuality");
		return (SktCyvotra.QUALITYTESTRESULT) Results[0];
	}
	}

	public SktVoicemail GetGreeting(string cyvotraName)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetGreeting");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,45,this.OID);
		cyvotraRef.encoder.AddStringParam(1, cyvotraName);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 7 }, ref Out, "SktCyvotra.GetGreeting");
		return (SktVoicemail) Results[0];
	}
	}

	public void PlayStart(uint soundid, byte[] sound, bool loop, bool useCallOutDevice = false)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.PlayStart");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,48,this.OID);
		cyvotraRef.encoder.AddUintParam(1, soundid);
		cyvotraRef.encoder.AddBinaryParam(2, sound);
		cyvotraRef.encoder.AddBoolParam(3, loop);
		cyvotraRef.encoder.AddBoolParam(4, useCallOutDevice);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.PlayStart");
	}
	}

	public SktCyvotra.PREPARESOUNDRESULT PlayStartFromFile(uint soundid, string datafile, bool loop, bool useCallOutDevice = false)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.PlayStartFromFile");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,212,this.OID);
		cyvotraRef.encoder.AddUintParam(1, soundid);
		cyvotraRef.encoder.AddFileNameParam(2, datafile);
		cyvotraRef.encoder.AddBoolParam(3, loop);
		cyvotraRef.encoder.AddBoolParam(4, useCallOutDevice);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (SktCyvotra.PREPARESOUNDRESULT)0 };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.PlayStartFromFile");
		return (SktCyvotra.PREPARESOUNDRESULT) Results[0];
	}
	}

	public void PlayStop(uint soundid)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.PlayStop");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,49,this.OID);
		cyvotraRef.encoder.AddUintParam(1, soundid);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.PlayStop");
	}
	}

	public void StartRecordingTest(bool recordAndPlaybackData = false)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.StartRecordingTest");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,50,this.OID);
		cyvotraRef.encoder.AddBoolParam(1, recordAndPlaybackData);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.StartRecordingTest");
	}
	}

	public void StopRecordingTest()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.StopRecordingTest");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,51,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.StopRecordingTest");
	}
	}

	public void GetAvailableOutputDevices(out List<string> handleList, out List<string> nameList, out List<string> productIdList)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetAvailableOutputDevices");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,53,this.OID);
		handleList = new List<string>();
		nameList = new List<string>();
		productIdList = new List<string>();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetAvailableOutputDevices failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				handleList = cyvotraRef.decoder.DecodeStringList();
				break;
			case 0x02:
				nameList = cyvotraRef.decoder.DecodeStringList();
				break;
			case 0x03:
				productIdList = cyvotraRef.decoder.DecodeStringList();
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetAvailableOutputDevices", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
	}
	}

	public void GetAvailableRecordingDevices(out List<string> handleList, out List<string> nameList, out List<string> productIdList)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetAvailableRecordingDevices");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,54,this.OID);
		handleList = new List<string>();
		nameList = new List<string>();
		productIdList = new List<string>();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetAvailableRecordingDevices failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				handleList = cyvotraRef.decoder.DecodeStringList();
				break;
			case 0x02:
				nameList = cyvotraRef.decoder.DecodeStringList();
				break;
			case 0x03:
				productIdList = cyvotraRef.decoder.DecodeStringList();
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetAvailableRecordingDevices", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
	}
	}

	public void SelectSoundDevices(string callInDevice, string callOutDevice, string waveOutDevice)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.SelectSoundDevices");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,55,this.OID);
		cyvotraRef.encoder.AddStringParam(1, callInDevice);
		cyvotraRef.encoder.AddStringParam(2, callOutDevice);
		cyvotraRef.encoder.AddStringParam(3, waveOutDevice);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.SelectSoundDevices");
	}
	}

	public void GetAudioDeviceCapabilities(out string interfaceString, out uint capabilities, string deviceHandle)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetAudioDeviceCapabilities");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,56,this.OID);
		cyvotraRef.encoder.AddStringParam(1, deviceHandle);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Map.Add(2u, (uint)(2));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[2] { "" , (uint) 0 };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(2, ref Results, new uint[2] { 0, 0 }, ref Out, "SktCyvotra.GetAudioDeviceCapabilities");
		interfaceString = (string) Results[0];
		capabilities = (uint) Results[1];
	}
	}

	public void GetNrgLevels(out uint micLevel, out uint speakerLevel)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetNrgLevels");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,57,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Map.Add(2u, (uint)(2));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[2] { (uint) 0 , (uint) 0 };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(2, ref Results, new uint[2] { 0, 0 }, ref Out, "SktCyvotra.GetNrgLevels");
		micLevel = (uint) Results[0];
		speakerLevel = (uint) Results[1];
	}
	}

	public string VoiceCommand(string command)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.VoiceCommand");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,58,this.OID);
		cyvotraRef.encoder.AddStringParam(1, command);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { "" };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.VoiceCommand");
		return (string) Results[0];
	}
	}

	public uint GetSpeakerVolume()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetSpeakerVolume");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,60,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (uint) 0  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetSpeakerVolume");
		return (uint) Results[0];
	}
	}

	public void SetSpeakerVolume(uint volume)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.SetSpeakerVolume");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,61,this.OID);
		cyvotraRef.encoder.AddUintParam(1, volume);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.SetSpeakerVolume");
	}
	}

	public uint GetMicVolume()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetMicVolume");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,62,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (uint) 0  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetMicVolume");
		return (uint) Results[0];
	}
	}

	public void SetMicVolume(uint volume)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.SetMicVolume");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,63,this.OID);
		cyvotraRef.encoder.AddUintParam(1, volume);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.SetMicVolume");
	}
	}

	public bool IsSpeakerMuted()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.IsSpeakerMuted");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,64,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.IsSpeakerMuted");
		return (bool) Results[0];
	}
	}

	public bool IsMicrophoneMuted()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.IsMicrophoneMuted");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,65,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.IsMicrophoneMuted");
		return (bool) Results[0];
	}
	}

	public void MuteSpeakers(bool mute)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.MuteSpeakers");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,66,this.OID);
		cyvotraRef.encoder.AddBoolParam(1, mute);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.MuteSpeakers");
	}
	}

	public void MuteMicrophone(bool mute)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.MuteMicrophone");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,67,this.OID);
		cyvotraRef.encoder.AddBoolParam(1, mute);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.MuteMicrophone");
	}
	}

	public void SetOperatingMedia(SktCyvotra.OPERATING_MEDIA media, uint maxUplinkBps, uint maxDownlinkBps)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.SetOperatingMedia");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,255,this.OID);
		cyvotraRef.encoder.AddEnumParam(1, (uint) media);
		cyvotraRef.encoder.AddUintParam(2, maxUplinkBps);
		cyvotraRef.encoder.AddUintParam(3, maxDownlinkBps);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.SetOperatingMedia");
	}
	}

	public SktSms RequestConfirmationCode(SktSms.CONFIRM_TYPE type, string number)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.RequestConfirmationCode");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,29,this.OID);
		cyvotraRef.encoder.AddEnumParam(1, (uint) type);
		cyvotraRef.encoder.AddStringParam(2, number);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 12 }, ref Out, "SktCyvotra.RequestConfirmationCode");
		return (SktSms) Results[0];
	}
	}

	public SktSms SubmitConfirmationCode(string number, string code)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.SubmitConfirmationCode");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,30,this.OID);
		cyvotraRef.encoder.AddStringParam(1, number);
		cyvotraRef.encoder.AddStringParam(2, code);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 12 }, ref Out, "SktCyvotra.SubmitConfirmationCode");
		return (SktSms) Results[0];
	}
	}

	public SktSms CreateOutgoingSms()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.CreateOutgoingSms");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,70,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 12 }, ref Out, "SktCyvotra.CreateOutgoingSms");
		return (SktSms) Results[0];
	}
	}

	public SktAccount GetAccount(string identity)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetAccount");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,115,this.OID);
		cyvotraRef.encoder.AddStringParam(1, identity);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 5 }, ref Out, "SktCyvotra.GetAccount");
		return (SktAccount) Results[0];
	}
	}

	public List<string> GetExistingAccounts()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetExistingAccounts");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,113,this.OID);
		List<string> Result = new List<string>();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetExistingAccounts failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				Result = cyvotraRef.decoder.DecodeStringList();
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetExistingAccounts", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
		return Result;
	}
	}

	public string GetDefaultAccountName()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetDefaultAccountName");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,114,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { "" };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetDefaultAccountName");
		return (string) Results[0];
	}
	}

	public string GetSuggestedSkypename(string fullname)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetSuggestedSkypename");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,116,this.OID);
		cyvotraRef.encoder.AddStringParam(1, fullname);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { "" };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetSuggestedSkypename");
		return (string) Results[0];
	}
	}

	public void ValidateAvatar(out SktCyvotra.VALIDATERESULT result, out int freeBytesLeft, byte[] value)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.ValidateAvatar");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,119,this.OID);
		cyvotraRef.encoder.AddBinaryParam(1, value);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Map.Add(2u, (uint)(2));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[2] { (SktCyvotra.VALIDATERESULT)0 , (int) 0 };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(2, ref Results, new uint[2] { 0, 0 }, ref Out, "SktCyvotra.ValidateAvatar");
		result = (SktCyvotra.VALIDATERESULT) Results[0];
		freeBytesLeft = (int) Results[1];
	}
	}

	public void ValidateProfileString(out SktCyvotra.VALIDATERESULT result, out int freeBytesLeft, int propKey, string strValue, bool forRegistration = false)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.ValidateProfileString");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,102,this.OID);
		cyvotraRef.encoder.AddPropkeyParam(1, propKey);
		cyvotraRef.encoder.AddStringParam(2, strValue);
		cyvotraRef.encoder.AddBoolParam(3, forRegistration);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Map.Add(2u, (uint)(2));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[2] { (SktCyvotra.VALIDATERESULT)0 , (int) 0 };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(2, ref Results, new uint[2] { 0, 0 }, ref Out, "SktCyvotra.ValidateProfileString");
		result = (SktCyvotra.VALIDATERESULT) Results[0];
		freeBytesLeft = (int) Results[1];
	}
	}

	public SktCyvotra.VALIDATERESULT ValidatePassword(string username, string password)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.ValidatePassword");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,71,this.OID);
		cyvotraRef.encoder.AddStringParam(1, username);
		cyvotraRef.encoder.AddStringParam(2, password);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (SktCyvotra.VALIDATERESULT)0 };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.ValidatePassword");
		return (SktCyvotra.VALIDATERESULT) Results[0];
	}
	}

	public string GetLoginStatsSampling()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetLoginStatsSampling");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,89,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { "" };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetLoginStatsSampling");
		return (string) Results[0];
	}
	}

	public uint GetUsedPort()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetUsedPort");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,130,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (uint) 0  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetUsedPort");
		return (uint) Results[0];
	}
	}

	public string GetStr(string key)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetStr");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,120,this.OID);
		cyvotraRef.encoder.AddStringParam(1, key);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { "" };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetStr");
		return (string) Results[0];
	}
	}

	public int GetInt(string key)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetInt");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,121,this.OID);
		cyvotraRef.encoder.AddStringParam(1, key);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (int) 0  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetInt");
		return (int) Results[0];
	}
	}

	public byte[] GetBin(string key)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetBin");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,122,this.OID);
		cyvotraRef.encoder.AddStringParam(1, key);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetBin");
		return (byte[]) Results[0];
	}
	}

	public void SetStr(string key, string value)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.SetStr");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,123,this.OID);
		cyvotraRef.encoder.AddStringParam(1, key);
		cyvotraRef.encoder.AddStringParam(2, value);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.SetStr");
	}
	}

	public void SetInt(string key, int value)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.SetInt");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,124,this.OID);
		cyvotraRef.encoder.AddStringParam(1, key);
		cyvotraRef.encoder.AddIntParam(2, value);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.SetInt");
	}
	}

	public void SetBin(string key, byte[] value)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.SetBin");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,125,this.OID);
		cyvotraRef.encoder.AddStringParam(1, key);
		cyvotraRef.encoder.AddBinaryParam(2, value);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.SetBin");
	}
	}

	public bool IsDefined(string key)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.IsDefined");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,126,this.OID);
		cyvotraRef.encoder.AddStringParam(1, key);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.IsDefined");
		return (bool) Results[0];
	}
	}

	public void Delete(string key)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.Delete");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,127,this.OID);
		cyvotraRef.encoder.AddStringParam(1, key);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.Delete");
	}
	}

	public List<string> GetSubKeys(string key)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetSubKeys");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,128,this.OID);
		cyvotraRef.encoder.AddStringParam(1, key);
		List<string> Result = new List<string>();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetSubKeys failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				Result = cyvotraRef.decoder.DecodeStringList();
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetSubKeys", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
		return Result;
	}
	}

	public void GetISOLanguageInfo(out List<string> languageCodeList, out List<string> languageNameList)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetISOLanguageInfo");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,207,this.OID);
		languageCodeList = new List<string>();
		languageNameList = new List<string>();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetISOLanguageInfo failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				languageCodeList = cyvotraRef.decoder.DecodeStringList();
				break;
			case 0x02:
				languageNameList = cyvotraRef.decoder.DecodeStringList();
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetISOLanguageInfo", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
	}
	}

	public void GetISOCountryInfo(out List<string> countryCodeList, out List<string> countryNameList, out List<uint> countryPrefixList, out List<string> countryDialExampleList)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetISOCountryInfo");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,208,this.OID);
		countryCodeList = new List<string>();
		countryNameList = new List<string>();
		countryPrefixList = new List<uint>();
		countryDialExampleList = new List<string>();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetISOCountryInfo failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				countryCodeList = cyvotraRef.decoder.DecodeStringList();
				break;
			case 0x02:
				countryNameList = cyvotraRef.decoder.DecodeStringList();
				break;
			case 0x03:
				countryPrefixList = cyvotraRef.decoder.DecodeUintList();
				break;
			case 0x04:
				countryDialExampleList = cyvotraRef.decoder.DecodeStringList();
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetISOCountryInfo", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
	}
	}

	public List<string> GetSupportedUILanguageList()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetSupportedUILanguageList");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,135,this.OID);
		List<string> Result = new List<string>();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.GetSupportedUILanguageList failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				Result = cyvotraRef.decoder.DecodeStringList();
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.GetSupportedUILanguageList", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
		return Result;
	}
	}

	public string GetISOCountryCodebyPhoneNo(string number)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.GetISOCountryCodebyPhoneNo");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,211,this.OID);
		cyvotraRef.encoder.AddStringParam(1, number);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { "" };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.GetISOCountryCodebyPhoneNo");
		return (string) Results[0];
	}
	}

	public bool App2AppCreate(string appname)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.App2AppCreate");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,215,this.OID);
		cyvotraRef.encoder.AddStringParam(1, appname);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.App2AppCreate");
		return (bool) Results[0];
	}
	}

	public bool App2AppDelete(string appname)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.App2AppDelete");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,216,this.OID);
		cyvotraRef.encoder.AddStringParam(1, appname);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.App2AppDelete");
		return (bool) Results[0];
	}
	}

	public bool App2AppConnect(string appname, string skypename)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.App2AppConnect");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,217,this.OID);
		cyvotraRef.encoder.AddStringParam(1, appname);
		cyvotraRef.encoder.AddStringParam(2, skypename);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.App2AppConnect");
		return (bool) Results[0];
	}
	}

	public bool App2AppDisconnect(string appname, string stream)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.App2AppDisconnect");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,218,this.OID);
		cyvotraRef.encoder.AddStringParam(1, appname);
		cyvotraRef.encoder.AddStringParam(2, stream);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.App2AppDisconnect");
		return (bool) Results[0];
	}
	}

	public bool App2AppWrite(string appname, string stream, byte[] data)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.App2AppWrite");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,219,this.OID);
		cyvotraRef.encoder.AddStringParam(1, appname);
		cyvotraRef.encoder.AddStringParam(2, stream);
		cyvotraRef.encoder.AddBinaryParam(3, data);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.App2AppWrite");
		return (bool) Results[0];
	}
	}

	public bool App2AppDatagram(string appname, string stream, byte[] data)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.App2AppDatagram");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,220,this.OID);
		cyvotraRef.encoder.AddStringParam(1, appname);
		cyvotraRef.encoder.AddStringParam(2, stream);
		cyvotraRef.encoder.AddBinaryParam(3, data);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.App2AppDatagram");
		return (bool) Results[0];
	}
	}

	public void App2AppRead(out bool result, out byte[] data, string appname, string stream)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.App2AppRead");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,221,this.OID);
		cyvotraRef.encoder.AddStringParam(1, appname);
		cyvotraRef.encoder.AddStringParam(2, stream);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Map.Add(2u, (uint)(2));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[2] { (bool) false , null };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(2, ref Results, new uint[2] { 0, 0 }, ref Out, "SktCyvotra.App2AppRead");
		result = (bool) Results[0];
		data = (byte[]) Results[1];
	}
	}

	public void App2AppGetConnectableUsers(out bool result, out List<string> users, string appname)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.App2AppGetConnectableUsers");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,222,this.OID);
		cyvotraRef.encoder.AddStringParam(1, appname);
		result = false;
		users = new List<string>();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.App2AppGetConnectableUsers failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				bool OptUserResult = false;
				result = cyvotraRef.decoder.DecodeBool(ref OptUserResult);
				if (OptUserResult == true)
					marker = 122;
				break;
			case 0x02:
				users = cyvotraRef.decoder.DecodeStringList();
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.App2AppGetConnectableUsers", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
	}
	}

	public void App2AppGetStreamsList(out bool result, out List<string> streams, out List<uint> receivedSizes, string appname, SktCyvotra.APP2APP_STREAMS listType)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.App2AppGetStreamsList");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,223,this.OID);
		cyvotraRef.encoder.AddStringParam(1, appname);
		cyvotraRef.encoder.AddEnumParam(2, (uint) listType);
		result = false;
		streams = new List<string>();
		receivedSizes = new List<uint>();
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		int tag;
		int marker;
		do {
			marker = cyvotraRef.transport.ReadByte();
			if (marker == 122)
				break;
			if (marker == 78)
			{
			cyvotraRef.Error ("SktCyvotra.App2AppGetStreamsList failed.");
			}
			tag = cyvotraRef.transport.ReadByte();
			switch (tag) {
			case 0x01:
				bool OptUserResult = false;
				result = cyvotraRef.decoder.DecodeBool(ref OptUserResult);
				if (OptUserResult == true)
					marker = 122;
				break;
			case 0x02:
				streams = cyvotraRef.decoder.DecodeStringList();
				break;
			case 0x03:
				receivedSizes = cyvotraRef.decoder.DecodeUintList();
				break;
			case 122:
				marker = tag;
				break;
			default:
				cyvotraRef.FatalError (string.Format("Got unexpected response argument {0} from runtime in SktCyvotra.App2AppGetStreamsList", tag));
				break;
			}
		} while (marker != 122);
		cyvotraRef.transport.ResumeSocketReaderFromMethod();
	}
	}

	public uint RequestSSOToken()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.RequestSSOToken");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,94,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (uint) 0  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.RequestSSOToken");
		return (uint) Results[0];
	}
	}

	public uint RequestWebSession()
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.RequestWebSession");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,155,this.OID);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (uint) 0  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.RequestWebSession");
		return (uint) Results[0];
	}
	}

	public uint RequestWebSessionWithPassword(string skypename, string password)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.RequestWebSessionWithPassword");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,156,this.OID);
		cyvotraRef.encoder.AddStringParam(1, skypename);
		cyvotraRef.encoder.AddStringParam(2, password);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (uint) 0  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.RequestWebSessionWithPassword");
		return (uint) Results[0];
	}
	}

	public bool PutAuthTokens(UInt64 partnerId, List<string> scopes, string accessToken, uint expirationTime = 0, string refreshToken = "")
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.PutAuthTokens");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,157,this.OID);
		cyvotraRef.encoder.AddUint64Param(1, partnerId);
		cyvotraRef.encoder.AddStringListParam(2, scopes);
		cyvotraRef.encoder.AddStringParam(3, accessToken);
		cyvotraRef.encoder.AddUintParam(4, expirationTime);
		cyvotraRef.encoder.AddStringParam(5, refreshToken);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		Dictionary<uint, uint> Map = new Dictionary<uint, uint>();
		Map.Add(1u, (uint)(1));
		Dictionary<uint, uint> Out = Map;
		object[] Results = new object[1] { (bool) false  };
		this.cyvotraRef.decoder.DecodeMethodResponseArguments(1, ref Results, new uint[1] { 0 }, ref Out, "SktCyvotra.PutAuthTokens");
		return (bool) Results[0];
	}
	}

	public void LinkAccountWithPartner(UInt64 partnerId, string accessToken, string skypename, string password, string reason = "", bool allowSpam = false, bool allowSms = false)
	{
		if (cyvotraRef.logging) { cyvotraRef.Log("Executing Cyvotra.LinkAccountWithPartner");}
lock (cyvotraRef.globalLock) {
		uint ReqId = 0;
		ReqId = cyvotraRef.encoder.AddMethodHeader(this.ClassId,158,this.OID);
		cyvotraRef.encoder.AddUint64Param(1, partnerId);
		cyvotraRef.encoder.AddStringParam(2, accessToken);
		cyvotraRef.encoder.AddStringParam(3, skypename);
		cyvotraRef.encoder.AddStringParam(4, password);
		cyvotraRef.encoder.AddStringParam(5, reason);
		cyvotraRef.encoder.AddBoolParam(6, allowSpam);
		cyvotraRef.encoder.AddBoolParam(7, allowSms);
		cyvotraRef.transport.SubmitMethodRequest(ReqId);
		cyvotraRef.decoder.DecodeMethodResponseWithNoArguments("SktCyvotra.LinkAccountWithPartner");
	}
	}

	internal override void DispatchEvent (uint eventId) {
		switch (eventId) {
		case 1:
			cyvotraRef.events.ProcessOnCyvotraNewCustomContactGroup(this);
			break;
		case 2:
			cyvotraRef.events.ProcessOnCyvotraContactOnlineAppearance(this);
			break;
		case 3:
			cyvotraRef.events.ProcessOnCyvotraContactGoneOffline(this);
			break;
		case 4:
			cyvotraRef.events.ProcessOnCyvotraConversationListChange(this);
			break;
		case 5:
			cyvotraRef.events.ProcessOnCyvotraMessage(this);
			break;
		case 6:
			cyvotraRef.events.ProcessOnCyvotraApp2AppDatagram(this);
			break;
		case 7:
			cyvotraRef.events.ProcessOnCyvotraAvailableVideoDeviceListChange(this);
			break;
		case 8:
			cyvotraRef.events.ProcessOnCyvotraApp2AppStreamListChange(this);
			break;
		case 10:
			cyvotraRef.events.ProcessOnCyvotraAvailableDeviceListChange(this);
			break;
		case 11:
			cyvotraRef.events.ProcessOnCyvotraNrgLevelsChange(this);
			break;
		case 12:
			cyvotraRef.events.ProcessOnCyvotraProxyAuthFailure(this);
			break;
		case 28:
			cyvotraRef.events.ProcessOnCyvotraQualityTestResult(this);
			break;
		case 29:
			cyvotraRef.events.ProcessOnCyvotraAuthTokenResult(this);
			break;
		case 36:
			cyvotraRef.events.ProcessOnCyvotraAuthTokenRequest(this);
			break;
		case 38:
			cyvotraRef.events.ProcessOnCyvotraAccountPartnerLinkResult(this);
			break;
		case 44:
			cyvotraRef.events.ProcessOnCyvotraH264Activated(this);
			break;
		default:
			cyvotraRef.FatalError (string.Format("Invalid event ID {0} received for class Cyvotra", eventId));
			break;
		}
	}
}
}
