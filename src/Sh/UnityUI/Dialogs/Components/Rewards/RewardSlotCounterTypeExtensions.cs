/*
 * Tells whether a counter type is drawn on top of the slot; only TopLeftWhite is.
 */
namespace Sh.UnityUI.Dialogs.Components.Rewards
{
    public static class RewardSlotCounterTypeExtensions
    {
        public static bool IsOnTopOfSlot(this SlotCounterType counterType)
        {
            return counterType == SlotCounterType.TopLeftWhite;
        }
    }
}
