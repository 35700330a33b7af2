using System.Collections.Generic;

namespace Sh.Settings
{
    // Exists for IL2CPP (AOT) safe dictionary key comparisons
    public struct ResourceTypeComparer : IEqualityComparer<ResourceType>
    {
        public bool Equals(ResourceType x, ResourceType y)
        {
            // Enum values compare by their underlying integer, so unnamed values cast from
            // integers are treated as ordinary keys.
            return x == y;
        }

        public int GetHashCode(ResourceType obj)
        {
            return (int)obj;
        }
    }
}
