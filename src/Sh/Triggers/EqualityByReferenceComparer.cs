using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Sh
{
    /// <summary>
    /// Compares keys by identity, so that equal-valued messages stay separate keys.
    /// </summary>
    public class EqualityByReferenceComparer<T> : IEqualityComparer<T> where T : class
    {
        public bool Equals(T x, T y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(T obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
