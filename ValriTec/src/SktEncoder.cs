/*
 * Builds the frames the client sends to the runtime (wire format: top of SktTransport.cs). Callers hold
 * globalLock from AddMethodHeader to SubmitMethodRequest, so one frame is built at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ValriTec
{
    /// <summary>
    /// One reusable buffer holds the frame being built; each header call clears it, so a frame's
    /// parameters must follow its header before the next header or TakeFrame.
    /// </summary>
    internal class SktEncoder
    {
        MemoryStream frame = new MemoryStream();
        /// <summary>
        /// Incremented for each header, so the first request gets ID 1.
        /// </summary>
        uint lastRequestId;

        void WriteUint(uint value)
        {
            // Four bytes in the machine's byte order, matching the decoder's reads.
            frame.Write(BitConverter.GetBytes(value), 0, 4);
        }

        void WriteString(string value)
        {
            // Null is written as the empty string; the prefix is the UTF-8 byte count.
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? "");
            WriteUint((uint)bytes.Length);
            frame.Write(bytes, 0, bytes.Length);
        }

        void WriteHead(int type, int tag)
        {
            frame.WriteByte((byte)type);
            frame.WriteByte((byte)tag);
        }

        /// <summary>
        /// Header layout: one kind byte, then request ID, class ID, method or property ID and OID
        /// at four bytes each, 17 bytes in all.
        /// </summary>
        uint StartFrame(char kind, uint classId, uint id, uint oid)
        {
            frame.SetLength(0);
            lastRequestId++;
            frame.WriteByte((byte)kind);
            WriteUint(lastRequestId);
            WriteUint(classId);
            WriteUint(id);
            WriteUint(oid);
            return lastRequestId;
        }

        public uint AddMethodHeader(uint classId, int methodId, uint oid)
        {
            return StartFrame('M', classId, (uint)methodId, oid);
        }

        internal uint AddPropertyHeader(uint classId, int propId, uint oid)
        {
            return StartFrame('G', classId, (uint)propId, oid);
        }

        internal byte[] TakeFrame()
        {
            // Copying out and then resetting leaves the buffer empty for the next frame.
            byte[] bytes = frame.ToArray();
            frame.SetLength(0);
            return bytes;
        }

        internal byte[] EndRequest()
        {
            // 'z' is the end byte the decoder stops at.
            frame.WriteByte((byte)'z');
            return TakeFrame();
        }

        internal byte[] Subscription(string subscription)
        {
            // Clears the buffer, so any partly built frame is lost; this frame carries no request
            // ID.
            frame.SetLength(0);
            frame.WriteByte((byte)'S');
            WriteString(subscription);
            return TakeFrame();
        }

        public void AddStringParam(int tag, string value)
        {
            WriteHead('S', tag);
            WriteString(value);
        }

        public void AddFileNameParam(int tag, string value)
        {
            WriteHead('f', tag);
            WriteString(value);
        }

        public void AddBoolParam(int tag, bool value)
        {
            // The value lives in the type byte alone; DecodeBool reads it back from the byte
            // before the tag.
            WriteHead(value ? 'T' : 'F', tag);
        }

        public void AddUintParam(int tag, uint value)
        {
            WriteHead('u', tag);
            WriteUint(value);
        }

        public void AddIntParam(int tag, int value)
        {
            WriteHead('i', tag);
            // The bits are written unchanged: -1 goes out as FF FF FF FF.
            WriteUint((uint)value);
        }

        public void AddUint64Param(int tag, UInt64 value)
        {
            WriteHead('U', tag);
            frame.Write(BitConverter.GetBytes(value), 0, 8);
        }

        public void AddEnumParam(int tag, uint value)
        {
            WriteHead('e', tag);
            WriteUint(value);
        }

        public void AddPropkeyParam(int tag, int propKey)
        {
            WriteHead('k', tag);
            WriteUint((uint)propKey);
        }

        public void AddTimeStampParam(int tag, DateTime value)
        {
            WriteHead('t', tag);
            // Whole seconds since 1970 UTC: 2 January 1970 00:00 UTC becomes 86400.
            WriteUint((uint)(value.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
        }

        public void AddBinaryParam(int tag, byte[] value)
        {
            WriteHead('B', tag);
            // Null is sent as an empty payload of length 0.
            value = value ?? new byte[0];
            WriteUint((uint)value.Length);
            frame.Write(value, 0, value.Length);
        }

        public void AddStringListParam(int tag, List<string> value)
        {
            WriteHead('W', tag);
            value = value ?? new List<string>();
            // Elements follow with only their length prefixes and no type bytes; null sends a
            // count of 0.
            WriteUint((uint)value.Count);
            foreach (string s in value)
                WriteString(s);
        }

        public void AddObjectParam(int tag, SktObject value)
        {
            WriteHead('O', tag);
            // Null goes out as OID 0, which GetObject turns back into null.
            WriteUint(value == null ? 0 : value.OID);
        }
    }
}
