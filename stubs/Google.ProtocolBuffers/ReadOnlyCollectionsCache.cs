// Stand-in for the protocol-buffers runtime (not shipped with the project): shared empty lists for repeated fields.
using System.Collections.ObjectModel;

namespace Google.ProtocolBuffers
{
    public static class ReadOnlyCollectionsCache
    {
        private static class Empty<T>
        {
            public static readonly ReadOnlyCollection<T> Instance = new ReadOnlyCollection<T>(new T[0]);
        }

        /// <summary>
        /// The one empty read-only list of T.
        /// </summary>
        public static ReadOnlyCollection<T> Get<T>()
        {
            return Empty<T>.Instance;
        }
    }
}
