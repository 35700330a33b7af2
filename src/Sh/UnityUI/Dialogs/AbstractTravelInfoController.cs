/*
 * Supplies a travel-point info dialog with the point's title, rewards, enemies and enemy slots,
 * and starts the trip into battle. The point and zone id are fixed at construction, and the mob
 * list is looked up then from the PvE map data. Subclasses supply the travel price and enemy
 * power, and GoToTravel reads the price at the moment of departure. Two checker callbacks hide the
 * open TravelInfoDialog when the battle room is entered and reopen the zone map point afterwards.
 * PvP queries return fixed answers: no PvP enemy, no opponent, and enemy info already initialized.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Components;

namespace Sh.UnityUI.Dialogs
{
    /// <summary>
    /// Общий предок для контроллеров PVE/Crusade
    /// </summary>
    public abstract class AbstractTravelInfoController : ITravelInfoController
    {
        protected readonly TravelPoint _point;
        protected readonly IList<BattleObject> _mobs;
        protected readonly int _currentZoneId;

        protected AbstractTravelInfoController(TravelPoint point, int zoneId)
        {
            _point = point;
            _currentZoneId = zoneId;
            // The mob list is looked up once, by the travel point's id, and kept for
            // GenerateEnemiesSlots.
            _mobs = Main.Instance.Session.TravelMap.PvE.GetPvePointByTravelPointId(_point.Id).MobsList;
        }

        public string GetLocalizedTitle( )
        {
            return Localization.Get(_point.Title);
        }

        /// <summary>
        /// Списание ресурсов за переход в точку
        /// </summary>
        public abstract ResourcesCollection GetTravelPrice( );

        public IList<Sh.Settings.Reward> GetRewardsList( )
        {
            return Main.Instance.Session.TravelMap.PvE.GetRewardsForPoint(_point.Id);
        }

        /// <summary>
        /// Попытка уйти в поход
        /// </summary>
        public void GoToTravel( )
        {
            // The price comes from the subclass at this moment and goes, with the point id, into
            // the loading task that the scene controller runs.
            Main.Instance.SceneController.StartGoToBattle(LoadingTasksFactory.CreateGoToTravelPointTask(_point.Id, GetTravelPrice( )));
        }

        public abstract int CalculateEnemiesPower( );

        public IList<BaseRewardSlot> GenerateRewardSlots( )
        {
            return RewardSlotGenerator.CreateRewards(GetRewardsList( ), false);
        }

        /// <summary>
        /// Creates one EnemySlot instance per mob, in list order, and returns their GameObjects; an
        /// empty mob list gives an empty list. The new instances are not parented here, so the
        /// caller must place or destroy them.
        /// </summary>
        public IList<GameObject> GenerateEnemiesSlots(EnemySlot mobPrefab, UnitWarriorSlot unitWarriorSlotPrefab)
        {
            var slots = new List<GameObject>( );

            foreach(var mob in _mobs)
            {
                var mobSlot = UnityEngine.Object.Instantiate(mobPrefab);
                mobSlot.SetEnemy(mob);

                slots.Add(mobSlot.gameObject);
            }

            return slots;
        }

        public bool IsSkipResourcesRewardNeeded(ResourceType resourceType)
        {
            // True when the resource type is absent from the Max collection of our location's
            // resources.
            return !Game.Instance.Location.OurResources.Max.Contains(resourceType);
        }

        /// <summary>
        /// Окно будет закрыто при переходе в комнату, где идет бой
        /// </summary>
        public void CheckerCloseDialogCallback( )
        {
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TravelInfoDialog>(dialog => dialog.Hide(true));
        }

        /// <summary>
        /// При выходе из боя в зону, окно информации будет возвращено (но с актуальными ресурсами!)
        /// </summary>
        public void CheckerRestoreDialogCallback( )
        {
            // Uses the zone id captured at construction together with this point's id.
            Main.Instance.Session.TravelMap.ShowZoneMapPoint(_currentZoneId, _point.Id);
        }

        public bool ShowWarningsAboutSquadAndSpells( )
        {
            return true;
        }

        public bool ContainsPvpEnemy( )
        {
            return false;
        }

        public CharacterWithClanInfo GetOpponent( )
        {
            return null;
        }


        /// <summary>
        /// Virtual so subclasses can turn on empty-room navigation; the base answers false.
        /// </summary>
        public virtual bool NeedShowEmptyRoomNavigations()
        {
            return false;
        }

        public bool EnemyInfoInitialized( )
        {
            return true;
        }

        /// <summary>
        /// Enemy info always counts as ready here (see EnemyInfoInitialized), so the callback is
        /// never invoked.
        /// </summary>
        public void RequestEnemyInfo(Action onEnemyInitialized)
        {
        }

        /// <summary>
        /// Hook for subclasses to release what they hold; the base has nothing to release.
        /// </summary>
        public virtual void Destroy( )
        {
        }
    }
}
