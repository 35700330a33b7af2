/*
 * Supplies the travel info dialog with data for a plain PvE travel point. The constructor caches
 * the point's mob list from the travel map response. The interface methods read the title, food
 * price, rewards and enemy power from the point and the travel map. Enemy slots are built from the
 * cached mobs, one per mob. The checker callbacks either close the active travel info dialog or
 * send the player back to the battle map, and UseCheckers returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Units.Power;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;

namespace Sh.UnityUI.Dialogs
{
    public class SimpleTravelInfoDialogImpl : ITravelInfoDialogImpl
    {
        // ============================================================================================================

        readonly TravelPoint _point;
        readonly IList<ServerInteraction.BattleObject> _mobs;

        // ============================================================================================================

        public SimpleTravelInfoDialogImpl(TravelPoint point)
        {
            _point = point;
            // First throws InvalidOperationException when no PvE point in the response has this
            // id, so construction fails for such points.
            _mobs = Main.Instance.TravelMap.TravelMapResponse.PvePointsList.First(element => element.PointId == _point.Id).MobsList;
        }

        // ============================================================================================================

        #region ITravelInfoDialogImpl Members

        public string GetLocalizedTitle()
        {
            return Localization.Get(_point.Title);
        }

        public ResourcesCollection GetTravelPrice()
        {
            int travelPrice = Main.Instance.TravelMap.GetTravelPrice(_point);
            // The travel price is always expressed as food alone.
            return new ResourcesCollection(ResourceType.FOOD, travelPrice);
        }

        public IList<Reward> GetRewardsList()
        {
            return Main.Instance.TravelMap.GetRewardsForPoint(_point.Id);
        }

        public void GoToTravel()
        {
            Main.Instance.SceneController.GoToTravelPoint(_point.Id);
        }

        public IList<BaseRewardSlot> GenerateRewardSlots()
        {
            return RewardSlotGenerator.CreateRewards(GetRewardsList(), false);
        }

        public IList<EnemySlot> GenerateEnemiesSlots(EnemySlot prefab)
        {
            List<EnemySlot> list = new List<EnemySlot>();
            foreach (ServerInteraction.BattleObject battleObject in _mobs)
            {
                // Each mob gets a new, unparented prefab instance, and placing it is left to the
                // caller.
                EnemySlot enemySlot = UnityEngine.Object.Instantiate(prefab);
                enemySlot.SetEnemy(battleObject);
                list.Add(enemySlot);
            }

            return list;
        }

        public int CalculateEnemiesPower()
        {
            // A power value stored on the point takes precedence. Otherwise each mob's power is
            // summed, so mobs of 120 and 80 give 200.
            return _point.HasMobsPower ? _point.MobsPower : _mobs.Sum((Func<ServerInteraction.BattleObject, int>)PowerCalculator.FromBattleUnit);
        }

        public bool IsSkipResourcesRewardNeeded(ResourceType resourceType)
        {
            // True when the location's maximum resources collection has no entry for this type.
            return !Game.Instance.Location.OurResources.Max.Contains(resourceType);
        }

        public void CheckerCloseDialogCallback()
        {
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TravelInfoDialog>(dialog => dialog.Hide(false));
        }

        public void CheckerRestoreDialogCallback()
        {
            // The flag is set before the return attempt so the travel map already knows the return
            // comes from the shop.
            Main.Instance.TravelMap.SetBackOnMapFromShopNeeded(true);
            Main.Instance.TravelMap.TryReturnToBattleMapIfAvailable();
        }

        public bool UseCheckers()
        {
            return true;
        }

        #endregion

        // ============================================================================================================
    }
}
