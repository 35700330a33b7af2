/*
 * Adapts a stored gemstone stack to the disenchant flow. Rewards come from the stone's current
 * level, and there is no diamond cost. Disenchanting sends the request, removes the stones from
 * storage and grants the level's rewards once per stone.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Craft;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.Storage
{
    public class StoredGemstoneDisenchantable : IDisenchantableItem
    {
        private readonly StoredGemstone _stone;

        public StoredGemstoneDisenchantable(StoredGemstone stone)
        {
            _stone = stone;
        }

        public bool ValidateCanDisenchant()
        {
            // Requires a valid index, the player's own normal location and the stone being in its
            // storage; the stack size is not checked here.
            return _stone.Index != StoredItemIndex.Invalid
                   && Game.IsOurNormalLocation()
                   && Game.Instance.Location.Storage.Contains(_stone);
        }

        private IEnumerable<Reward> GetDisenchantRewards()
        {
            // Read through Level, so rewards follow the stone's level at the time of the call.
            return _stone.Level.DisenchantRewardsList;
        }

        public IEnumerable<Reward> GetDisenchantRewardsForRender()
        {
            return GetDisenchantRewards();
        }

        public bool IsSameItem(StoredItem storedItem)
        {
            return storedItem.Equals(_stone);
        }

        public string GetDebugDescription()
        {
            return $"StoredGemstone id = {_stone.Entry.GemstoneId} index = {_stone.Index}";
        }

        public int GetMaxCount()
        {
            return _stone.Count;
        }

        public void PerformDisenchant(int count)
        {
            // The full gemstone entry is sent with the request, not only its id.
            CraftCommands.SendDisenchant((int) _stone.Index, count, _stone.Entry);

            Log.Logger.LogFormat("[STORAGE_OPERATION] REMOVE Disenchant {0}", GetDebugDescription());
            Game.Instance.Location.Storage.Remove(_stone.Index, count);

            // One reward set per stone, so count 3 grants the level's rewards three times.
            for (int i = 0; i < count; i++)
            {
                RewardsManager.GiveWithoutCheck(GetDisenchantRewards());
            }
        }

        public BaseRewardSlot CreateFirstDisenchantRewardSlot()
        {
            // With no rewards, FirstOrDefault passes null to the slot generator.
            return RewardSlotGenerator.CreateReward(GetDisenchantRewards().FirstOrDefault(),
                SlotVisualOptions.Default.SetBackResource(SlotBackResource.Convex));
        }

        public string GetDisenchantLocalizedQuestion(int count)
        {
            return Localization.Get("LID.Craft.Disenchant.Gem",
                DisenchantItemDialog.GetColoredItemName(_stone.GetName(), count, _stone.GetRarity()));
        }

        public string GetDisenchantBottomText()
        {
            return null;
        }

        public int GetDisenchantPriceInDiamonds(int count)
        {
            return 0;
        }
    }
}
