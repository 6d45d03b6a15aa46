using System.IO;

namespace ISIM
{
    // Contains constants for logging into the accounts
    public static class Login
    {
        /// <summary>
        /// Contains all constants for connecting to the cyvotra account.
        /// </summary>
        
        public static class Cyvotra
        {
            /// <summary>
            /// Contains the path to the keypair file, which is used in loging into the cyvotra account.
            /// </summary>
            public static string keypairPath
            {
                get { return Global.appRunPath + "plugins" + Path.DirectorySeparatorChar + "ISIM.pfx"; }
            }

            /// <summary>
            /// Contains the password for the keypair file.
            /// </summary>
            public static string keypairPass
            {
                get { return "KEYPAIR_PASSWORD_PLACEHOLDER"; }
            }

            /// <summary>
            /// Contains path to the runtime cyvotra file.
            /// </summary>
            public static string runtimePath
            {
                get { return Global.appRunPath + "plugins" + Path.DirectorySeparatorChar + "windows-x86-valritec.exe"; }
            }

            /// <summary>
            /// Contains cyvotra user's username.
            /// </summary>
            public static string username = "";

            /// <summary>
            /// Contains cyvotra user's password.
            /// </summary>
            public static string password = "";
        }

        /// <summary>
        /// Contains all constants for connecting to the Facebook xmpp protocols.
        /// </summary>
        public static class Facebook
        {
            /// <summary>
            /// Contains the jid of the facebook user.
            /// </summary>
            public static string userJid = "";

            /// <summary>
            /// Contains the password of the facebook user.
            /// </summary>
            public static string password = "";
        }

        /// <summary>
        /// Contains all constants for connecting to the google talk (google database) xmpp protocols.
        /// </summary>
        public static class GoogleTalk
        {
            /// <summary>
            /// Contains the jid of the google talk user.
            /// </summary>
            public static string userJid = "";

            /// <summary>
            /// Contains the password of the google talk user.
            /// </summary>
            public static string password = "";
        }

        public static class Icq 
        {
            /// <summary>
            /// Contains uin of user
            /// </summary>
            public static string uin = "";

            /// <summary>
            /// Contains the password of the icq user.
            /// </summary>
            public static string password = "";
        }
    }
}
