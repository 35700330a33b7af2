/*
 * Location kinds with explicit values; None is 0 and so is the default.
 */
namespace Sh
{
    public enum LocationType
    {
        None = 0,
        OurNormal = 1,
        Visit = 2,
        Scout = 3,
        Revenge = 4,
    }
}
