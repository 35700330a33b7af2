/*
 * Variant of the random-equipment presenter that shows no fighter-stat requirement: the
 * rarity/count constructor passes a 0 to 0 range, and the description view receives title, rarity
 * and text but never SetFighterRange.
 */
using Sh.Settings;

namespace Sh.Rewards.AdditionalViews
{
    public class RandomEquipmentNoRequirementPresenter : RandomEquipmentRewardPresenter
    {
        public RandomEquipmentNoRequirementPresenter(Rarity rarity, int count) : base(rarity, count, 0, 0)
        {
        }

        public RandomEquipmentNoRequirementPresenter(ReusableRewardPack rewardPack) : base(rewardPack)
        {
        }
        
        public override void PrepareDescriptionView(IRandomEquipmentRewardDescriptionView view)
        {
            view.SetTitle(Localization.Get("LID.RandomEquipmentRewardDialog.Title"));
            view.SetRarity(_rarity);
            view.SetDescription(GetLocalizedDescription(_rarity));
        }
    }
}
