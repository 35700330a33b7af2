/*
 * Shows a hero relic card reward with an icon, a flash image, a counter and a puzzle element whose
 * position follows the counter that is actually shown. When Init receives a dissolve reward, Start
 * adds a switcher to the parent object. The switch starts once the show animation finishes, and
 * when it completes, the slot is replaced by a slot built for the dissolve reward. Start checks
 * the dissolve reward, so Init has to run before Start for the switch to happen.
 */
using System;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.Utils;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Rewards;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class HeroRelicCardRewardSlot : BaseRewardSlot
    {
        [SerializeField] private Image _icon;
        [SerializeField] private Image _flashContainer;
        [SerializeField] private Transform _puzzleElement;
        [SerializeField] private Vector3 _defaultPuzzlePosition;
        [SerializeField] private Vector3 _noCounterPuzzlePosition;
        
        /// <summary>
        /// When this is null, no switcher is created and the card stays in place.
        /// </summary>
        private Reward _rewardForDissolve;
        private Action _onClick;
        private RewardSlotSwitcher _slotSwitcher;
        
        public override void SetNameVisible(bool visible)
        {
        }

        public void Init(IIconApplier iconApplier, int count, Reward rewardForDissolve, Action onClick)
        {
            EnableCounter(SlotCounterType.FullBottomGolden, StringUtils.FormatInt(count));
            _onClick = onClick;
            _rewardForDissolve = rewardForDissolve;
            iconApplier.Apply(_icon, IconApplierOptions.Default.UseAutoThrobber());
            // The flash always uses the default options and COMMON rarity, whatever the card is.
            SlotBackgroundDecorator.AddFlashImage(_flashContainer, 
                SlotVisualOptions.Default, Rarity.COMMON);
        }
        
        protected void Start()
        {
            if (_rewardForDissolve != null && _slotSwitcher == null)
            {
                // The switcher is added to the parent object rather than to this slot.
                _slotSwitcher = transform.parent.gameObject.AddComponent<RewardSlotSwitcher>();
                _slotSwitcher.OnSlotSwitched += OnSlotSwitched;
            }
        }

        public override void OnShowFinished()
        {
            if (_slotSwitcher != null)
            {
                _slotSwitcher.StartSwitch();
            }
        }

        private void OnSlotSwitched()
        {
            var reward = RewardSlotGenerator.CreateReward(_rewardForDissolve, SlotVisualOptions.Default);
            ReplaceWithAnotherSlotAndDestroySelf(reward);
        }

        protected override void HandleClick()
        {
            if (_onClick != null)
            {
                _onClick.Invoke();
            }
        }

        protected override void EnableCounter(SlotCounterType counterType, string text)
        {
            // Decisions use the counter type after option overrides, which may differ from the
            // type passed in.
            var expectedCounterType = Options.GetOverriddenCounterType(counterType);
            if (expectedCounterType == SlotCounterType.None
                || expectedCounterType == SlotCounterType.TopLeftWhite)
            {
                // With no counter or the top-left white one, the puzzle takes its no-counter
                // position; every other counter uses the default position.
                _puzzleElement.localPosition = _noCounterPuzzlePosition;
            }
            else
            {
                _puzzleElement.localPosition = _defaultPuzzlePosition;
            }

            // A top-left count of exactly "1" is hidden entirely, while the puzzle position set
            // above is kept.
            if (text == "1" && expectedCounterType == SlotCounterType.TopLeftWhite)
            {
                DisableCounter();
                return;
            }
            
            base.EnableCounter(counterType, text);
        }
    }
}
