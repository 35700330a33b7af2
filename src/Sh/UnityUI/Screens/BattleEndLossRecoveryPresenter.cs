/*
 * Builds the battle-end loss-recovery panel from the battle data, its result and a travel price.
 * The constructor works out the food amount and whether spells were used. Show then passes two
 * callbacks and two flags to the content view, which calls PerformRestore and
 * PerformPrepareTooltip later. Restoring is refused with a message while the session's loss
 * recovery is still waiting for a reward.
 */
using System;
using Sh.Battle;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.Events;

namespace Sh.UnityUI.Screens
{
    public class BattleEndLossRecoveryPresenter
    {
        private readonly int _travelPrice;
        /// <summary>
        /// True when the result has a USE_ABILITY turn with ObjectId 0. It controls both the spells
        /// row in the view and the spells line in the tooltip.
        /// </summary>
        private readonly bool _useSpells;

        private readonly BattleData _battleData;
        private readonly BattleResult _battleResult;

        public BattleEndLossRecoveryPresenter(BattleData battleData, BattleResult result, ResourcesCollection travelPrice)
        {
            _battleData = battleData;
            _battleResult = result;
            _travelPrice = GetTravelPrice(travelPrice, ResourceType.FOOD);
            _useSpells = CheckSpellsUsage(result);
        }

        private void PerformRestore()
        {
            // While a reward is pending, the user sees a message instead of Perform being called.
            if (Main.Instance.Session.LossRecovery.IsWaitingForReward())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.LossRecovery.LockedByWatchingAds"));
                return;
            }

            Main.Instance.Session.LossRecovery.Perform(_battleData, _battleResult);
        }

        public void Show(BattleEndLossRecoveryContent content)
        {
            content.SetPerformRestoreHandler(PerformRestore);
            content.SetSpellsVisible(_useSpells);
            content.SetPrepareTooltipHandler(PerformPrepareTooltip);
            // The button state is read only once, here, so it does not change if the pending
            // reward changes after Show.
            content.SetEnabledShowAdButton(!Main.Instance.Session.LossRecovery.IsWaitingForReward());
        }

        private void PerformPrepareTooltip(IBattleEndLossRecoveryTooltipContent content)
        {
            content.SetTitle(Localization.Get("LID.LossRecoveryBattleEnd.Tooltip.Title"));
            content.SetHealth(Localization.Get("LID.LossRecoveryBattleEnd.Tooltip.Health"));
            // A zero price shows the localized fallback text instead of the number; this includes
            // a null collection or one with no FOOD entry.
            content.SetResources(_travelPrice > 0
                ? StringUtils.FormatInt(_travelPrice)
                : Localization.Get("LID.LossRecoveryBattleEnd.Tooltip.Resources"));

            if (_useSpells)
            {
                content.SetSpells(Localization.Get("LID.LossRecoveryBattleEnd.Tooltip.Spells"));
            }
        }

        /// <summary>
        /// Returns true at the first turn with ObjectId 0 whose action is USE_ABILITY. A null
        /// result or an empty turn list gives false.
        /// </summary>
        private static bool CheckSpellsUsage(BattleResult result)
        {
            if (result == null || result.TurnsNullOrEmpty)
            {
                return false;
            }

            foreach (var turn in result.TurnsList)
            {
                bool isFriendly = turn.ObjectId == 0;

                if (!isFriendly || turn.Action == null || turn.Action.Type != BaseAction.Types.Type.USE_ABILITY)
                {
                    continue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the value of the first entry whose key matches, so a FOOD entry of 30 yields 30.
        /// No match gives 0.
        /// </summary>
        private static int GetTravelPrice(ResourcesCollection travelPrice, ResourceType resourceType)
        {
            if (travelPrice == null)
            {
                return 0;
            }

            foreach (var item in travelPrice)
            {
                if (item.Key == resourceType)
                {
                    return item.Value;
                }
            }

            return 0;
        }
    }
}
