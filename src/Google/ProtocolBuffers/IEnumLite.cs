/*
 * Contract for an enum value that exposes both its number and its name.
 */
using System;

namespace Google.ProtocolBuffers
{
    public interface IEnumLite
    {
        Int32 Number { get; }
        String Name { get; }
    }
}
