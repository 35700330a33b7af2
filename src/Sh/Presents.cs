/*
 * Declares the presents-changed callback, taking a character id and a bool flag.
 */
namespace Sh
{
    public delegate void PresentsChangedDelegate(int characterId, bool addedOrRemoved);
}
