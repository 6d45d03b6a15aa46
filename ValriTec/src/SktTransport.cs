/*
 * The link to the Cyvotra runtime: one TLS stream over TCP 127.0.0.1:<port>.
 *
 * WIRE FORMAT (the runtime stand-in stubs/ValriTecRuntime follows it)
 *  Numbers are little-endian: uint and int 4 bytes, uint64 8 bytes. string = uint byte count + UTF-8 bytes.
 *  A value is [type byte][tag byte][payload]:
 *    'T' / 'F'  bool true / false, no payload
 *    'u' uint   'e' enum (as uint)   't' timestamp (uint, seconds since 1970-01-01 UTC)   'k' property key (uint)
 *    'i' int    'U' uint64
 *    'S' string   'X' XML text   'f' file name (all three a string)
 *    'B' binary: uint count + bytes
 *    'O' object: uint OID, 0 = none (the reader knows the class: DecodeObject(classId), MapPropIdToClassId)
 *    'L' object list: uint count + that many OIDs
 *    'W' string list: uint count + strings      'V' uint list: uint count + uints
 *  A list of values ends with 'z' (122). 'N' (78) where a value would start means failed / refused / no value.
 *
 *  Client -> runtime:
 *    'M' reqId classId methodId oid, arguments (tags 1..n in declaration order), 'z'    method call
 *    'G' reqId classId propId oid                                                      property request
 *    'S' string                                                                        subscription string
 *  Runtime -> client:
 *    'R' reqId, results (tags as the method reads them), 'z'    refused: 'R' reqId 'N' 'z'
 *    'G' reqId, one value with tag 1, or 'N' when the property has no value
 *    'E' classId oid eventId, arguments (tags 1..n in the order of the Args fields), 'z'
 *    'P' classId oid propId, one value with tag 1, or 'N' (update without value)
 *  OIDs are unique across classes; the Cyvotra root object is class 0, OID 0. The runtime answers a
 *  client's frames in order; a client has at most one request open (globalLock).
 *  Connect: TLS handshake, GetVersionString (Cyvotra method 28), then the 'S' frame.
 *
 * The reader thread reads every frame head. Events and property updates it dispatches itself (the Process
 * methods read the arguments on the reader thread). At 'R' or 'G' it hands the stream to the caller waiting
 * in SubmitMethodRequest / SubmitPropertyRequest and pauses until ResumeSocketReaderFromMethod /
 * ResumeSocketReaderFromPropRequest.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace ValriTec
{
    internal class SktTransport
    {
        SktCyvotra cyvotraRef;
        bool transportLog;
        TcpClient client;
        Stream stream;
        Thread reader;
        volatile bool closed = true;
        AutoResetEvent responseReady;
        AutoResetEvent readerResumed;
        object writeLock = new object();
        volatile uint pendingRequest;
        // the last two bytes read through ReadByte: in [type][tag] the type byte is previousByte
        internal int previousByte;
        int lastByte;

        internal SktTransport(SktCyvotra cyvotra, bool transportLog)
        {
            this.cyvotraRef = cyvotra;
            this.transportLog = transportLog;
        }

        internal void Open(TcpClient client, Stream stream)
        {
            this.client = client;
            this.stream = stream;
            responseReady = new AutoResetEvent(false);
            readerResumed = new AutoResetEvent(false);
            closed = false;
            reader = new Thread(ReadFrames);
            reader.IsBackground = true;
            reader.Name = "ValriTec reader";
            reader.Start();
        }

        internal void Close()
        {
            if (closed)
                return;
            closed = true;
            try
            {
                stream.Close();
                client.Close();
            }
            catch (Exception)
            {
            }
            responseReady.Set();
            readerResumed.Set();
        }

        internal bool IsOpen
        {
            get { return !closed; }
        }

        public int ReadByte()
        {
            if (closed)
                throw new IOException("The link to the runtime is closed.");
            int b = stream.ReadByte();
            if (b < 0)
                throw new IOException("The runtime closed the link.");
            previousByte = lastByte;
            lastByte = b;
            return b;
        }

        internal byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0)
                    throw new IOException("The runtime closed the link.");
                done += n;
            }
            return buffer;
        }

        internal uint ReadUint()
        {
            return BitConverter.ToUInt32(ReadBytes(4), 0);
        }

        void Send(byte[] frame)
        {
            if (closed)
                throw new IOException("The link to the runtime is closed.");
            lock (writeLock)
            {
                stream.Write(frame, 0, frame.Length);
                stream.Flush();
            }
        }

        void WaitForResponse()
        {
            responseReady.WaitOne();
            if (closed)
                throw new IOException("The link to the runtime is closed.");
        }

        public void SubmitMethodRequest(uint reqId)
        {
            if (transportLog)
                cyvotraRef.Log("-> method request " + reqId);
            pendingRequest = reqId;
            Send(cyvotraRef.encoder.EndRequest());
            WaitForResponse();
        }

        public void SubmitPropertyRequest(uint classId, int propId, uint oid)
        {
            pendingRequest = cyvotraRef.encoder.AddPropertyHeader(classId, propId, oid);
            if (transportLog)
                cyvotraRef.Log("-> property request " + classId + ":" + propId + " of " + oid);
            Send(cyvotraRef.encoder.TakeFrame());
            WaitForResponse();
        }

        internal void SubmitSubscription(string subscription)
        {
            Send(cyvotraRef.encoder.Subscription(subscription));
        }

        public bool PropResponseWasOk(int propId)
        {
            if (ReadByte() == 'N')
                return false;
            ReadByte();
            return true;
        }

        // a refused call is 'N' 'z': reads the 'z' and gives the stream back to the reader
        internal void EndRefusedResponse()
        {
            if (Thread.CurrentThread == reader || closed)
                return;
            ReadByte();
            ResumeSocketReaderFromMethod();
        }

        public void ResumeSocketReaderFromMethod()
        {
            readerResumed.Set();
        }

        public void ResumeSocketReaderFromPropRequest()
        {
            readerResumed.Set();
        }

        // events are processed on the reader thread itself, which goes on when the Process method returns
        public void ResumeSocketReaderFromEvent()
        {
        }

        void ReadFrames()
        {
            try
            {
                while (!closed)
                {
                    int kind = ReadByte();
                    if (kind == 'R' || kind == 'G')
                    {
                        uint reqId = ReadUint();
                        if (reqId != pendingRequest)
                            cyvotraRef.FatalError(string.Format("Response {0} received while waiting for {1}", reqId, pendingRequest));
                        responseReady.Set();
                        readerResumed.WaitOne();
                    }
                    else if (kind == 'E')
                    {
                        uint classId = ReadUint();
                        uint oid = ReadUint();
                        uint eventId = ReadUint();
                        if (transportLog)
                            cyvotraRef.Log("<- event " + eventId + " for " + classId + ":" + oid);
                        cyvotraRef.GetObject(classId, oid).DispatchEvent(eventId);
                    }
                    else if (kind == 'P')
                    {
                        uint classId = ReadUint();
                        uint oid = ReadUint();
                        uint propId = ReadUint();
                        if (transportLog)
                            cyvotraRef.Log("<- property " + propId + " for " + classId + ":" + oid);
                        SktObject obj = cyvotraRef.GetObject(classId, oid);
                        int marker = ReadByte();
                        if (marker == 'N')
                        {
                            obj.DispatchPropertyUpdate(propId, null, false);
                        }
                        else
                        {
                            ReadByte();
                            object value = cyvotraRef.decoder.DecodeValue(marker, marker == 'O' ? obj.MapPropIdToClassId(propId) : 0);
                            // enums are cast back from the boxed value: box them as Int32
                            if (marker == 'e')
                                value = (int)(uint)value;
                            obj.DispatchPropertyUpdate(propId, value, true);
                        }
                    }
                    else
                    {
                        cyvotraRef.FatalError(string.Format("Unexpected frame {0} from runtime", kind));
                    }
                }
            }
            catch (Exception e)
            {
                if (!closed)
                {
                    cyvotraRef.Log("Link to the runtime lost: " + e.Message);
                    Close();
                    cyvotraRef.LinkLost();
                }
            }
        }
    }
}
