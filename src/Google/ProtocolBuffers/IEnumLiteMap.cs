using System;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Lookup table for one enum type, by wire number or by name.
    /// </summary>
    public interface IEnumLiteMap
    {
        /// <summary>
        /// Determines whether the specified IEnumLite value is a valid value within the IEnumLiteMap.
        /// </summary>
        bool IsValidValue(IEnumLite value);

        /// <summary>
        /// Locates the value associated with the specified number.
        /// </summary>
        IEnumLite FindValueByNumber(Int32 number);

        /// <summary>
        /// Locates the value associated with the specified name.
        /// </summary>
        IEnumLite FindValueByName(String name);
    }

    /// <summary>
    /// Typed variant; the new FindValueByNumber hides the base one and returns T instead of
    /// IEnumLite.
    /// </summary>
    public interface IEnumLiteMap<T> : IEnumLiteMap
        where T : IEnumLite
    {
        /// <summary>
        /// Locates the value associated with the specified number.
        /// </summary>
        new T FindValueByNumber(Int32 number);
    }
}
