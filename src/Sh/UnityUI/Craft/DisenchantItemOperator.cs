namespace Sh.UnityUI.Craft
{
    /// <summary>
    /// Disenchants count copies of the item, if it still may be, and tells the reward slots
    /// that wait for it.
    /// </summary>
    public static class DisenchantItemOperator
    {
        public static void Perform(IDisenchantableItem item, int count)
        {
            if (!item.ValidateCanDisenchant())
            {
                Utils.Log.Logger.Error("DisenchantItemOperator: item can't be disenchanted " + item.GetDebugDescription());
                return;
            }

            item.PerformDisenchant(count);
            RewardSlotDisenchantHelper.DisenchantComplete(item);
        }
    }
}
