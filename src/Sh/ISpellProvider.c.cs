/*
 * Orders spell providers by ascending id by subtracting the ids; if either argument is null, the
 * comparer returns -1.
 */
using System.Collections.Generic;

namespace Sh
{
    public class SpellProviderComparer : IComparer<ISpellProvider>
    {
        public int Compare(ISpellProvider x, ISpellProvider y)
        {
            if (x == null || y == null)
            {
                return -1;
            }

            return x.GetId() - y.GetId();
        }
    }
}
