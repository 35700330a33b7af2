/*
 * Reward slot for a cards pack. It keeps only the min and max counts, draws the reward background
 * and passes both counts to an info dialog on click. It has no name label, so SetNameVisible does
 * nothing.
 */
using Sh.Rewards.Helpers;
using Sh.Utils;

namespace Sh.UnityUI
{
    public class CardsPackRewardSlot : BaseRewardSlot
    {
        private int _min;
        private int _max;

        public void Init(int min, int max)
        {
            _min = min;
            _max = max;
            
            GenerateBackground(SlotColorType.Reward);
        }

        protected override void HandleClick()
        {
            CardsPackRewardHelper.ShowInfoDialog(_min, _max);
        }

        public override void SetNameVisible(bool visible)
        {
        }
    }
}
