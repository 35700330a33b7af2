using System.Collections.Generic;

namespace Google.ProtocolBuffers.Collections
{
    /// <summary>
    /// Encapsulates the behavior of a repeated field.
    /// </summary>
    /// <typeparam name="T">Type of item to be stored in the list.</typeparam>
    public interface IPopsicleList<T> : IList<T>
    {
        /// <summary>
        /// Adds all items of the given collection to the list.
        /// </summary>
        void Add(IEnumerable<T> collection);
    }
}
