/*
 * Supplies the travel-info dialog with the data and actions for an invasion travel point. The
 * constructor gathers the mobs and rewards from the location's invasion data and computes a FOOD
 * price once. The getters, slot builders and power calculation then read only these stored values.
 * Starting travel hands the point id and that same price to the scene controller, and the checker
 * callbacks either hide the dialog or reopen the point on its zone map.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components.Slots.Enemy;
using Sh.UnityUI.Dialogs.TravelInfo;
using Sh.Units.Power;

namespace Sh.UnityUI.Dialogs
{
    public class InvasionTravelInfoController: ITravelInfoController
    {
        private readonly TravelPoint _point;

        private readonly IList<BattleObject> _mobs;

        private readonly IList<Reward> _rewards;

        private readonly ResourcesCollection _travelPrice;

        /// <summary>
        /// Zone the point was opened from; it is used only to reopen the point's map view in
        /// CheckerRestoreDialogCallback.
        /// </summary>
        private readonly int _currentZoneId;

        public InvasionTravelInfoController(TravelPoint point, int zoneId)
        {
            _point = point;
            _currentZoneId = zoneId;
            _mobs = Game.Instance.Location.Invasions.GetMobsForPoint(_point.Id);
            _rewards = Game.Instance.Location.Invasions.GetRewardsForPoint(_point.Id);
            // The price is computed once here, so GetTravelPrice and GoToTravel both use the map's
            // price as it was when the controller was built.
            _travelPrice = new ResourcesCollection(ResourceType.FOOD, Main.Instance.Session.TravelMap.GetTravelPrice(_point));
        }

        public string GetLocalizedTitle()
        {
            return Localization.Get("LID.Invasion.TravelPoint");
        }

        public ResourcesCollection GetTravelPrice()
        {
            return _travelPrice;
        }

        public IList<Reward> GetRewardsList()
        {
            return _rewards;
        }

        public void GoToTravel()
        {
            Main.Instance.SceneController.StartGoToBattle(LoadingTasksFactory.CreateGoToTravelPointTask(_point.Id, GetTravelPrice()));
        }

        public IList<BaseRewardSlot> GenerateRewardSlots()
        {
            return RewardSlotGenerator.CreateRewards(GetRewardsList());
        }

        public IList<UnityEngine.GameObject> GenerateEnemiesSlots(GenerateSlotSettings settings)
        {
            var result = new List<UnityEngine.GameObject>();
            // Builds one slot per mob, in the order the invasion data returned them; an empty mob
            // list yields an empty result.
            foreach (var mob in _mobs)
            {
                var mobSlot = UnityEngine.Object.Instantiate(settings.MobPrefab);
                mobSlot.SetViewModel(new EnemySlotUnitViewModel(mob));
                result.Add(mobSlot.gameObject);
            }
            return result;
        }

        public int CalculateEnemiesPower()
        {
            return PowerHelper.FromMobs(_mobs);
        }

        public bool IsSkipResourcesRewardNeeded(ResourceType resourceType)
        {
            // Returns true for any resource that has no entry in OurResources.Max.
            return !Game.Instance.Location.OurResources.Max.Contains(resourceType);
        }


        public void CheckerCloseDialogCallback()
        {
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TravelInfoDialog>(dialog => dialog.Hide(true));
        }

        public void CheckerRestoreDialogCallback()
        {
            Main.Instance.Session.TravelMap.ShowZoneMapPoint(_currentZoneId, _point.Id);
        }

        public bool ShowWarningsAboutSquadAndSpells()
        {
            return true;
        }

        public bool ContainsPvpEnemy()
        {
            return false;
        }

        public CharacterWithClanInfo GetOpponent()
        {
            return null;
        }

        public bool NeedShowEmptyRoomNavigations()
        {
            return true;
        }

        public bool EnemyInfoInitialized()
        {
            return true;
        }

        /// <summary>
        /// Enemy data is already fetched in the constructor, so nothing is requested and the
        /// callback is never invoked.
        /// </summary>
        public void RequestEnemyInfo(System.Action onEnemyInitialized)
        {
        }

        public void Destroy()
        {
        }

        public bool NeedShowAnimatedChest()
        {
            return false;
        }

        public IList<RewardInfoFromDescription> GetBossRewardsList()
        {
            // NeedShowAnimatedChest returns false for this controller, so this path is not
            // expected; a call logs an error and returns null.
            Utils.Log.Logger.Error("InvasionTravelInfoController.GetBossRewardsList unexpected function call!");
            return null;
        }
    }
}
