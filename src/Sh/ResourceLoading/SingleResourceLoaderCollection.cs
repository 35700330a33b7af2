/*
 * Holds SingleResourceLoaders both by name for lookup and in a list for order: Add appends,
 * AddToFront inserts at the head, and Front reads the head. ResourceLoader checks Contains before
 * Add and removes a loader from both collections before re-queuing it.
 */
using System.Collections.Generic;

namespace Sh.ResourceLoading
{
    internal class SingleResourceLoaderCollection
    {
        private readonly Dictionary<string, SingleResourceLoader> _nameToValue = new Dictionary<string, SingleResourceLoader>();
        private readonly List<SingleResourceLoader> _ordered = new List<SingleResourceLoader>();

        public SingleResourceLoaderCollection()
        {}

        public void Add(SingleResourceLoader loader)
        {
            _nameToValue[loader.GetName()] = loader;
            _ordered.Add(loader);
        }

        public void AddToFront(SingleResourceLoader loader)
        {
            _nameToValue[loader.GetName()] = loader;
            _ordered.Insert(0, loader);
        }

        /// <summary>
        /// Does nothing when no loader with this name is held.
        /// </summary>
        public void TryRemove(SingleResourceLoader loader)
        {
            if (Contains(loader))
            {
                Remove(loader);
            }
        }

        public void Remove(SingleResourceLoader loader)
        {
            _nameToValue.Remove(loader.GetName());
            _ordered.Remove(loader);
        }

        public bool Contains(SingleResourceLoader loader)
        {
            return Contains(loader.GetName());
        }

        public bool Contains(string name)
        {
            return _nameToValue.ContainsKey(name);
        }

        public SingleResourceLoader Get(string name)
        {
            return _nameToValue[name];
        }

        public int Count()
        {
            return _ordered.Count;
        }

        public SingleResourceLoader Front()
        {
            // Throws on an empty collection, so callers check Count first.
            return _ordered[0];
        }
    }
}
