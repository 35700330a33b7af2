/*
 * Adapts a stored equipment stack to the disenchant flow: it decides whether disenchanting is
 * allowed, lists rewards, prices and prompts, and carries out the operation. Craft-piece rewards
 * come from the equipment's disenchant settings. For display it also lists socketed gemstones, a
 * custom view and a rune, which PerformDisenchant hands back by other routes. PerformDisenchant
 * first extracts socketed gemstones, sends the request for the resulting item and removes it from
 * local storage. It then grants the craft pieces and adds view and rune items. Gemstone extraction
 * is the only part priced in diamonds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Craft;
using Sh.UnityUI.Dialogs.Components;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.Storage
{
    public class StoredEquipmentDisenchantable : IDisenchantableItem
    {
        private readonly StoredEquipment _equipment;

        public StoredEquipmentDisenchantable(StoredEquipment equipment)
        {
            _equipment = equipment;
        }

        private bool HasDisenchantPrice()
        {
            // Equipment without disenchant settings cannot be disenchanted; GetRewards relies on
            // these settings existing.
            return DataHelper.Craft.GetEquipmentDisenchantSettings(_equipment.Description) != null;
        }

        public bool ValidateCanDisenchant()
        {
            // Every check must hold: settings exist, the item is in the current storage, the stack
            // is non-empty, the item may be changed, and it has a valid index.
            return HasDisenchantPrice()
                   && Game.Instance.Location.Storage.Contains(_equipment)
                   && GetMaxCount() > 0
                   && _equipment.CanChangeStoredItem
                   && _equipment.Index != StoredItemIndex.Invalid;
        }

        private IEnumerable<Reward> GetDisenchantRewards()
        {
            // Only the craft pieces are granted as rewards; gemstones, view and rune reach the
            // player through PerformDisenchant instead.
            return GetRewards(false);
        }

        public IEnumerable<Reward> GetDisenchantRewardsForRender()
        {
            return GetRewards(true);
        }

        private IEnumerable<Reward> GetRewards(bool forRender)
        {
            // One craft-piece reward per pack in the settings, carrying the pack's piece id and
            // count. The settings must not be null, which ValidateCanDisenchant checks.
            var list = DataHelper.Craft.GetEquipmentDisenchantSettings(_equipment.Description)
                .PiecesList.Select(pack =>
                {
                    var result = new Reward(Reward.Types.Type.CRAFT_PIECE_REWARD);
                    result.SetExtension(CraftPieceReward.Ext,
                        new CraftPieceReward(pack.CraftPieceId, pack.Count, null));
                    return result;
                }).ToList();

            if (forRender)
            {
                // One gemstone reward of count 1 for each socketed stone.
                for (int i = 0; i < _equipment.Entry.GemstonesList.Count; i++)
                {
                    var gemstoneEntry = _equipment.Entry.GemstonesList[i].Gemstone;
                    var reward = new Reward(Reward.Types.Type.GEMSTONE_REWARD);
                    reward.SetExtension(GemstoneReward.Ext, new GemstoneReward(gemstoneEntry, 1));
                    list.Add(reward);
                }

                // A view is listed only while the equipment view feature is on, matching the check
                // in PerformDisenchant.
                if (GameSettings.EnableEquipmentView && HasCustomEquipmentView())
                {
                    var reward = new Reward(Reward.Types.Type.EQUIPMENT_VIEW_REWARD);
                    reward.SetExtension(EquipmentViewReward.Ext,
                        new EquipmentViewReward(GetCustomEquipmentViewId()));
                    list.Add(reward);
                }

                if (_equipment.Entry.HasRuneId)
                {
                    var reward = new Reward(Reward.Types.Type.RUNE_REWARD);
                    reward.SetExtension(RuneReward.Ext,
                        new RuneReward(_equipment.Entry.RuneId, 1));
                    list.Add(reward);
                }
            }

            return list;
        }

        public bool IsSameItem(StoredItem storedItem)
        {
            // Compares the wrapped item with the given one through the stored item's Equals.
            return _equipment.Equals(storedItem);
        }

        public string GetDebugDescription()
        {
            return $"StoredEquipment id = {_equipment.GetItemId()} index = {_equipment.Index}";
        }

        public int GetMaxCount()
        {
            return _equipment.Count;
        }

        private bool HasCustomEquipmentView()
        {
            return _equipment.HasCustomView();
        }

        private int GetCustomEquipmentViewId()
        {
            return _equipment.GetCustomViewId();
        }

        public string GetDisenchantLocalizedQuestion(int count)
        {
            // Without gemstones the dialog's default question is used; with gemstones a question
            // about gem extraction is shown instead.
            if (_equipment.Entry.GemstonesNullOrEmpty)
            {
                return DisenchantItemDialog.GetDefaultDisenchantDescription(
                    _equipment.GetName(),
                    count,
                    _equipment.GetRarity());
            }

            return Localization.Get(
                "LID.Craft.Disenchant.Item.QuestionWithGem",
                DisenchantItemDialog.GetColoredItemName(_equipment.GetName(), count, _equipment.GetRarity()));
        }

        public string GetDisenchantBottomText()
        {
            // Null means no extra line is shown under the question.
            return _equipment.Entry.GemstonesNullOrEmpty
                ? null
                : Localization.Get("LID.Craft.Disenchant.ExtractGemFromEquipment");
        }

        /// <summary>
        /// Sums the diamond part of each socketed gemstone's extract price, then multiplies by
        /// count. For example, two gems priced 10 and 15 with count 3 give (10+15)*3=75.
        /// Non-diamond values are logged and left out of the sum.
        /// </summary>
        public int GetDisenchantPriceInDiamonds(int count)
        {
            int result = 0;

            for (int i = 0; i < _equipment.Entry.GemstonesList.Count; i++)
            {
                var gemstoneEntry = _equipment.Entry.GemstonesList[i].Gemstone;

                var gemstone = DataHelper.Gemstones.GetGemstone(gemstoneEntry.GemstoneId);
                foreach (var resourceValue in gemstone.ExtractPrice.ValuesList)
                {
                    if (resourceValue.Type == ResourceType.DIAMOND)
                    {
                        result += resourceValue.Value;
                    }
                    else
                    {
                        Log.Logger.Error("StoredEquipmentDisenchantable.GetDisenchantPriceInDiamonds gemstone with not diamond disenchant price");
                    }
                }
            }

            return result * count;
        }

        public void PerformDisenchant(int count)
        {
            // Starts as the wrapped item and is replaced by whatever the gem extraction returns,
            // which may sit at a different storage index.
            var storedEquipment = _equipment;
            for (int i = 0; i < count; i++)
            {
                if (!_equipment.Entry.GemstonesNullOrEmpty)
                {
                    // Extraction is given the slot id of every socketed gemstone in the wrapped
                    // item's entry.
                    var slots = _equipment.Entry.GemstonesList.Select(slot => slot.SlotId);
                    storedEquipment = ExtractGemstoneFromItemOperator.PerformFromStorage(slots.ToList(), _equipment);
                }
            }

            // The request and the local removal both use the item after gem extraction, so they
            // refer to the same index.
            CraftCommands.SendDisenchant(
                (int)storedEquipment.Index,
                count,
                new DisenchantRequest.Types.EquipmentWrapper(
                    storedEquipment.Entry.EquipmentId,
                    storedEquipment.Tier.Id));

            Log.Logger.LogFormat("[STORAGE_OPERATION] REMOVE equipment Disenchant {0} (index after removing gems = {1})", GetDebugDescription(), storedEquipment.Index);

            // Local removal comes after the request is sent and before any rewards are granted.
            Game.Instance.Location.Storage.Remove(storedEquipment.Index, count);

            for (int i = 0; i < count; i++)
            {
                // Grants the craft-piece set once per disenchanted item, so a pack of 2 pieces
                // with count 3 yields 6.
                RewardsManager.GiveWithoutCheck(GetDisenchantRewards());
            }

            // View and rune are read from the wrapped item, not the post-extraction one, and are
            // added as new storage items with the disenchanted count.
            if (GameSettings.EnableEquipmentView && HasCustomEquipmentView())
            {
                var viewDescription = DataHelper.EquipmentData.GetEquipmentView(GetCustomEquipmentViewId());
                var equipmentViewCandidate = StoredItemFactory.CreateEquipmentViewCandidate(viewDescription, count);
                Log.Logger.LogFormat("[STORAGE_OPERATION] ADD CustomView {0}", GetCustomEquipmentViewId());

                Game.Instance.Location.Storage.Add(equipmentViewCandidate);
            }

            if (_equipment.Entry.HasRuneId)
            {
                var runeDescription = DataHelper.Runes.GetRune(_equipment.Entry.RuneId);
                var runeCandidate = StoredItemFactory.CreateRuneCandidate(runeDescription, count);
                Log.Logger.LogFormat("[STORAGE_OPERATION] ADD Rune {0}", _equipment.Entry.RuneId);

                Game.Instance.Location.Storage.Add(runeCandidate);
            }
        }

        public BaseRewardSlot CreateFirstDisenchantRewardSlot()
        {
            // Shows the first craft-piece reward; with no packs, FirstOrDefault passes null to the
            // slot generator.
            return RewardSlotGenerator.CreateReward(GetDisenchantRewards().FirstOrDefault(),
                SlotVisualOptions.Default.SetBackResource(SlotBackResource.Convex));
        }
    }
}
