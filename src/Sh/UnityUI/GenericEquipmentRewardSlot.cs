/*
 * Shows a rarity-only equipment reward. The icon is tinted with the rarity's reward-slot color
 * over a background for that rarity, and the count is shown as one number or a min-max range.
 */
using Sh.Settings;
using Sh.Utils;
using Sh.UnityUI.Dialogs.Components.Rewards;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class GenericEquipmentRewardSlot : BaseRewardSlot
    {
        [SerializeField] private Image _icon;

        private Rarity _rarity;

        public void Init(Rarity rarity, int countMin, int countMax)
        {
            _rarity = rarity;
            _icon.color = RarityColors.RewardSlot[rarity];
            GenerateBackground(SlotColorType.Reward, rarity);
            // For example, 1 and 1 show a single value, while 1 and 3 show both values joined by a
            // dash.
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
