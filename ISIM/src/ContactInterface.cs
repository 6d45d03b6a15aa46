/*
 * Declares the call states and the contact members that each protocol's contact type exposes to
 * the shared contact list and chat code.
 */
namespace ISIM
{
    public enum CallStatus { callUnsupported, none, ringingContact, incommingCall, isLive }


    public interface ISIMContact
    {
        string id { get; }
        string name { get; set; }
        Global.Availability availability { get; set; }
        string protocol { get; }
        string client { get; set; }
        bool isComposingMessage { get; set; }
        bool unreadedMessage { get; set; }

        object contactObject { get; }

        CallStatus callStatus { get; set; }


    }
}
