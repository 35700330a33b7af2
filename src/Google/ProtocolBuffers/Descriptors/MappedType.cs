using System;

namespace Google.ProtocolBuffers.Descriptors
{
    /// <summary>
    /// Basic CLR C# types to which we map protocol buffer primitives in C# code
    /// </summary>
    public enum MappedType
    {
        /// <summary>
        /// Several wire types share one entry; int32, sint32 and sfixed32 all map to Int32.
        /// </summary>
        Int32,
        Int64,
        UInt32,
        UInt64,
        Single,
        Double,
        Boolean,
        String,
        ByteString,
        Message,
        Enum 
    }
}
