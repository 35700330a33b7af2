/*
 * Builds a slot for a ranged gemstone chest reward and wires a click on it to open the generic
 * gemstone info dialog for the reward's rarity.
 */
using Sh.Rewards;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI
{
    public class GemstoneRangedRewardBuilder : BaseRangedRewardBuilder<GenericGemstoneRewardSlot, GemstoneChestReward>
    {
        public GemstoneRangedRewardBuilder(GemstoneChestReward reward) : base(reward) { }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.GEMSTONE_REWARD;
        }

        public override Rarity GetRarity()
        {
            return ChestReward.GetRarity();
        }

        protected override void Build(GenericGemstoneRewardSlot slot)
        {
            slot.InitRanged(GetRarity(), ChestReward.range.From, ChestReward.range.To);
            // Registers the info dialog as this slot's click handler.
            slot.SetUniqueClickHandler(ShowGemstoneInfo);
        }
        private void ShowGemstoneInfo(BaseRewardSlot rewardSlot)
        {
            GenericGemstoneInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<GenericGemstoneInfoDialog>();
            // The dialog gets only the rarity; the range shown on the slot is not passed on.
            dialog.Init(GetRarity());
        }
    }
}
