// Stand-in for the protocol-buffers runtime (not shipped with the project): parse and build failures.
using System;
using System.IO;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Thrown when bytes cannot be read as the expected message.
    /// </summary>
    public class InvalidProtocolBufferException : IOException
    {
        public InvalidProtocolBufferException(string message) : base(message)
        {
        }

        public static InvalidProtocolBufferException InvalidTag()
        {
            return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero).");
        }

        internal static InvalidProtocolBufferException TruncatedMessage()
        {
            return new InvalidProtocolBufferException("While parsing a protocol message, the input ended unexpectedly in the middle of a field.");
        }

        internal static InvalidProtocolBufferException NegativeSize()
        {
            return new InvalidProtocolBufferException("Protocol message contained a field with a negative size.");
        }

        internal static InvalidProtocolBufferException MalformedVarint()
        {
            return new InvalidProtocolBufferException("Protocol message contained a malformed varint.");
        }

        internal static InvalidProtocolBufferException InvalidEndTag()
        {
            return new InvalidProtocolBufferException("Protocol message end-group tag did not match the expected tag.");
        }

        internal static InvalidProtocolBufferException InvalidWireType()
        {
            return new InvalidProtocolBufferException("Protocol message tag had an invalid wire type.");
        }

        internal static InvalidProtocolBufferException RecursionLimitExceeded()
        {
            return new InvalidProtocolBufferException("Protocol message had too many levels of nesting.");
        }
    }

    /// <summary>
    /// Thrown when a message is built while a required field is unset.
    /// </summary>
    public class UninitializedMessageException : Exception
    {
        public UninitializedMessageException(IMessageLite message)
            : base("Message " + (message == null ? "" : message.GetType().Name) + " is missing required fields.")
        {
        }

        public InvalidProtocolBufferException AsInvalidProtocolBufferException()
        {
            return new InvalidProtocolBufferException(Message);
        }
    }

    public static class ThrowHelper
    {
        public static void ThrowIfNull(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
