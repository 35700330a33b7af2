/*
 * Presenter that supplies rarity, count and a fighter-stat range to a random-equipment reward slot
 * and its info dialog. The values come either straight from the constructor or from a reward pack
 * expanded by ChestContentInfoDialogLogic.ProcessPack. PrepareView fills the slot and wires its
 * click to open the dialog, and PrepareDescriptionView then fills that dialog.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.UnityUI.Dialogs;
using Sh.Utils;
using Sh.Utils.Log;

namespace Sh.Rewards.AdditionalViews
{
    public class RandomEquipmentRewardPresenter : IRandomEquipmentRewardPresenter
    {
        protected readonly Rarity _rarity;
        private readonly int _count;
        private readonly int _minFighterValue;
        private readonly int _maxFighterValue;

        public RandomEquipmentRewardPresenter(Rarity rarity, int count, int minFighterValue, int maxFighterValue)
        {
            _rarity = rarity;
            _count = count;
            _minFighterValue = minFighterValue;
            _maxFighterValue = maxFighterValue;
        }

        public RandomEquipmentRewardPresenter(ReusableRewardPack rewardPack)
        {
            var result = ChestContentInfoDialogLogic.ProcessPack(rewardPack.RewardPack, false, ChestContentLogicContext.Default);
            
            var definitelyAndProbablyRewards = new List<BaseChestReward>();
            definitelyAndProbablyRewards.AddRange(result.definitelyRewards);
            definitelyAndProbablyRewards.AddRange(result.probablyRewards);
            
            // ToList forces the cast, so every definite or probable reward of the pack must be an
            // EquipmentChestReward or an InvalidCastException is thrown.
            var resultRandomEquipmentRewards = definitelyAndProbablyRewards.Cast<EquipmentChestReward>().ToList();
            
            // On an empty pack the constructor logs and leaves rarity, count and the fighter range
            // at their default values.
            if (definitelyAndProbablyRewards.Count == 0)
            {
                Logger.ErrorFormat("Empty random items in rewardPack {0} :(", rewardPack.Id);
                return;
            }

            // Rarity comes from the first reward (a definite one if any exist), while the count
            // includes only definite rewards.
            _rarity = resultRandomEquipmentRewards[0].GetRarity();
            _count = result.definitelyRewards.Count;

            // Collects the UNIT_STAT requirements of all listed equipment; DefaultIfEmpty keeps
            // Min and Max from throwing when there are none. E.g. one random requirement of 10 to
            // 20 and one fixed requirement of 15 give a range of 10 to 20.
            var equipmentRequirementValues =
                resultRandomEquipmentRewards
                    .SelectMany(e => e.Equipment.RestrictionsList)
                    .Where(e => e.Type == Restriction.Types.Type.UNIT_STAT)
                    .Select(e => e.GetExtension(UnitStatRestriction.Ext))
                    .DefaultIfEmpty(UnitStatRestriction.DefaultInstance)
                    .ToList();

            _minFighterValue = equipmentRequirementValues
                .Min(e => e.HasRequiredValueRandom ? e.RequiredValueRandom.Min : e.RequiredValue);
            _maxFighterValue = equipmentRequirementValues
                .Max(e => e.HasRequiredValueRandom ? e.RequiredValueRandom.Max : e.RequiredValue);
        }

        public void PrepareView(IRandomEquipmentRewardView view)
        {
            var color = RarityColors.GetRarityColors(SlotColorType.Reward)[_rarity];
            view.SetBackgroundColor(color);
            view.SetCount(_count);
            view.SetClickHandler(HandleOpenRandomItemDescriptionView);
        }

        public virtual void PrepareDescriptionView(IRandomEquipmentRewardDescriptionView view)
        {
            view.SetTitle(Localization.Get("LID.RandomEquipmentRewardDialog.Title"));
            view.SetRarity(_rarity);
            view.SetDescription(GetLocalizedDescription(_rarity));
            view.SetFighterRange(_minFighterValue, _maxFighterValue);
        }

        protected static string GetLocalizedDescription(Rarity rarity)
        {
            // Only LEGENDARY has its own text; any other rarity uses the epic description.
            if (rarity == Rarity.LEGENDARY)
            {
                return Localization.Get("LID.RandomEquipmentRewardDialog.Description.Legendary");
            }

            return Localization.Get("LID.RandomEquipmentRewardDialog.Description.Epic");
        }

        private void HandleOpenRandomItemDescriptionView()
        {
            var view = Main.Instance.GuiManager.ShowDialog<RandomEquipmentRewardInfoDialog>();
            // PrepareDescriptionView is virtual, so a subclass controls what the opened dialog
            // shows.
            PrepareDescriptionView(view);
        }
    }
}
