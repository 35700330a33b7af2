/*
 * Chest reward granting an auto clicker for a duration in seconds. Instances merge by auto clicker
 * id, and the view shows the duration converted to days.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Utils;
using UnityEngine;

namespace Sh.Rewards
{
    public class AutoClickerChestReward : BaseChestReward
    {
        private readonly Reward _reward;
        private readonly AutoClickerReward _concreteReward;

        public AutoClickerChestReward(Reward reward)
        {
            _reward = reward;
            _concreteReward = reward.GetExtension(AutoClickerReward.Ext);

            // Starts as a single-value range equal to WorkingSeconds; ChestContentInfoDialogLogic
            // later overwrites range on clones with combined amounts.
            range = new Range(_concreteReward.WorkingSeconds);
        }

        public override BaseChestReward Clone()
        {
            // Rebuilding from the stored reward would reset range to WorkingSeconds, so the
            // current range is copied onto the clone.
            return new AutoClickerChestReward(_reward)
            {
                range = range
            };
        }

        public override int GetSortWeight()
        {
            return 9700;
        }

        public override int GetCrusadeSortWeight()
        {
            return GetSortWeight();
        }

        protected override IRewardSlotBuilder CreateRangedBuilder()
        {
            Utils.Log.Logger.Warning("AutoClickerChestReward.CreateRangedBuilder not implemented");
            return null;
        }

        public override bool ShouldBeSingleLineInChest()
        {
            return true;
        }

        public override GameObject CreateView(GameObject prefab, bool optional)
        {
            var viewInstance = Object.Instantiate(prefab);
            var view = viewInstance.GetComponent<ChestRewardWithText>();

            if (view != null)
            {
                // Seconds become whole days rounded to the nearest day, with a floor of 1: 129600
                // s (1.5 days) shows 2, and 3600 s shows 1 rather than 0.
                var displayRange = range.Modify(durationInSeconds => Mathf.Max(1, Mathf.RoundToInt(durationInSeconds / (24 * 3600f))));

                view.Init(Localization.Get("LID.ChestReward.AutoClickerDaysAmount", displayRange.ToDisplayString()));
            }
            else
            {
                // Without the text component the clone is still returned, only without text.
                Utils.Log.Logger.Error("AutoClickerChestReward.CreateView no ChestRewardWithText");
            }

            return viewInstance;
        }

        public override Reward.Types.Type GetRewardType()
        {
            return Reward.Types.Type.AUTO_CLICKER_REWARD;
        }

        public override bool CanMerge(BaseChestReward other)
        {
            if (!base.CanMerge(other))
            {
                return false;
            }

            var cast = other as AutoClickerChestReward;
            if (cast == null)
            {
                return false;
            }

            // Durations play no part in merging; only the auto clicker id must match.
            return cast._concreteReward.AutoClickerId == _concreteReward.AutoClickerId;
        }
    }
}
