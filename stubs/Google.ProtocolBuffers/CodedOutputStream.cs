// Stand-in for the protocol-buffers runtime (not shipped with the project): writes the wire format to a stream.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// What generated messages write to. The overloads with a field name serve the builder-style
    /// messages; binary output ignores the name. Repeated fields are written one tag per value.
    /// </summary>
    public interface ICodedOutputStream
    {
        void WriteTag(int fieldNumber, WireFormat.WireType type);
        void WriteInt32(int fieldNumber, int value);
        void WriteInt32(int fieldNumber, string fieldName, int value);
        void WriteInt64(int fieldNumber, long value);
        void WriteInt64(int fieldNumber, string fieldName, long value);
        void WriteUInt32(int fieldNumber, uint value);
        void WriteUInt64(int fieldNumber, ulong value);
        void WriteSInt32(int fieldNumber, int value);
        void WriteSInt64(int fieldNumber, long value);
        void WriteFixed32(int fieldNumber, uint value);
        void WriteFixed64(int fieldNumber, ulong value);
        void WriteSFixed32(int fieldNumber, int value);
        void WriteSFixed64(int fieldNumber, long value);
        void WriteFloat(int fieldNumber, float value);
        void WriteFloat(int fieldNumber, string fieldName, float value);
        void WriteDouble(int fieldNumber, double value);
        void WriteBool(int fieldNumber, bool value);
        void WriteBool(int fieldNumber, string fieldName, bool value);
        void WriteString(int fieldNumber, string value);
        void WriteString(int fieldNumber, string fieldName, string value);
        void WriteBytes(int fieldNumber, ByteString value);
        void WriteEnum(int fieldNumber, int value, object rawValue);
        void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue);
        void WriteMessage(int fieldNumber, IMessageLite value);
        void WriteMessage(int fieldNumber, string fieldName, IMessageLite value);

        void WriteInt32Array(int fieldNumber, IEnumerable<int> list);
        void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list);
        void WriteInt64Array(int fieldNumber, IEnumerable<long> list);
        void WriteFloatArray(int fieldNumber, IEnumerable<float> list);
        void WriteStringArray(int fieldNumber, IEnumerable<string> list);
        void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list);
        void WriteEnumArray<T>(int fieldNumber, IEnumerable<T> list) where T : struct, IConvertible;
        void WriteMessageArray<T>(int fieldNumber, IEnumerable<T> list) where T : IMessageLite;
        void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite;

        void Flush();
    }

    public sealed class CodedOutputStream : ICodedOutputStream
    {
        private readonly Stream output;
        private readonly byte[] buffer = new byte[4096];
        private int position;

        private CodedOutputStream(Stream output)
        {
            this.output = output;
        }

        public static CodedOutputStream CreateInstance(Stream output)
        {
            return new CodedOutputStream(output);
        }

        #region Fields

        public void WriteTag(int fieldNumber, WireFormat.WireType type)
        {
            WriteRawVarint32(WireFormat.MakeTag(fieldNumber, type));
        }

        public void WriteInt32(int fieldNumber, int value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteInt32NoTag(value);
        }

        public void WriteInt32(int fieldNumber, string fieldName, int value)
        {
            WriteInt32(fieldNumber, value);
        }

        public void WriteInt64(int fieldNumber, long value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64((ulong) value);
        }

        public void WriteInt64(int fieldNumber, string fieldName, long value)
        {
            WriteInt64(fieldNumber, value);
        }

        public void WriteUInt32(int fieldNumber, uint value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint32(value);
        }

        public void WriteUInt64(int fieldNumber, ulong value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64(value);
        }

        public void WriteSInt32(int fieldNumber, int value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint32(EncodeZigZag32(value));
        }

        public void WriteSInt64(int fieldNumber, long value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64(EncodeZigZag64(value));
        }

        public void WriteFixed32(int fieldNumber, uint value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed32);
            WriteRawLittleEndian32(value);
        }

        public void WriteFixed64(int fieldNumber, ulong value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed64);
            WriteRawLittleEndian64(value);
        }

        public void WriteSFixed32(int fieldNumber, int value)
        {
            WriteFixed32(fieldNumber, (uint) value);
        }

        public void WriteSFixed64(int fieldNumber, long value)
        {
            WriteFixed64(fieldNumber, (ulong) value);
        }

        public void WriteFloat(int fieldNumber, float value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed32);
            WriteRawLittleEndian32((uint) BitConverter.SingleToInt32Bits(value));
        }

        public void WriteFloat(int fieldNumber, string fieldName, float value)
        {
            WriteFloat(fieldNumber, value);
        }

        public void WriteDouble(int fieldNumber, double value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed64);
            WriteRawLittleEndian64((ulong) BitConverter.DoubleToInt64Bits(value));
        }

        public void WriteBool(int fieldNumber, bool value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawByte(value ? (byte) 1 : (byte) 0);
        }

        public void WriteBool(int fieldNumber, string fieldName, bool value)
        {
            WriteBool(fieldNumber, value);
        }

        /// <summary>
        /// A null string is an absent field and writes nothing, so it reads back as null.
        /// </summary>
        public void WriteString(int fieldNumber, string value)
        {
            // The library class has no such check: it writes the tag and then fails on a null
            // string.
            if (value == null)
            {
                return;
            }
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            WriteRawVarint32((uint) bytes.Length);
            WriteRawBytes(bytes);
        }

        public void WriteString(int fieldNumber, string fieldName, string value)
        {
            WriteString(fieldNumber, value);
        }

        public void WriteBytes(int fieldNumber, ByteString value)
        {
            // The library class likewise writes the tag and then fails on null bytes, where this
            // stub writes nothing.
            if (value == null)
            {
                return;
            }
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteRawVarint32((uint) value.Length);
            WriteRawBytes(value.RawBytes);
        }

        public void WriteEnum(int fieldNumber, int value, object rawValue)
        {
            WriteInt32(fieldNumber, value);
        }

        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue)
        {
            WriteInt32(fieldNumber, value);
        }

        /// <summary>
        /// The length prefix is the count of bytes the message actually writes. A null message is
        /// an absent field.
        /// </summary>
        public void WriteMessage(int fieldNumber, IMessageLite value)
        {
            // The library class takes the length prefix from SerializedSize and then has the
            // message write itself into this stream, so a null message fails there instead of
            // being skipped.
            if (value == null)
            {
                return;
            }
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            byte[] bytes = value.ToByteArray();
            WriteRawVarint32((uint) bytes.Length);
            WriteRawBytes(bytes);
        }

        public void WriteMessage(int fieldNumber, string fieldName, IMessageLite value)
        {
            WriteMessage(fieldNumber, value);
        }

        #endregion

        #region Repeated fields

        public void WriteInt32Array(int fieldNumber, IEnumerable<int> list)
        {
            foreach (int value in list)
            {
                WriteInt32(fieldNumber, value);
            }
        }

        public void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list)
        {
            WriteInt32Array(fieldNumber, list);
        }

        public void WriteInt64Array(int fieldNumber, IEnumerable<long> list)
        {
            foreach (long value in list)
            {
                WriteInt64(fieldNumber, value);
            }
        }

        public void WriteFloatArray(int fieldNumber, IEnumerable<float> list)
        {
            foreach (float value in list)
            {
                WriteFloat(fieldNumber, value);
            }
        }

        public void WriteStringArray(int fieldNumber, IEnumerable<string> list)
        {
            foreach (string value in list)
            {
                WriteString(fieldNumber, value ?? "");
            }
        }

        public void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list)
        {
            WriteStringArray(fieldNumber, list);
        }

        public void WriteEnumArray<T>(int fieldNumber, IEnumerable<T> list) where T : struct, IConvertible
        {
            foreach (T value in list)
            {
                WriteInt32(fieldNumber, value.ToInt32(null));
            }
        }

        public void WriteMessageArray<T>(int fieldNumber, IEnumerable<T> list) where T : IMessageLite
        {
            foreach (T value in list)
            {
                WriteMessage(fieldNumber, value);
            }
        }

        public void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite
        {
            WriteMessageArray(fieldNumber, list);
        }

        #endregion

        #region Raw writing

        public void WriteInt32NoTag(int value)
        {
            if (value >= 0)
            {
                WriteRawVarint32((uint) value);
            }
            else
            {
                // A negative int32 is sign-extended to 64 bits: ten bytes.
                WriteRawVarint64((ulong) (long) value);
            }
        }

        public void WriteRawVarint32(uint value)
        {
            WriteRawVarint64(value);
        }

        public void WriteRawVarint64(ulong value)
        {
            while (value > 0x7F)
            {
                WriteRawByte((byte) ((value & 0x7F) | 0x80));
                value >>= 7;
            }
            WriteRawByte((byte) value);
        }

        public void WriteRawLittleEndian32(uint value)
        {
            WriteRawByte((byte) value);
            WriteRawByte((byte) (value >> 8));
            WriteRawByte((byte) (value >> 16));
            WriteRawByte((byte) (value >> 24));
        }

        public void WriteRawLittleEndian64(ulong value)
        {
            WriteRawLittleEndian32((uint) value);
            WriteRawLittleEndian32((uint) (value >> 32));
        }

        public void WriteRawByte(byte value)
        {
            if (position == buffer.Length)
            {
                Flush();
            }
            buffer[position++] = value;
        }

        public void WriteRawBytes(byte[] bytes)
        {
            Flush();
            output.Write(bytes, 0, bytes.Length);
        }

        public void Flush()
        {
            if (position > 0)
            {
                output.Write(buffer, 0, position);
                position = 0;
            }
        }

        public static uint EncodeZigZag32(int n)
        {
            return (uint) ((n << 1) ^ (n >> 31));
        }

        public static ulong EncodeZigZag64(long n)
        {
            return (ulong) ((n << 1) ^ (n >> 63));
        }

        #endregion

        #region Sizes

        public static int ComputeRawVarint32Size(uint value)
        {
            return ComputeRawVarint64Size(value);
        }

        public static int ComputeRawVarint64Size(ulong value)
        {
            int size = 1;
            while (value > 0x7F)
            {
                value >>= 7;
                size++;
            }
            return size;
        }

        public static int ComputeTagSize(int fieldNumber)
        {
            return ComputeRawVarint32Size(WireFormat.MakeTag(fieldNumber, 0));
        }

        public static int ComputeInt32SizeNoTag(int value)
        {
            return value >= 0 ? ComputeRawVarint32Size((uint) value) : 10;
        }

        public static int ComputeInt32Size(int fieldNumber, int value)
        {
            return ComputeTagSize(fieldNumber) + ComputeInt32SizeNoTag(value);
        }

        public static int ComputeInt64SizeNoTag(long value)
        {
            return ComputeRawVarint64Size((ulong) value);
        }

        public static int ComputeInt64Size(int fieldNumber, long value)
        {
            return ComputeTagSize(fieldNumber) + ComputeInt64SizeNoTag(value);
        }

        public static int ComputeSInt32Size(int fieldNumber, int value)
        {
            return ComputeTagSize(fieldNumber) + ComputeRawVarint32Size(EncodeZigZag32(value));
        }

        public static int ComputeSInt64Size(int fieldNumber, long value)
        {
            return ComputeTagSize(fieldNumber) + ComputeRawVarint64Size(EncodeZigZag64(value));
        }

        public static int ComputeFloatSize(int fieldNumber, float value)
        {
            return ComputeTagSize(fieldNumber) + 4;
        }

        public static int ComputeDoubleSize(int fieldNumber, double value)
        {
            return ComputeTagSize(fieldNumber) + 8;
        }

        public static int ComputeBoolSize(int fieldNumber, bool value)
        {
            return ComputeTagSize(fieldNumber) + 1;
        }

        public static int ComputeEnumSizeNoTag(int value)
        {
            return ComputeInt32SizeNoTag(value);
        }

        public static int ComputeEnumSize(int fieldNumber, int value)
        {
            return ComputeInt32Size(fieldNumber, value);
        }

        public static int ComputeStringSizeNoTag(string value)
        {
            // Counting null as zero bytes differs from the library class, which fails on a null
            // string here.
            int length = value == null ? 0 : Encoding.UTF8.GetByteCount(value);
            return ComputeRawVarint32Size((uint) length) + length;
        }

        public static int ComputeStringSize(int fieldNumber, string value)
        {
            return value == null ? 0 : ComputeTagSize(fieldNumber) + ComputeStringSizeNoTag(value);
        }

        public static int ComputeBytesSize(int fieldNumber, ByteString value)
        {
            return value == null ? 0 : ComputeTagSize(fieldNumber) + ComputeRawVarint32Size((uint) value.Length) + value.Length;
        }

        public static int ComputeMessageSizeNoTag(IMessageLite value)
        {
            int size = value.SerializedSize;
            return ComputeRawVarint32Size((uint) size) + size;
        }

        public static int ComputeMessageSize(int fieldNumber, IMessageLite value)
        {
            // The library class reads SerializedSize without a null check, so a null message fails
            // there rather than sizing as 0.
            return value == null ? 0 : ComputeTagSize(fieldNumber) + ComputeMessageSizeNoTag(value);
        }

        #endregion
    }
}
