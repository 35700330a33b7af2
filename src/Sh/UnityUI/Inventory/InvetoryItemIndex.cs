/*
 * Holds one settable integer index inside a reference type.
 */
namespace Sh.UnityUI.Inventory
{
    public class InvetoryItemIndex
    {
        public int Index { get; set; }
    }
}
