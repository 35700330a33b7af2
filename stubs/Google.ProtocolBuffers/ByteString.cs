// Stand-in for the protocol-buffers runtime (not shipped with the project): an immutable byte sequence.
using System;
using System.Text;

namespace Google.ProtocolBuffers
{
    public sealed class ByteString : IEquatable<ByteString>
    {
        private static readonly ByteString empty = new ByteString(new byte[0]);
        private readonly byte[] bytes;

        private ByteString(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public static ByteString Empty
        {
            get { return empty; }
        }

        public int Length
        {
            get { return bytes.Length; }
        }

        public bool IsEmpty
        {
            get { return bytes.Length == 0; }
        }

        public byte this[int index]
        {
            get { return bytes[index]; }
        }

        public static ByteString CopyFrom(byte[] data)
        {
            return new ByteString((byte[]) data.Clone());
        }

        public static ByteString CopyFrom(byte[] data, int offset, int count)
        {
            byte[] copy = new byte[count];
            Buffer.BlockCopy(data, offset, copy, 0, count);
            return new ByteString(copy);
        }

        public static ByteString CopyFromUtf8(string text)
        {
            return new ByteString(Encoding.UTF8.GetBytes(text));
        }

        internal static ByteString Attach(byte[] data)
        {
            return new ByteString(data);
        }

        public byte[] ToByteArray()
        {
            return (byte[]) bytes.Clone();
        }

        public string ToStringUtf8()
        {
            return Encoding.UTF8.GetString(bytes);
        }

        public CodedInputStream CreateCodedInput()
        {
            return CodedInputStream.CreateInstance(bytes);
        }

        internal byte[] RawBytes
        {
            get { return bytes; }
        }

        public bool Equals(ByteString other)
        {
            if (ReferenceEquals(other, null) || other.bytes.Length != bytes.Length)
            {
                return false;
            }
            for (int i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] != other.bytes[i])
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ByteString);
        }

        public override int GetHashCode()
        {
            int hash = 23;
            foreach (byte b in bytes)
            {
                hash = hash * 31 + b;
            }
            return hash;
        }
    }
}
