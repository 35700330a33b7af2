using System.Collections.Generic;

namespace Google.ProtocolBuffers.Collections
{
    /// <summary>
    /// Internal to this assembly, so code outside it cannot ask for a re-typed sequence.
    /// </summary>
    internal interface ICastArray
    {
        /// <summary>
        /// Used to "cast" the current array to a new type, without changing
        /// the underlying array. This is used as a helper for translating
        /// types to their wrapper equivalents, or back again.
        /// </summary>
        /// <typeparam name="TItemType">The new type of the array items</typeparam>
        IEnumerable<TItemType> CastArray<TItemType>();
    }
}
