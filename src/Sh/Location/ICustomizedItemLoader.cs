/*
 * Loads a customize item by id, calling back when done, and reports its loaded state.
 */
using System;

namespace Sh.Location
{
    public interface ICustomizedItemLoader
    {
        bool Loaded { get; }
        void Load(int itemId, Action onLoaded);
    }
}
