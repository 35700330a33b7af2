// Stand-in for the protocol-buffers runtime (not shipped with the project): reads the wire format from bytes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// What generated messages read from: tags, scalar values, nested messages and repeated fields.
    /// </summary>
    public interface ICodedInputStream
    {
        bool IsAtEnd { get; }
        bool ReadTag(out uint fieldTag);
        bool ReadTag(out uint fieldTag, out string fieldName);
        bool PeekNextTag(out uint fieldTag);
        void CheckLastTagZero();
        bool SkipField();

        bool ReadInt32(out int value);
        bool ReadInt32<T>(ref T value);
        bool ReadInt64(out long value);
        bool ReadInt64<T>(ref T value);
        bool ReadUInt32(out uint value);
        bool ReadUInt64(out ulong value);
        bool ReadSInt32(out int value);
        bool ReadSInt64(out long value);
        bool ReadFixed32(out uint value);
        bool ReadFixed64(out ulong value);
        bool ReadSFixed32(out int value);
        bool ReadSFixed64(out long value);
        bool ReadFloat(out float value);
        bool ReadFloat<T>(ref T value);
        bool ReadDouble(out double value);
        bool ReadBool(out bool value);
        bool ReadBool<T>(ref T value);
        bool ReadString(out string value);
        bool ReadString<T>(ref T value);
        bool ReadBytes(out ByteString value);
        bool ReadEnum<T>(ref T value) where T : struct;
        bool ReadEnum<T>(ref T value, out object unknown) where T : struct;

        T ReadMessage<T>(T prototype, ExtensionRegistry extensionRegistry) where T : IMessageLite;
        void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry);

        ReadOnlyCollection<T> ReadMessageArray<T>(uint fieldTag, T prototype, ExtensionRegistry extensionRegistry) where T : IMessageLite;
        void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T prototype, ExtensionRegistry extensionRegistry) where T : IMessageLite;
        ReadOnlyCollection<int> ReadInt32Array(uint fieldTag);
        void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list);
        ReadOnlyCollection<long> ReadInt64Array(uint fieldTag);
        ReadOnlyCollection<float> ReadFloatArray(uint fieldTag);
        ReadOnlyCollection<string> ReadStringArray(uint fieldTag);
        void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list);
        ReadOnlyCollection<T> ReadEnumArray<T>(uint fieldTag) where T : struct;
    }

    public sealed class CodedInputStream : ICodedInputStream
    {
        /// <summary>
        /// The library class lets callers change this recursion limit (64 by default) and also caps
        /// the total bytes read, 64 MB by default, throwing once past it; this stub has a fixed
        /// limit and no byte cap.
        /// </summary>
        private const int RecursionLimit = 64;

        private readonly byte[] buffer;
        private readonly int start;
        private readonly int end;
        private int pos;
        private int currentLimit;
        private int recursionDepth;
        private uint lastTag;
        private bool hasNextTag;
        private uint nextTag;

        private CodedInputStream(byte[] buffer, int offset, int length)
        {
            this.buffer = buffer;
            start = offset;
            end = offset + length;
            pos = offset;
            currentLimit = end;
        }

        public static CodedInputStream CreateInstance(byte[] data)
        {
            return new CodedInputStream(data, 0, data.Length);
        }

        public static CodedInputStream CreateInstance(byte[] data, int offset, int length)
        {
            return new CodedInputStream(data, offset, length);
        }

        /// <summary>
        /// Reads the whole stream up front.
        /// </summary>
        public static CodedInputStream CreateInstance(Stream input)
        {
            // The library class does not copy the stream first: it reads it in buffered chunks as
            // fields are consumed.
            MemoryStream copy = new MemoryStream();
            input.CopyTo(copy);
            return CreateInstance(copy.ToArray());
        }

        /// <summary>
        /// Byte offset from the start of the data. After PeekNextTag it lies past the peeked tag.
        /// </summary>
        public long Position
        {
            get { return pos - start; }
        }

        /// <summary>
        /// Moves to the given offset from the start of the data, dropping any limit and peeked tag.
        /// </summary>
        public void Reset(int offset)
        {
            pos = start + offset;
            currentLimit = end;
            hasNextTag = false;
            lastTag = 0;
            recursionDepth = 0;
        }

        public bool IsAtEnd
        {
            get { return !hasNextTag && pos >= currentLimit; }
        }

        #region Tags

        public bool ReadTag(out uint fieldTag)
        {
            if (hasNextTag)
            {
                fieldTag = nextTag;
                lastTag = fieldTag;
                hasNextTag = false;
                return true;
            }
            if (pos >= currentLimit)
            {
                fieldTag = 0;
                lastTag = 0;
                return false;
            }
            fieldTag = ReadRawVarint32();
            lastTag = fieldTag;
            if (WireFormat.GetTagFieldNumber(fieldTag) == 0)
            {
                throw InvalidProtocolBufferException.InvalidTag();
            }
            return true;
        }

        /// <summary>
        /// Binary input carries no field names, so the name is always null.
        /// </summary>
        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            return ReadTag(out fieldTag);
        }

        /// <summary>
        /// Reads the next tag and keeps it for the next ReadTag; false at the end of the data or
        /// the current message.
        /// </summary>
        public bool PeekNextTag(out uint fieldTag)
        {
            if (hasNextTag)
            {
                fieldTag = nextTag;
                return true;
            }
            uint saved = lastTag;
            if (!ReadTag(out fieldTag))
            {
                lastTag = saved;
                return false;
            }
            lastTag = saved;
            nextTag = fieldTag;
            hasNextTag = true;
            return true;
        }

        /// <summary>
        /// A message ends either at the end of its bytes (last tag 0) or at an end-group tag.
        /// </summary>
        public void CheckLastTagZero()
        {
            if (lastTag != 0 && !WireFormat.IsEndGroupTag(lastTag))
            {
                throw InvalidProtocolBufferException.InvalidEndTag();
            }
        }

        /// <summary>
        /// Skips the value of the field whose tag was read last; false for an end-group tag.
        /// </summary>
        public bool SkipField()
        {
            uint tag = lastTag;
            switch (WireFormat.GetTagWireType(tag))
            {
                case WireFormat.WireType.Varint:
                    ReadRawVarint64();
                    return true;
                case WireFormat.WireType.Fixed64:
                    SkipRawBytes(8);
                    return true;
                case WireFormat.WireType.LengthDelimited:
                    SkipRawBytes(ReadLength());
                    return true;
                case WireFormat.WireType.StartGroup:
                    EnterNesting();
                    uint inner;
                    while (ReadTag(out inner))
                    {
                        if (!SkipField())
                        {
                            break;
                        }
                    }
                    recursionDepth--;
                    if (lastTag != WireFormat.MakeTag(WireFormat.GetTagFieldNumber(tag), WireFormat.WireType.EndGroup))
                    {
                        throw InvalidProtocolBufferException.InvalidEndTag();
                    }
                    return true;
                case WireFormat.WireType.EndGroup:
                    return false;
                case WireFormat.WireType.Fixed32:
                    SkipRawBytes(4);
                    return true;
                default:
                    throw InvalidProtocolBufferException.InvalidWireType();
            }
        }

        #endregion

        #region Scalars

        public bool ReadInt32(out int value)
        {
            value = (int) ReadRawVarint64();
            return true;
        }

        /// <summary>
        /// The builder-style messages pass the field by ref; T is always int.
        /// </summary>
        public bool ReadInt32<T>(ref T value)
        {
            int read;
            ReadInt32(out read);
            value = (T) (object) read;
            return true;
        }

        public bool ReadInt64(out long value)
        {
            value = (long) ReadRawVarint64();
            return true;
        }

        /// <summary>
        /// The builder-style messages pass the field by ref; T is always long.
        /// </summary>
        public bool ReadInt64<T>(ref T value)
        {
            long read;
            ReadInt64(out read);
            value = (T) (object) read;
            return true;
        }

        public bool ReadUInt32(out uint value)
        {
            value = (uint) ReadRawVarint64();
            return true;
        }

        public bool ReadUInt64(out ulong value)
        {
            value = ReadRawVarint64();
            return true;
        }

        public bool ReadSInt32(out int value)
        {
            uint n = (uint) ReadRawVarint64();
            value = (int) (n >> 1) ^ -(int) (n & 1);
            return true;
        }

        public bool ReadSInt64(out long value)
        {
            ulong n = ReadRawVarint64();
            value = (long) (n >> 1) ^ -(long) (n & 1);
            return true;
        }

        public bool ReadFixed32(out uint value)
        {
            value = ReadRawLittleEndian32();
            return true;
        }

        public bool ReadFixed64(out ulong value)
        {
            value = ReadRawLittleEndian64();
            return true;
        }

        public bool ReadSFixed32(out int value)
        {
            value = (int) ReadRawLittleEndian32();
            return true;
        }

        public bool ReadSFixed64(out long value)
        {
            value = (long) ReadRawLittleEndian64();
            return true;
        }

        public bool ReadFloat(out float value)
        {
            value = BitConverter.Int32BitsToSingle((int) ReadRawLittleEndian32());
            return true;
        }

        /// <summary>
        /// The builder-style messages pass the field by ref; T is always float.
        /// </summary>
        public bool ReadFloat<T>(ref T value)
        {
            float read;
            ReadFloat(out read);
            value = (T) (object) read;
            return true;
        }

        public bool ReadDouble(out double value)
        {
            value = BitConverter.Int64BitsToDouble((long) ReadRawLittleEndian64());
            return true;
        }

        public bool ReadBool(out bool value)
        {
            value = ReadRawVarint64() != 0;
            return true;
        }

        /// <summary>
        /// The builder-style messages pass the field by ref; T is always bool.
        /// </summary>
        public bool ReadBool<T>(ref T value)
        {
            bool read;
            ReadBool(out read);
            value = (T) (object) read;
            return true;
        }

        public bool ReadString(out string value)
        {
            int length = ReadLength();
            CheckAvailable(length);
            value = Encoding.UTF8.GetString(buffer, pos, length);
            pos += length;
            return true;
        }

        /// <summary>
        /// The builder-style messages pass the field by ref; T is always string.
        /// </summary>
        public bool ReadString<T>(ref T value)
        {
            string read;
            ReadString(out read);
            value = (T) (object) read;
            return true;
        }

        public bool ReadBytes(out ByteString value)
        {
            value = ByteString.Attach(ReadRawBytes(ReadLength()));
            return true;
        }

        /// <summary>
        /// A number that the enum does not define leaves the value unchanged and returns false.
        /// </summary>
        public bool ReadEnum<T>(ref T value) where T : struct
        {
            object unknown;
            return ReadEnum(ref value, out unknown);
        }

        public bool ReadEnum<T>(ref T value, out object unknown) where T : struct
        {
            int number = (int) ReadRawVarint64();
            if (Enum.IsDefined(typeof(T), number))
            {
                value = (T) Enum.ToObject(typeof(T), number);
                unknown = null;
                return true;
            }
            unknown = number;
            return false;
        }

        #endregion

        #region Messages

        public T ReadMessage<T>(T prototype, ExtensionRegistry extensionRegistry) where T : IMessageLite
        {
            int oldLimit = PushLimit(ReadLength());
            EnterNesting();
            T message = (T) prototype.Create(this, extensionRegistry);
            recursionDepth--;
            PopLimit(oldLimit);
            return message;
        }

        public void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry)
        {
            int oldLimit = PushLimit(ReadLength());
            EnterNesting();
            builder.WeakMergeFrom(this, extensionRegistry);
            CheckLastTagZero();
            recursionDepth--;
            PopLimit(oldLimit);
        }

        #endregion

        #region Repeated fields

        /// <summary>
        /// Reads the value after the tag just read, and every following value with the same tag.
        /// </summary>
        public ReadOnlyCollection<T> ReadMessageArray<T>(uint fieldTag, T prototype, ExtensionRegistry extensionRegistry) where T : IMessageLite
        {
            List<T> list = new List<T>();
            ReadMessageArray(fieldTag, null, list, prototype, extensionRegistry);
            return new ReadOnlyCollection<T>(list);
        }

        public void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T prototype, ExtensionRegistry extensionRegistry) where T : IMessageLite
        {
            do
            {
                list.Add(ReadMessage(prototype, extensionRegistry));
            }
            while (ContinueArray(fieldTag));
        }

        public ReadOnlyCollection<int> ReadInt32Array(uint fieldTag)
        {
            List<int> list = new List<int>();
            ReadInt32Array(fieldTag, null, list);
            return new ReadOnlyCollection<int>(list);
        }

        public void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list)
        {
            ReadScalarArray(fieldTag, list, delegate { return (int) ReadRawVarint64(); });
        }

        public ReadOnlyCollection<long> ReadInt64Array(uint fieldTag)
        {
            List<long> list = new List<long>();
            ReadScalarArray(fieldTag, list, delegate { return (long) ReadRawVarint64(); });
            return new ReadOnlyCollection<long>(list);
        }

        public ReadOnlyCollection<float> ReadFloatArray(uint fieldTag)
        {
            List<float> list = new List<float>();
            ReadScalarArray(fieldTag, list, delegate { return BitConverter.Int32BitsToSingle((int) ReadRawLittleEndian32()); });
            return new ReadOnlyCollection<float>(list);
        }

        /// <summary>
        /// Enum numbers that T does not define are dropped.
        /// </summary>
        public ReadOnlyCollection<T> ReadEnumArray<T>(uint fieldTag) where T : struct
        {
            List<int> numbers = new List<int>();
            ReadScalarArray(fieldTag, numbers, delegate { return (int) ReadRawVarint64(); });
            List<T> list = new List<T>();
            foreach (int number in numbers)
            {
                if (Enum.IsDefined(typeof(T), number))
                {
                    list.Add((T) Enum.ToObject(typeof(T), number));
                }
            }
            return new ReadOnlyCollection<T>(list);
        }

        public ReadOnlyCollection<string> ReadStringArray(uint fieldTag)
        {
            List<string> list = new List<string>();
            ReadStringArray(fieldTag, null, list);
            return new ReadOnlyCollection<string>(list);
        }

        public void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list)
        {
            do
            {
                string value;
                ReadString(out value);
                list.Add(value);
            }
            while (ContinueArray(fieldTag));
        }

        /// <summary>
        /// Accepts both forms of a repeated scalar: one value per tag, or a length-delimited packed
        /// run; following tags of the same field in either form are read too.
        /// </summary>
        private void ReadScalarArray<T>(uint fieldTag, ICollection<T> list, Func<T> readOne)
        {
            int fieldNumber = WireFormat.GetTagFieldNumber(fieldTag);
            uint packedTag = WireFormat.MakeTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            uint tag = fieldTag;
            while (true)
            {
                if (tag == packedTag)
                {
                    int oldLimit = PushLimit(ReadLength());
                    while (pos < currentLimit)
                    {
                        list.Add(readOne());
                    }
                    PopLimit(oldLimit);
                }
                else
                {
                    list.Add(readOne());
                }
                uint next;
                if (!PeekNextTag(out next) || WireFormat.GetTagFieldNumber(next) != fieldNumber || WireFormat.IsEndGroupTag(next) || next == WireFormat.MakeTag(fieldNumber, WireFormat.WireType.StartGroup))
                {
                    return;
                }
                ReadTag(out tag);
            }
        }

        private bool ContinueArray(uint fieldTag)
        {
            uint next;
            if (PeekNextTag(out next) && next == fieldTag)
            {
                ReadTag(out next);
                return true;
            }
            return false;
        }

        #endregion

        #region Raw reading

        public uint ReadRawVarint32()
        {
            return (uint) ReadRawVarint64();
        }

        /// <summary>
        /// Up to ten bytes, seven bits each, low bits first; a negative int32 takes all ten.
        /// </summary>
        public ulong ReadRawVarint64()
        {
            ulong result = 0;
            for (int shift = 0; shift < 70; shift += 7)
            {
                CheckAvailable(1);
                byte b = buffer[pos++];
                result |= (ulong) (b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                {
                    return result;
                }
            }
            throw InvalidProtocolBufferException.MalformedVarint();
        }

        public uint ReadRawLittleEndian32()
        {
            CheckAvailable(4);
            uint value = (uint) (buffer[pos] | buffer[pos + 1] << 8 | buffer[pos + 2] << 16 | buffer[pos + 3] << 24);
            pos += 4;
            return value;
        }

        public ulong ReadRawLittleEndian64()
        {
            ulong low = ReadRawLittleEndian32();
            ulong high = ReadRawLittleEndian32();
            return low | high << 32;
        }

        public byte[] ReadRawBytes(int size)
        {
            CheckAvailable(size);
            byte[] bytes = new byte[size];
            Buffer.BlockCopy(buffer, pos, bytes, 0, size);
            pos += size;
            return bytes;
        }

        public void SkipRawBytes(int size)
        {
            CheckAvailable(size);
            pos += size;
        }

        public int PushLimit(int byteLimit)
        {
            CheckAvailable(byteLimit);
            int oldLimit = currentLimit;
            currentLimit = pos + byteLimit;
            return oldLimit;
        }

        public void PopLimit(int oldLimit)
        {
            // The library class only restores the old limit here; this stub also throws
            // TruncatedMessage when the bytes inside the limit were not all consumed, so a nested
            // message or packed run that ends early fails here.
            if (pos != currentLimit)
            {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
            currentLimit = oldLimit;
        }

        private int ReadLength()
        {
            int length = (int) ReadRawVarint64();
            if (length < 0)
            {
                throw InvalidProtocolBufferException.NegativeSize();
            }
            return length;
        }

        private void CheckAvailable(int size)
        {
            if (size < 0)
            {
                throw InvalidProtocolBufferException.NegativeSize();
            }
            if (hasNextTag || currentLimit - pos < size)
            {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
        }

        private void EnterNesting()
        {
            if (++recursionDepth > RecursionLimit)
            {
                throw InvalidProtocolBufferException.RecursionLimitExceeded();
            }
        }

        #endregion
    }
}
