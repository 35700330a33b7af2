/*
 * Keeps loaders both by name, for lookups, and in a list, for order. Add appends, AddToFront
 * inserts at index 0, and Remove takes a loader out of both. Front and Get do not check for
 * presence, so an empty list or a missing name throws, and callers test Count or Contains first.
 */
using System.Collections.Generic;

namespace Sh.ResourceLoading.LoaderFromServer
{
    internal class SingleResourceLoaderCollection
    {
        private readonly Dictionary<string, SingleResourceLoader> _nameToValue = new Dictionary<string, SingleResourceLoader>();
        private readonly List<SingleResourceLoader> _ordered = new List<SingleResourceLoader>();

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
        /// Membership is tested by name, not by reference.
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

        private bool Contains(SingleResourceLoader loader)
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
            return _ordered[0];
        }
    }
}
