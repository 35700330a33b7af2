/*
 * Selects a reward slot counter style; unset values continue the numbering, so FullBottomGolden is
 * 3 and None is 4.
 */
namespace Sh.UnityUI.Dialogs.Components.Rewards
{
    public enum SlotCounterType
    {
        BottomRightGolden = 1,
        TopLeftWhite = 2,
        FullBottomGolden,
        None
    }
}
