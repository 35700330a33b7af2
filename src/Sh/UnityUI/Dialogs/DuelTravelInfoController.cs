/*
 * Adapts a duel bid to the travel-info interface that TravelInfoDialog works through. The duel has
 * no travel price, no rewards and no reward or enemy slots. The enemy power it reports comes from
 * the initiator's squad, and starting travel runs the battle callback given to the constructor.
 * The close and restore callbacks hide the active TravelInfoDialog and later open a new one with
 * the same duel info and callback, so the dialog can be closed and rebuilt without losing its
 * setup.
 */
namespace Sh.UnityUI.Dialogs
{
    using Sh.ServerInteraction;
    using Sh.Settings;
    using Sh.UnityUI.Dialogs.TravelInfo;
    using Sh.Units;
    using Sh.Utils.Log;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using Logger = Sh.Utils.Log.Logger;

    public class DuelTravelInfoController : ITravelInfoController
    {
        private readonly DuelBidInfoResponse _duelInfo;
        private readonly Action _startBattle;
        private readonly BattleSquad _initiatorSquad;

        public DuelTravelInfoController(DuelBidInfoResponse duelInfo, Action startBattle)
        {
            this._duelInfo = duelInfo;
            // The squad is built once here, so CalculateEnemiesPower reads the same object on
            // every call; duelInfo must not be null.
            this._initiatorSquad = new BattleSquad(this._duelInfo.InitiatorSquad);
            this._startBattle = startBattle;
        }

        public string GetLocalizedTitle()
        {
            return Localization.Get("LID.Duel.TravelPoint");
        }

        public ResourcesCollection GetTravelPrice()
        {
            // An empty collection means starting the duel costs zero resources.
            return ResourcesCollection.CreateEmpty();
        }

        public IList<Reward> GetRewardsList()
        {
            return new List<Reward>();
        }

        public void GoToTravel()
        {
            // Runs the callback stored by the constructor; a null callback would throw here.
            _startBattle();
        }

        public IList<BaseRewardSlot> GenerateRewardSlots()
        {
            return new List<BaseRewardSlot>();
        }

        public IList<GameObject> GenerateEnemiesSlots(GenerateSlotSettings settings)
        {
            return new List<GameObject>();
        }

        public int CalculateEnemiesPower()
        {
            // The power shown for the enemy is the initiator squad's power, taken from the
            // BattleSquad built in the constructor.
            return this._initiatorSquad.GetPower();
        }

        public bool IsSkipResourcesRewardNeeded(ResourceType resourceType)
        {
            // Returns true for every resource type, whatever is passed.
            return true;
        }

        public void CheckerCloseDialogCallback()
        {
            // Acts only if a TravelInfoDialog is the active dialog; otherwise the delegate never
            // runs.
            Main.Instance.GuiManager.TryPerformActionOnActiveDialog<TravelInfoDialog>(
                delegate (TravelInfoDialog dialog) { dialog.Hide(true); });
        }

        public void CheckerRestoreDialogCallback()
        {
            // Opens a fresh dialog and feeds it the duel info and battle callback held here, so it
            // matches the one hidden by CheckerCloseDialogCallback.
            TravelInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<TravelInfoDialog>();
            dialog.InitDuel(_duelInfo, _startBattle);
        }

        public bool ShowWarningsAboutSquadAndSpells()
        {
            return false;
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
            return false;
        }

        public bool EnemyInfoInitialized()
        {
            // Enemy info always counts as ready, so callers have no reason to wait on
            // RequestEnemyInfo, whose body is empty and never invokes its callback.
            return true;
        }

        public void RequestEnemyInfo(Action onEnemyInitialized)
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
            // Logs an error and returns null, so any caller must cope with a null list.
            Logger.Error("DuelTravelInfoController.GetBossRewardsList unexpected function call!");
            return null;
        }
    }
}
