/*
 * Feeds the travel-info dialog for an ordinary PvE travel point, looking up its data in the travel
 * map's PvE section by point id. Only the mob list is fetched in the constructor. The price,
 * rewards and boss rewards are fetched again on every call, so they reflect the map at that
 * moment. A point with at least one boss reward turns on the animated chest, and starting travel
 * sends the point id with a freshly computed FOOD price.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components.Slots.Enemy;
using Sh.UnityUI.Dialogs.TravelInfo;
using Sh.Units.Power;


namespace Sh.UnityUI.Dialogs
{
    public class SimpleTravelInfoController: ITravelInfoController
    {
        private readonly TravelPoint _point;

        private readonly IList<BattleObject> _mobs;

        private readonly int _currentZoneId;

        public SimpleTravelInfoController(TravelPoint point, int zoneId)
        {
            _point = point;
            _currentZoneId = zoneId;
            // The mob list is fetched once here, and GenerateEnemiesSlots and the power fallback
            // both use it.
            _mobs = Main.Instance.Session.TravelMap.PvE.GetPvePointByTravelPointId(_point.Id).MobsList;
        }

        public ResourcesCollection GetTravelPrice()
        {
            // Computed on every call, so GoToTravel sends the price that applies at the moment
            // travel starts.
            return new ResourcesCollection(ResourceType.FOOD, Main.Instance.Session.TravelMap.GetTravelPrice(_point));
        }
        
        public int CalculateEnemiesPower()
        {
            // A power value stored on the point takes priority; only when there is none is power
            // computed from the mobs through PowerHelper.
            return _point.HasMobsPower ? _point.MobsPower : PowerHelper.FromMobs(_mobs);
        }

        public bool NeedShowEmptyRoomNavigations()
        {
            return true;
        }

        public bool NeedShowAnimatedChest()
        {
            var bossRewards = Main.Instance.Session.TravelMap.PvE.GetBossRewardsForPoint(_point.Id);
            // Null and an empty list both mean no chest, and one or more boss rewards turn it on.
            return bossRewards != null && bossRewards.Count > 0;
        }

        /// <summary>
        /// May return null, which is why NeedShowAnimatedChest checks for null before reading
        /// Count.
        /// </summary>
        [CanBeNull]
        public IList<RewardInfoFromDescription> GetBossRewardsList()
        {
            return Main.Instance.Session.TravelMap.PvE.GetBossRewardsForPoint(_point.Id);
        }

        public string GetLocalizedTitle()
        {
            return Localization.Get(_point.Title);
        }

        public IList<Reward> GetRewardsList()
        {
            return Main.Instance.Session.TravelMap.PvE.GetRewardsForPoint(_point.Id);
        }

        public void GoToTravel()
        {
            Main.Instance.SceneController.StartGoToBattle(LoadingTasksFactory.CreateGoToTravelPointTask(_point.Id, GetTravelPrice()));
        }

        public IList<BaseRewardSlot> GenerateRewardSlots()
        {
            return RewardSlotGenerator.CreateRewards(GetRewardsList());
        }

        public bool IsSkipResourcesRewardNeeded(ResourceType resourceType)
        {
            // Any resource without an entry in OurResources.Max is reported as needing a skip.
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

        public IList<UnityEngine.GameObject> GenerateEnemiesSlots(GenerateSlotSettings settings)
        {
            var result = new List<UnityEngine.GameObject>();
            foreach (var mob in _mobs)
            {
                var mobSlot = UnityEngine.Object.Instantiate(settings.MobPrefab);
                mobSlot.SetViewModel(new EnemySlotUnitViewModel(mob));
                result.Add(mobSlot.gameObject);
            }
            return result;
        }

        public bool EnemyInfoInitialized()
        {
            return true;
        }

        /// <summary>
        /// Mobs are known from construction, so the callback is neither stored nor called.
        /// </summary>
        public void RequestEnemyInfo(System.Action onEnemyInitialized)
        {
        }

        public void Destroy()
        {
        }
    }
}
