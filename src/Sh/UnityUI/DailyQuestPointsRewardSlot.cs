/*
 * Shows daily quest points with a plain reward background and the count in the full-bottom golden
 * counter. Clicking opens a tooltip with a localized header and description.
 */
using Sh.Settings;
using Sh.Utils;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.UnityUI
{
    public class DailyQuestPointsRewardSlot : BaseRewardSlot
    {
        public void Init(int count)
        {
            GenerateBackground(SlotColorType.Reward);
            RefreshCounter(SlotCounterType.FullBottomGolden, count, StringUtils.FormatInt);
        }

        protected override void HandleClick()
        {
            // The tooltip is anchored at the local point half the slot's width to the left of its
            // pivot, converted to world space.
            var tooltip = Main.Instance.GuiManager.ShowTooltip<DisenchantResultResourcesTooltip>(GetComponentInParent<GuiBase>(), transform.TransformPoint(-GetComponent<RectTransform>().sizeDelta.x / 2, 0, 0));
            tooltip.Init(Localization.Get("LID.Reward.DailyQuestPoints.Header"), Localization.Get("LID.Reward.DailyQuestPoints.Description"));
        }

        public override void SetNameVisible(bool visible)
        {
            
        }
    }
}
