/*
 * Starts the runtime process with the port as its only argument, connects to it over TLS on the
 * loopback address, and keeps one wrapper object per class and OID in a shared dictionary. Connect
 * waits for a starting runtime only while a process launched by LaunchRuntime is still running. A
 * successful connect clears the dictionary, opens the transport, checks the version and sends the
 * property subscription, then reports the outcome through events.FireOnConnect. Error and
 * FatalError both throw: Error first ends the refused response so reading can go on, while
 * FatalError closes the link. LinkLost pushes a logged-out status to every cached account.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace ValriTec
{
    /// <summary>
    /// Signature of a factory that builds the wrapper for one OID on a given connection.
    /// </summary>
    public delegate SktObject SktNewObjectDelegate(uint objectId, SktCyvotra cyvotra);

    /// <summary>
    /// The link to the Cyvotra runtime: starts it, connects over TLS, keeps one object per OID and routes
    /// the runtime's events and property updates to them (wire format: SktTransport.cs).
    /// </summary>
    public abstract class SktCyvotraBase : SktObject
    {
        public SktEvents events;
        public bool debugMode;
        public bool logging;
        /// <summary>
        /// Held by callers while they build and submit a frame through the shared encoder, and by
        /// Connect around the subscription.
        /// </summary>
        internal object globalLock = new object();
        internal SktEncoder encoder;
        internal SktDecoder decoder;
        internal SktTransport transport;

        X509Certificate2 certificate;
        int port;
        Process runtime;
        /// <summary>
        /// Keyed by class ID in the high 32 bits and OID in the low 32 bits, so equal OIDs of
        /// different classes stay apart; guarded by locking the dictionary itself.
        /// </summary>
        Dictionary<ulong, SktObject> objects = new Dictionary<ulong, SktObject>();

        public abstract string WrapperVersion { get; }
        public abstract string SupportedRuntimeVersion { get; }
        public abstract bool CheckVersion();
        public abstract string GetPropSubscriptionString();
        internal abstract SktObject CreateObject(uint classId, uint objectId);
        internal abstract SktObjectList CreateObjectList(uint classId);

        public SktCyvotraBase(X509Certificate2 cert, bool wrapperLog, bool transportLog, int port)
            : base(0)
        {
            // Set before the decoder and transport are built, since both are handed this
            // reference; the cast throws if the concrete type is not SktCyvotra.
            cyvotraRef = (SktCyvotra)this;
            certificate = cert;
            logging = wrapperLog;
            this.port = port;
            encoder = new SktEncoder();
            decoder = new SktDecoder(cyvotraRef);
            transport = new SktTransport(cyvotraRef, transportLog);
        }

        public void Log(string message)
        {
            Console.WriteLine("ValriTec: " + message);
        }

        // a failed call ('N'): the rest of the response is read and the reader resumed before the throw
        public void Error(string message)
        {
            // Logged only when wrapper logging is on, while FatalError always logs.
            if (logging)
                Log(message);
            transport.EndRefusedResponse();
            throw new Exception(message);
        }

        // the link can no longer be trusted: it is closed
        public void FatalError(string message)
        {
            Log("FATAL: " + message);
            transport.Close();
            throw new Exception(message);
        }

        public DateTime UnixTimestampToDateTime(uint timestamp)
        {
            // Example: 86400 becomes midnight of 2 January 1970 UTC, returned in local time;
            // AddTimeStampParam does the reverse.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timestamp).ToLocalTime();
        }

        // the one object for a class and OID, made through CreateObject (and so the NewX delegates)
        internal SktObject GetObject(uint classId, uint objectId)
        {
            // Class 0 is the connection itself and OID 0 means no object, so neither is cached.
            if (classId == 0)
                return this;
            if (objectId == 0)
                return null;
            // Example: class 3 and OID 7 give the key 0x0000000300000007.
            ulong key = ((ulong)classId << 32) | objectId;
            lock (objects)
            {
                SktObject obj;
                if (!objects.TryGetValue(key, out obj))
                {
                    obj = CreateObject(classId, objectId);
                    objects[key] = obj;
                }
                return obj;
            }
        }

        public void LaunchRuntime(string runtimePath, bool hidden)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(runtimePath, port.ToString());
                info.UseShellExecute = false;
                info.CreateNoWindow = hidden;
                // Relative paths are resolved first, so the working directory is the runtime's own
                // folder.
                info.WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(runtimePath));
                runtime = Process.Start(info);
            }
            catch (Exception e)
            {
                // A failed start is only logged and runtime keeps its earlier value; with no
                // process, Connect gives up on the first refused connection.
                Log("Cannot start the runtime " + runtimePath + ": " + e.Message);
            }
        }

        bool CheckRuntimeCertificate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
        {
            // Accepts a certificate that passes normal validation, or one whose hash equals the
            // certificate given to the constructor, which is also offered as the client
            // certificate.
            return errors == SslPolicyErrors.None || (cert != null && cert.GetCertHashString() == certificate.GetCertHashString());
        }

        public void Connect()
        {
            bool success = false;
            try
            {
                TcpClient client = null;
                // the runtime may still be starting
                for (int attempt = 0; client == null; attempt++)
                {
                    try
                    {
                        client = new TcpClient("127.0.0.1", port);
                    }
                    catch (SocketException)
                    {
                        // Gives up after 51 refused attempts, about 10 seconds of 200 ms sleeps,
                        // or at once if no runtime process was started here or it has exited.
                        if (attempt >= 50 || runtime == null || runtime.HasExited)
                            throw;
                        Thread.Sleep(200);
                    }
                }
                SslStream ssl = new SslStream(client.GetStream(), false, CheckRuntimeCertificate);
                ssl.AuthenticateAsClient("127.0.0.1", new X509CertificateCollection(new X509Certificate[] { certificate }), SslProtocols.Tls12, false);
                // Objects cached from an earlier link are dropped before reading starts, so OIDs
                // from the new runtime get fresh wrappers.
                lock (objects)
                    objects.Clear();
                transport.Open(client, ssl);
                // The version check decides the reported success, but the subscription is sent
                // either way.
                success = CheckVersion();
                lock (globalLock)
                    transport.SubmitSubscription(GetPropSubscriptionString());
            }
            catch (Exception e)
            {
                Log("Cannot connect to the runtime: " + e.Message);
                // Any failure on the way closes the transport, and FireOnConnect still runs, with
                // false.
                transport.Close();
                success = false;
            }
            events.FireOnConnect(success);
        }

        // the runtime is gone: every account is logged out (P_STATUS), so the program can reconnect
        internal void LinkLost()
        {
            List<SktObject> all;
            // Copying under the lock lets updates be dispatched without holding it, and keeps the
            // loop valid if a handler adds objects through GetObject.
            lock (objects)
                all = new List<SktObject>(objects.Values);
            foreach (SktObject obj in all)
                if (obj is SktAccount)
                    obj.DispatchPropertyUpdate(SktAccount.PropKeys.P_STATUS, (int)SktAccount.STATUS.LOGGED_OUT, true);
        }

        public void Disconnect()
        {
            transport.Close();
        }
    }
}
