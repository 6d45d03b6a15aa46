// Stands in for the IcqSharp library: the contact, message, typing and status types ISIM and IcqClass use.
namespace IcqSharp.Base
{
    public enum Status { Offline, Online, FreeForChat, Away, Privacy, Invisible, DND, Occupied }

    public enum MessageType { UserMessage }

    public enum TypingNotification { Finished, Composing }

    public class Contact
    {
        public Contact(string uin)
        {
            Uin = uin;
        }

        public string Uin { get; private set; }
        public string Nickname { get; set; }
        public Status Status { get; set; }
    }

    public class Message
    {
        public Message(Contact contact, MessageType type, string text)
        {
            Contact = contact;
            Type = type;
            Text = text;
        }

        public Contact Contact { get; private set; }
        public MessageType Type { get; private set; }
        public string Text { get; private set; }
    }
}
