/*
 * Reads values from the runtime's frames (wire format: top of SktTransport.cs). The type byte of a value
 * has been read by the caller (or by DecodeMethodResponseArguments) before a Decode method reads its payload.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ValriTec
{
    /// <summary>
    /// All reads go through the transport's reader; apart from the connection reference the class
    /// keeps no state.
    /// </summary>
    internal class SktDecoder
    {
        SktCyvotra cyvotraRef;

        internal SktDecoder(SktCyvotra cyvotra)
        {
            this.cyvotraRef = cyvotra;
        }

        public uint DecodeUint()
        {
            return cyvotraRef.transport.ReadUint();
        }

        public int DecodeInt()
        {
            // Reads the same four bytes as DecodeUint and casts them to int, the counterpart of
            // AddIntParam.
            return (int)cyvotraRef.transport.ReadUint();
        }

        internal UInt64 DecodeUint64()
        {
            // Eight bytes in the machine's byte order, the same BitConverter order the encoder
            // writes.
            return BitConverter.ToUInt64(cyvotraRef.transport.ReadBytes(8), 0);
        }

        // a bool is its type byte ('T' or 'F'), read just before the tag
        public bool DecodeBool()
        {
            return cyvotraRef.transport.previousByte == 'T';
        }

        // the runtime never marks a bool as ending the response, so endOfResponse stays as it is
        public bool DecodeBool(ref bool endOfResponse)
        {
            return DecodeBool();
        }

        public string DecodeString()
        {
            // The prefix counts UTF-8 bytes, not characters: "é" arrives with count 2.
            int count = (int)DecodeUint();
            return Encoding.UTF8.GetString(cyvotraRef.transport.ReadBytes(count));
        }

        public string DecodeXML()
        {
            return DecodeString();
        }

        public byte[] DecodeBinary()
        {
            return cyvotraRef.transport.ReadBytes((int)DecodeUint());
        }

        public List<string> DecodeStringList()
        {
            uint count = DecodeUint();
            List<string> list = new List<string>();
            // Elements carry no type byte or tag, only their own length prefix; a count of 0 gives
            // an empty list.
            for (uint i = 0; i < count; i++)
                list.Add(DecodeString());
            return list;
        }

        public List<uint> DecodeUintList()
        {
            uint count = DecodeUint();
            List<uint> list = new List<uint>();
            for (uint i = 0; i < count; i++)
                list.Add(DecodeUint());
            return list;
        }

        public SktObject DecodeObject(uint classId)
        {
            // OID 0 yields null and class 0 the connection itself, through GetObject.
            return cyvotraRef.GetObject(classId, DecodeUint());
        }

        public SktObjectList DecodeObjectList(uint classId)
        {
            uint count = DecodeUint();
            // Every element shares the list's class ID; the concrete list type comes from
            // CreateObjectList.
            SktObjectList list = cyvotraRef.CreateObjectList(classId);
            for (uint i = 0; i < count; i++)
                list.Add(DecodeObject(classId));
            return list;
        }

        // decodes the payload of a value by its type byte; numbers come back as UInt32, Int32 or UInt64
        internal object DecodeValue(int marker, uint classId)
        {
            // 'T' and 'F' carry no payload; 'u', 'e', 't' and 'k' share the four-byte form the
            // encoder uses for uint, enum, timestamp and propkey values.
            switch (marker)
            {
                case 'T':
                    return true;
                case 'F':
                    return false;
                case 'u':
                case 'e':
                case 't':
                case 'k':
                    return DecodeUint();
                case 'i':
                    return DecodeInt();
                case 'U':
                    return DecodeUint64();
                case 'S':
                case 'X':
                case 'f':
                    return DecodeString();
                case 'B':
                    return DecodeBinary();
                case 'O':
                    return DecodeObject(classId);
                case 'L':
                    return DecodeObjectList(classId);
                case 'W':
                    return DecodeStringList();
                case 'V':
                    return DecodeUintList();
                default:
                    // FatalError throws, so the return below is not reached.
                    cyvotraRef.FatalError(string.Format("Unknown value type {0} from runtime", marker));
                    return null;
            }
        }

        public void DecodeMethodResponseArguments(int count, ref object[] results, uint[] classIds, ref Dictionary<uint, uint> tagToIndex, string methodName)
        {
            while (true)
            {
                // Each argument is a type byte, a tag byte and a payload; 122 is 'z', the end byte
                // EndRequest also writes, and 78 is 'N', a refusal on which Error throws.
                int marker = cyvotraRef.transport.ReadByte();
                if (marker == 122)
                    break;
                if (marker == 78)
                    cyvotraRef.Error(methodName + " failed.");
                int tag = cyvotraRef.transport.ReadByte();
                uint index;
                // The tag maps to a 1-based slot: with tag 3 mapped to 2, the value goes to
                // results[1], decoded with classIds[1]. Arguments may arrive in any order, and
                // slots the runtime skips keep the caller's placeholder.
                if (!tagToIndex.TryGetValue((uint)tag, out index) || index < 1 || index > count)
                    cyvotraRef.FatalError(string.Format("Got unexpected response argument {0} from runtime in {1}", tag, methodName));
                object placeholder = results[index - 1];
                object value = DecodeValue(marker, classIds[index - 1]);
                // store the type the caller casts back to (the placeholder's type)
                if (placeholder is DateTime)
                    value = cyvotraRef.UnixTimestampToDateTime((uint)value);
                else if (placeholder is Enum)
                    value = Enum.ToObject(placeholder.GetType(), value);
                else if (placeholder is int || placeholder is uint || placeholder is UInt64)
                    value = Convert.ChangeType(value, placeholder.GetType());
                results[index - 1] = value;
            }
            // Reached only after 'z'; on a refusal the reader is resumed through
            // EndRefusedResponse inside Error instead.
            cyvotraRef.transport.ResumeSocketReaderFromMethod();
        }

        public void DecodeMethodResponseWithNoArguments(string methodName)
        {
            // A call with no outputs expects exactly one byte: 'z' (122) for success, 'N' (78) for
            // a refusal, and anything else closes the link.
            int marker = cyvotraRef.transport.ReadByte();
            if (marker == 78)
                cyvotraRef.Error(methodName + " failed.");
            else if (marker != 122)
                cyvotraRef.FatalError(string.Format("Got unexpected response from runtime in {0}", methodName));
            cyvotraRef.transport.ResumeSocketReaderFromMethod();
        }
    }
}
