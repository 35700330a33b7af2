/*
 * Dialog that asks how many copies of one spell to drag at once. Init stores the limits, fills the
 * labels, starts the counter at maxCount and draws a single spell reward slot as a preview. The
 * arrow buttons move the counter within 1 to maxCount and recolour the arrows at either end. OK
 * passes the chosen count to the callback, then hides the dialog.
 */
namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    using Sh.Settings;
    using Sh.UI;
    using Sh.UnityUI.Dialogs.Components;
    using Sh.UnityUI.Dialogs.Components.Rewards;
    using Sh.Utils.Log;
    using UnityEngine;
    using UnityEngine.UI;

    public class DragMultipleSpellsDialog : BaseDialog
    {
        [SerializeField]
        private Text _headerLabel;
        [SerializeField]
        private Text _descriptionLabel;
        [SerializeField]
        private RectTransform _rewardsParent;

        [Header("Amount selector")]
        [SerializeField]
        private Text _counter;
        [SerializeField]
        private Image _arrowLeft;
        [SerializeField]
        private Image _arrowRight;
        [SerializeField]
        private Color _arrowEnabledColor;
        [SerializeField]
        private Color _arrowDisabledColor;
        [SerializeField]
        private Transform _tooltipAnchor;

        [Header("Buttons")]
        [SerializeField]
        private GameObject _freeOkButtonBlock;
        [SerializeField]
        private GameObject _forDiamondsOkButtonBlock;
        [SerializeField]
        private Text _forDiamondsOkButtonCountText;

        [SerializeField]
        private ScrollRect _scroller;


        private Spell _spell;
        private int _spellCount;
        /// <summary>
        /// Upper bound for the counter; _spellCount is used only to pick which tooltip explains an
        /// increase that was blocked.
        /// </summary>
        private int _maxCount;
        private System.Action<int> _onAccepted;
        /// <summary>
        /// -1 lies outside the clamp range, so the first ChangeItemsCount never hits its early
        /// return.
        /// </summary>
        private int _count = -1;

        public void Init(Spell spell, int spellCount, int maxCount, System.Action<int> onAccepted)
        {
            _onAccepted = onAccepted;
            _spell = spell;
            _spellCount = spellCount;
            _maxCount = maxCount;
            string spellName = Localization.Get(_spell.Name);
            _headerLabel.text = Localization.Get("LID.DragMultipleSpellsDialog.Header", spellName);
            _descriptionLabel.text = Localization.Get("LID.DragMultipleSpellsDialog.Description", spellName);
            ChangeItemsCount(maxCount);
            RefreshSlot();
        }

        #region slot
        private void RefreshSlot()
        {
            // Old slot objects are destroyed first, so repeated calls leave a single preview slot.
            UIUtils.DestroyChildren(_rewardsParent);

            SlotVisualOptions visualOptions = SlotVisualOptions.Default
                .OverrideCounterType(SlotCounterType.TopLeftWhite)
                .SetBackResource(SlotBackResource.Convex);
            Reward reward = new Reward(Reward.Types.Type.SPELL_REWARD);
            reward.SetExtension(ServerInteraction.SpellReward.Ext,
                new ServerInteraction.SpellReward(_spell.Id, 1));
            BaseRewardSlot rewardSlot = RewardSlotGenerator.CreateReward(reward, visualOptions);
            rewardSlot.transform.SetParent(_rewardsParent, false);
        }

        #endregion

        #region button events
        public void OnOkClicked()
        {
            if (_onAccepted != null)
                _onAccepted(_count);
            Hide(true);
        }

        public void OnLessItemsClicked()
        {
            ChangeItemsCount(_count - 1);
        }

        /// <summary>
        /// When the counter is already at maxCount and does not move, a tooltip says why. With 3
        /// spells and maxCount 3 it reports too few spells, and with 5 spells and maxCount 3 it
        /// reports too few free slots. With fewer spells than maxCount, neither tooltip shows.
        /// </summary>
        public void OnMoreItemsClicked()
        {
            int oldCount = _count;
            ChangeItemsCount(_count + 1);
            if (_count == oldCount)
            {
                if (_count == _spellCount)
                {
                    Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(this, _tooltipAnchor.position)
                        .Init(Localization.Get("LID.DragMultipleSpellsDialog.NotEnoughSpellsAvailable"), SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
                }
                else if (_spellCount > _maxCount)
                {
                    Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(this, _tooltipAnchor.position)
                        .Init(Localization.Get("LID.DragMultipleSpellsDialog.NotEnoughFreeSlots"), SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
                }
            }
        }

        #endregion

        private void ChangeItemsCount(int count)
        {
            // With maxCount 4, a request of 0 becomes 1 and a request of 6 becomes 4; an unchanged
            // value returns before any label or colour is touched.
            int newCount = Mathf.Clamp(count, 1, _maxCount);
            if (newCount == _count)
                return;
            _count = newCount;
            _counter.text = _count.ToString();

            // The arrows take the disabled colour at the ends: the right arrow at maxCount, the
            // left arrow at 1.
            _arrowRight.color = (_count >= _maxCount) ? _arrowDisabledColor :
                _arrowEnabledColor;

            _arrowLeft.color = (_count <= 1) ? _arrowDisabledColor : _arrowEnabledColor;

            UpdateButtons();
        }

        /// <summary>
        /// Shows the free OK block when diamondsCount is zero or less, and otherwise the diamonds
        /// block with the formatted count; diamondsCount is set to 0 on the next line.
        /// </summary>
        private void UpdateButtons()
        {
            var diamondsCount = 0;
            _freeOkButtonBlock.SetActive(diamondsCount <= 0);
            _forDiamondsOkButtonBlock.SetActive(diamondsCount > 0);
            _forDiamondsOkButtonCountText.text = StringUtils.FormatInt(diamondsCount);
        }
    }
}
