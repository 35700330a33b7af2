/*
 * Drives the travel-info dialog for a festival zone point, whose enemies take one of three forms:
 * mob ids fixed on the point, another player's squad, or generated battle objects. The constructor
 * subscribes to the point's refresh event and builds mob settings only when mob ids exist.
 * RequestEnemyInfo stores a callback and asks the point to refresh, and OnPointRefreshed invokes
 * that callback. Destroy is the only place the subscription is removed. The price is looked up on
 * each call from the zone's attack prices by the owner's throne room grade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Data.Mobs;
using Sh.Festivals.TravelZone;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components.Slots.Enemy;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using Sh.Units;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.TravelInfo
{
    public class FestivalTravelInfoController: ITravelInfoController
    {
        private readonly TravelPoint _point;

        private readonly int _zoneId;

        private readonly FestivalPointWrapper _festivalPoint;

        /// <summary>
        /// Null when the point had no mob ids at construction, in which case GenerateEnemiesSlots
        /// falls back to the opponent squad or the generated enemies.
        /// </summary>
        private List<IMobSettings> _mobs;

        /// <summary>
        /// Holds the opponent squad's units, rebuilt on each GenerateEnemiesSlots call in the
        /// player-opponent case, and passed to UnitInfoDialog together with the clicked unit.
        /// </summary>
        private readonly List<Unit> _enemies = new List<Unit>();

        /// <summary>
        /// Created on the first unit click and reused for later clicks.
        /// </summary>
        private UnitInfoDialog _unitInfoDialog;
        
        /// <summary>
        /// Null until RequestEnemyInfo sets it; after that it is invoked on every refresh of the
        /// point.
        /// </summary>
        private Action _onEnemyInitialized;

        public FestivalTravelInfoController([NotNull] TravelPoint point, int zoneId)
        {
            _point = point;
            _zoneId = zoneId;
            
            _festivalPoint = Main.Instance.Session.TravelMap.FestivalZones.GetPoint(point.Id);
            // Removed only in Destroy, so a controller that is never destroyed keeps receiving
            // refresh events.
            _festivalPoint.OnPointWasRefreshed += OnPointRefreshed;
            
            // Mob settings are built only once, from the ids present now; ids that arrive with a
            // later refresh do not fill _mobs.
            if (_festivalPoint.MobIdsList.Count != 0)
            {
                CreateMobs();
            }
        }

        private void CreateMobs()
        {
            _mobs = new List<IMobSettings>();
            foreach (var mobId in _festivalPoint.MobIdsList)
            {
                _mobs.Add(DataHelper.GetMobSettings(mobId));
            }
        }

        public string GetLocalizedTitle()
        {
            return Localization.Get(_point.Title);
        }

        public ResourcesCollection GetTravelPrice()
        {
            var festivalTravelZone = DataHelper.Festivals.GetFestivalTravelZone(_zoneId);
            // Takes the first price entry whose Throne equals the owner's throne room grade.
            var result = festivalTravelZone.AttackPricesList.FirstOrDefault(item => item.Throne == Main.Instance.Session.Owner.ThroneRoomGrade);
            if (result == null)
            {
                // With no matching entry, an error is logged and a zero FOOD price is returned
                // instead of failing.
                Logger.Error("can't find festival point attack price for throne level " + Main.Instance.Session.Owner.ThroneRoomGrade);
                return new ResourcesCollection(ResourceType.FOOD, 0);
            }

            return new ResourcesCollection(ResourceType.FOOD, result.Value);
        }

        public IList<Reward> GetRewardsList()
        {
            return _festivalPoint.RewardsList;
        }

        public void GoToTravel()
        {
            Main.Instance.SceneController.StartGoToBattle(LoadingTasksFactory.CreateGoToFestivalTravelPointTask(_point.Id, GetTravelPrice()));
        }

        public IList<BaseRewardSlot> GenerateRewardSlots()
        {
            return RewardSlotGenerator.CreateRewards(GetRewardsList());
        }

        public IList<GameObject> GenerateEnemiesSlots(GenerateSlotSettings settings)
        {
            var result = new List<GameObject>();
            if (_mobs != null)
            {
                // Sorts the stored _mobs list in place, putting bosses first on every call.
                _mobs.Sort(SortMobs);
                foreach (var mob in _mobs)
                {
                    var mobSlot =  Object.Instantiate(settings.MobPrefab);
                    mobSlot.SetViewModel(new EnemySlotMobSettingsViewModel(mob));
                    result.Add(mobSlot.gameObject);
                }                
                return result;
            }

            // For a player opponent, an optional hero slot comes first, then one warrior slot per
            // squad unit.
            if (_festivalPoint.IsPlayerOpponent())
            {
                if (_festivalPoint.GetPlayerOpponentSquad().HasHero())
                {
                    var heroSlot = Object.Instantiate(settings.HeroSlotPrefab);
                    heroSlot.SetViewModel(new DefaultHeroSlotViewModel(_festivalPoint.GetPlayerOpponentSquad().GetHero(), HeroSlotGeometryType.BattleInfoPanel)
                        .SetOpenEnemyImmutableDialogOnClickHandler(DefaultHeroDialogOwnerViewModel.CreateFromCharacter(_festivalPoint.Opponent))
                        .SetNameVisible(false));
                    result.Add(heroSlot.gameObject);
                }
                _enemies.Clear();
                foreach (var unitEntry in _festivalPoint.GetPlayerOpponentSquad().GetUnits())
                {
                    // Fake units are appended to _enemies, which is cleared before this loop, and
                    // OnClickHandler passes this list to the unit dialog.
                    _enemies.Add(OfflineUnitGenerator.CreateFakeUnit(unitEntry, _festivalPoint.GetPlayerOpponentSquad().CreateScaledUnitStatsModifierContainer(), true));
                }

                // Each slot's click goes to OnClickHandler, which shows that unit in the unit info
                // dialog.
                foreach (var unit in _enemies)
                {
                    var slot = Object.Instantiate(settings.UnitWarriorSlotPrefab);
                    slot.InitwithClickHandler(unit, false, false, OnClickHandler);
                    result.Add(slot.gameObject);
                }
                return result;
            }
            
            // With neither mob ids nor a player opponent, enemies come from the generated list.
            // ToList makes a copy, so sorting does not reorder the point's own list.
            var battleObjects = _festivalPoint.GeneratedEnemiesList.ToList();
            battleObjects.Sort(SortBattleObjects);
            foreach (var battleObject in battleObjects)
            {
                var mobSlot =  Object.Instantiate(settings.MobPrefab);
                mobSlot.SetViewModel(new EnemySlotUnitViewModel(battleObject));
                result.Add(mobSlot.gameObject);
            }
            return result;
        }

        private int SortBattleObjects(BattleObject a, BattleObject b)
        {
            // Looks up the mob settings by each unit's SourceId, so generated enemies follow the
            // same boss-first rule.
            IMobSettings mobSettingsA = DataHelper.GetMobSettings(a.Unit.SourceId);
            IMobSettings mobSettingsB = DataHelper.GetMobSettings(b.Unit.SourceId);
            return SortMobs(mobSettingsA, mobSettingsB);
        }
        
        private static int SortMobs(IMobSettings a, IMobSettings b)
        {
            // Only boss status decides the order: a boss before a non-boss gives -1 and the
            // reverse gives 1. Two bosses or two non-bosses give 0, which leaves their relative
            // order to the sort.
            if (a.IsBoss() != b.IsBoss())
            {
                return a.IsBoss() ? -1 : 1;
            }
            return 0;
        }

        public int CalculateEnemiesPower()
        {
            // The point computes its own enemy power for the given zone id.
            return _festivalPoint.CalculateEnemiesPower(_zoneId);
        }


        public bool IsSkipResourcesRewardNeeded(ResourceType resourceType)
        {
            return !Game.Instance.Location.OurResources.Max.Contains(resourceType);
        }

        public void CheckerCloseDialogCallback()
        {
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TravelInfoDialog>(dialog => dialog.Hide(true));
        }

        public void CheckerRestoreDialogCallback()
        {
            Main.Instance.Session.TravelMap.ShowZoneMapPoint(_zoneId, _point.Id);
        }

        public bool ShowWarningsAboutSquadAndSpells()
        {
            return true;
        }

        public bool ContainsPvpEnemy()
        {
            return _festivalPoint.IsPlayerOpponent();
        }

        public CharacterWithClanInfo GetOpponent()
        {
            return _festivalPoint.Opponent;
        }

        public bool NeedShowEmptyRoomNavigations()
        {
            return true;
        }

        public bool EnemyInfoInitialized()
        {
            // Reports the point's own EnemiesInitialized flag; when it is false, enemy data can be
            // fetched through RequestEnemyInfo.
            return _festivalPoint.EnemiesInitialized;
        }

        public void RequestEnemyInfo(Action onEnemyInitialized)
        {
            _onEnemyInitialized = onEnemyInitialized;
            // The callback is stored before the refresh request, so a refresh raised during the
            // request still finds it.
            _festivalPoint.RequestForRefresh();
        }

        public void Destroy()
        {
            _festivalPoint.OnPointWasRefreshed -= OnPointRefreshed;
        }

        public bool NeedShowAnimatedChest()
        {
            return false;
        }

        public IList<RewardInfoFromDescription> GetBossRewardsList()
        {
            // NeedShowAnimatedChest returns false here, so this call is unexpected; it logs an
            // error and returns null.
            Logger.Error("FestivalTravelInfoController.GetBossRewardsList unexpected function call!");
            return null;
        }

        public void OnPointRefreshed()
        {
            // Does nothing until RequestEnemyInfo has stored a callback.
            _onEnemyInitialized?.Invoke();
        }


        private void OnClickHandler(Unit unit)
        {
            if (_unitInfoDialog == null)
            {
                _unitInfoDialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
            }
            // Re-initialises the same dialog for every clicked unit, passing the whole _enemies
            // list along with it.
            _unitInfoDialog.InitOnlyView(unit, false, _enemies);
        }
    }
}
