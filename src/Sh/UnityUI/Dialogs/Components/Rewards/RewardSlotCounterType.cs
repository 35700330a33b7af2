/*
 * Sets where a reward slot's counter is drawn and in what colour.
 */
namespace Sh.UnityUI.Dialogs.Components.Rewards
{
    public enum RewardSlotCounterType
    {
        BottomRightGolden = 1,
        TopLeftWhite = 2,
        FullBottomGolden = 3
    }
}
