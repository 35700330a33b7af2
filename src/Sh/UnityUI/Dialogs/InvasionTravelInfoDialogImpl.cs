/*
 * Supplies the travel info dialog with one invasion point's data. The constructor fetches the
 * point's mobs and rewards once from the location's invasions, and later calls reuse the stored
 * lists. The price is food, at whatever amount the travel map charges for the point, and travel
 * goes to the point by its id. With checkers on, closing hides the travel dialog. Restoring flags
 * a return from the shop and then tries to go back to the battle map.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Components;
using Sh.Units.Power;
using UnityEngine;

namespace Sh.UnityUI.Dialogs
{
    public class InvasionTravelInfoDialogImpl : ITravelInfoDialogImpl
    {
        public InvasionTravelInfoDialogImpl(TravelPoint point)
        {
            _point = point;
            _mobs = Game.Instance.Location.Invasions.GetMobsForPoint(_point.Id);
            _rewards = Game.Instance.Location.Invasions.GetRewardsForPoint(_point.Id);
        }

        public string GetLocalizedTitle()
        {
            return Localization.Get("LID.Invasion.TravelPoint");
        }

        public ResourcesCollection GetTravelPrice()
        {
            return new ResourcesCollection(ResourceType.FOOD, Main.Instance.TravelMap.GetTravelPrice(_point));
        }

        public IList<Reward> GetRewardsList()
        {
            return _rewards;
        }

        public void GoToTravel()
        {
            Main.Instance.SceneController.GoToTravelPoint(_point.Id);
        }

        public IList<BaseRewardSlot> GenerateRewardSlots()
        {
            return RewardSlotGenerator.CreateRewards(GetRewardsList(), false);
        }

        /// <summary>
        /// Creates one slot per mob from the prefab; the slots are not parented, so the caller
        /// places them.
        /// </summary>
        public IList<EnemySlot> GenerateEnemiesSlots(EnemySlot prefab)
        {
            var result = new List<EnemySlot>();

            foreach (BattleObject mob in _mobs)
            {
                var mobSlotObj = Object.Instantiate(prefab);
                mobSlotObj.SetEnemy(mob);
                result.Add(mobSlotObj);
            }

            return result;
        }

        public int CalculateEnemiesPower()
        {
            // Sums each mob's power; no mobs gives zero.
            return _mobs.Sum(PowerCalculator.FromBattleUnit);
        }

        public bool IsSkipResourcesRewardNeeded(ResourceType resourceType)
        {
            // A resource reward is skipped when the location's maximum resources have no entry for
            // that type.
            return !Game.Instance.Location.OurResources.Max.Contains(resourceType);
        }

        public void CheckerCloseDialogCallback()
        {
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TravelInfoDialog>((dialog) =>
            {
                dialog.Hide(false);
            });
        }

        public void CheckerRestoreDialogCallback()
        {
            Main.Instance.TravelMap.SetBackOnMapFromShopNeeded(true);
            Main.Instance.TravelMap.TryReturnToBattleMapIfAvailable();
        }

        public bool UseCheckers()
        {
            return true;
        }

        private readonly TravelPoint _point;
        private readonly IList<BattleObject> _mobs;
        private readonly IList<Reward> _rewards;
    }
}
