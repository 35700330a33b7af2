/*
 * Shows a rarity-only gemstone reward with a rarity background and a count or count range. The
 * stored rarity is reused for quest-state backgrounds and for the reported reward rarity.
 */
using Sh.Settings;
using Sh.Utils;
using Sh.UnityUI.Dialogs.Components.Rewards;

namespace Sh.UnityUI
{
    public class GenericGemstoneRewardSlot : BaseRewardSlot
    {
        private Rarity _rarity;

        protected override void VisualizeQuestState(Quests.RewardCollectState state)
        {
            base.GenerateBackground(state, _rarity);
        }

        public void InitRanged(Rarity rarity, int countMin, int countMax)
        {
            // Stored so that quest-state redraws and RewardRarity use the same rarity as the first
            // draw.
            _rarity = rarity;
            GenerateBackground(SlotColorType.Reward, rarity);
            var text = countMin == countMax ? countMin.FormatInt() : string.Format("{0}-{1}", countMin.FormatInt(), countMax.FormatInt());
            EnableCounter(SlotCounterType.FullBottomGolden, text);
        }

        protected override Rarity? RewardRarity
        {
            get { return _rarity; }
        }

        public override void SetNameVisible(bool visible)
        {
        }
    }
}
