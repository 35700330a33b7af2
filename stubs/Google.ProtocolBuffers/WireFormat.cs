// Stand-in for the protocol-buffers runtime (not shipped with the project): tag layout of the wire format.
using System;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// A tag is (field number &lt;&lt; 3) | wire type, written as a varint.
    /// </summary>
    public static class WireFormat
    {
        public enum WireType : uint
        {
            Varint = 0,
            Fixed64 = 1,
            LengthDelimited = 2,
            StartGroup = 3,
            EndGroup = 4,
            Fixed32 = 5
        }

        internal const int TagTypeBits = 3;
        internal const uint TagTypeMask = 7;

        public static uint MakeTag(int fieldNumber, WireType wireType)
        {
            return (uint) (fieldNumber << TagTypeBits) | (uint) wireType;
        }

        public static WireType GetTagWireType(uint tag)
        {
            return (WireType) (tag & TagTypeMask);
        }

        public static int GetTagFieldNumber(uint tag)
        {
            return (int) (tag >> TagTypeBits);
        }

        public static bool IsEndGroupTag(uint tag)
        {
            return GetTagWireType(tag) == WireType.EndGroup;
        }
    }
}
