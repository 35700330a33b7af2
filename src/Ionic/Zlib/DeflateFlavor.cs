/*
 * Internal enum with three deflate flavors, Store, Fast and Slow, where Store is value zero.
 */
namespace Ionic.Zlib
{
    internal enum DeflateFlavor
    {
        Store,
        Fast,
        Slow
    }
}
