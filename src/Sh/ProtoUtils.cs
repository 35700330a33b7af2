/*
 * Extension giving a printable form of a protobuf message, returning "null_cmd" for null instead
 * of calling ToString.
 */
using Google.ProtocolBuffers;

namespace Sh
{
    internal static class ProtoUtils
    {
        public static string ProtoToCompactString(this IMessageLite protoMessage)
        {
            if (protoMessage == null)
            {
                return "null_cmd";
            }

            return protoMessage.ToString();
        }
    }
}
