/*
 * Supplies the travel info dialog with duel data: a localized title, an empty price, no rewards or
 * slots, and an enemy power summed over the initiator's units. GoToTravel runs the start-battle
 * callback given at construction. Checkers are off. The close callback hides the active travel
 * dialog, and the restore callback reopens it with the same duel data and callback.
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
    public class DuelTravelInfoDialogImpl : ITravelInfoDialogImpl
    {
        public DuelTravelInfoDialogImpl(DuelBidInfoResponse duelInfo, System.Action startBattle)
        {
            _duelInfo = duelInfo;
            _startBattle = startBattle;
        }

        public string GetLocalizedTitle()
        {
            return Localization.Get("LID.Duel.TravelPoint");
        }

        public ResourcesCollection GetTravelPrice()
        {
            return ResourcesCollection.CreateEmpty();
        }

        public IList<Reward> GetRewardsList()
        {
            return new List<Reward>();
        }

        public void GoToTravel()
        {
            _startBattle();
        }

        public IList<BaseRewardSlot> GenerateRewardSlots()
        {
            return new List<BaseRewardSlot>();
        }

        public IList<EnemySlot> GenerateEnemiesSlots(EnemySlot prefab)
        {
            return new List<EnemySlot>();
        }

        public int CalculateEnemiesPower()
        {
            // Sums each initiator unit's power; an empty list gives zero.
            return _duelInfo.InitiatorUnitsList.Sum(PowerCalculator.FromUnitEntry);
        }

        public bool IsSkipResourcesRewardNeeded(ResourceType resourceType)
        {
            // Always true, so every resource reward is skipped.
            return true;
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
            var dialog = Main.Instance.GuiManager.ShowDialog<TravelInfoDialog>();
            // Reinitialized with the stored duel info and callback, so the reopened dialog starts
            // the same battle.
            dialog.InitDuel(_duelInfo, _startBattle);
        }

        public bool UseCheckers()
        {
            return false;
        }

        private readonly DuelBidInfoResponse _duelInfo;
        private readonly System.Action _startBattle;
    }
}
