/*
 * Runs a counter dialog for choosing how much gem dust of one resource type to add or remove, from
 * 1 up to the amount given at init. On confirm it returns the type and the chosen count through a
 * callback. InitAddDust or InitRemoveDust must run first; Init stores the type and the maximum as
 * a StoredResourceItem and seeds the counter at that maximum. Buttons, held-button ticks and typed
 * text all go through ChangeItemsCount, which clamps the value, recolors the buttons, and
 * refreshes the description, input text and experience value. Limit tooltips appear only in add
 * mode.
 */
using Sh.Settings;
using Sh.Storage;
using Sh.UI;
using Sh.Utils;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Gemstones.UpgradeGemstones
{
    public class ReplaceGemDustDialog : BaseDialog
    {
        /// <summary>
        /// These are the reasons a requested amount is rejected; GetTooltipText turns each one into
        /// localized text and turns AddLessThanOne into none.
        /// </summary>
        public enum TooltipCase
        {
            RemoveLessThanZero,
            RemoveMoreThanContains,
            AddLessThanOne,
            AddMoreThanEnough,
            AddMoreThanPriceAllows,
            AddMoreThanHas
        }

        [SerializeField] private Text _descriptionLabel;
        [SerializeField] private GemDustView _dustView;
        [SerializeField] private GameObject _amountSelector;
        [SerializeField] private Text _experience;
        [SerializeField] private Graphic _lessButton;
        [SerializeField] private Graphic _moreButton;
        [SerializeField] private RectTransform _counterPosition;

        [SerializeField] private InputField _countInput;

        /// <summary>
        /// Holds the dust type and the maximum selectable amount, which GetMaxCounterValue reads as
        /// Count.
        /// </summary>
        private StoredResourceItem _storedDust;
        private bool _isAddDust;
        private TooltipCase _moreThanMaxTooltipCase;
        private TooltipCase _lessThanMinTooltipCase;
        /// <summary>
        /// -1 sits below the minimum of 1, so the first ChangeItemsCount call from Init passes the
        /// equality check and fills the view.
        /// </summary>
        private int _count = -1;
        private readonly Color _defaultColor = UIUtils.HexToColor("#117381FF");
        private readonly Color _desaturateColor = UIUtils.HexToColor("#11738180");
        private System.Action<ResourceType, int> _callback;

        internal void InitAddDust(Sh.Settings.ResourceType resourceType, int count, System.Action<ResourceType, int> callback, TooltipCase moreThanMaxTooltipCase)
        {
            _isAddDust = true;
            Init(resourceType, count, callback, TooltipCase.AddLessThanOne, moreThanMaxTooltipCase);
        }

        internal void InitRemoveDust(Sh.Settings.ResourceType resourceType, int count, System.Action<ResourceType, int> callback)
        {
            _isAddDust = false;
            Init(resourceType, count, callback, TooltipCase.RemoveLessThanZero, TooltipCase.RemoveMoreThanContains);
        }

        private void Init(Sh.Settings.ResourceType resourceType, int count, System.Action<ResourceType, int> callback, TooltipCase lessThanMinTooltipCase, TooltipCase moreThanMaxTooltipCase)
        {
            _lessThanMinTooltipCase = lessThanMinTooltipCase;
            _moreThanMaxTooltipCase = moreThanMaxTooltipCase;
            _storedDust = new StoredResourceItem(resourceType, count);
            _callback = callback;
            // The icon view shows a single unit of the dust type, not the full amount.
            _dustView.Init(new GemDustData(new StoredResourceItem(resourceType, 1)));
            _dustView.SetReceivedBackground(false);
            // The amount selector appears only when more than one unit can be chosen. With a count
            // of 1 it is hidden, and the input is also disabled further down.
            _amountSelector.gameObject.SetActive(GetMaxCounterValue() > 1);
            _descriptionLabel.supportRichText = true;
            ChangeItemsCount(GetMaxCounterValue());
            _countInput.enabled = GetMaxCounterValue() != GetMinCounterValue();
        }

        public void OnReplaceClicked()
        {
            // Hides the dialog before invoking the callback with the dust type and the clamped
            // _count; with a null callback the dialog just closes.
            Hide(true);
            if (_callback != null)
            {
                _callback(_storedDust.Type, _count);
            }
        }

        public void OnLessItemsClicked()
        {
            ChangeItemsCount(_count - 1);
        }

        public void OnMoreItemsClicked()
        {
            ChangeItemsCount(_count + 1);
        }

        public void OnLessItemsTickHolded(int tickCount)
        {
            // Held ticks are clamped before the request, so holding never asks beyond the limits.
            // With _count 2 and 4 ticks on the less button, Max(-2, 1) asks for 1.
            ChangeItemsCount(Mathf.Max(_count - tickCount, GetMinCounterValue()));
        }

        public void OnMoreItemsTickHolded(int tickCount)
        {
            ChangeItemsCount(Mathf.Min(_count + tickCount, GetMaxCounterValue()));
        }

        private void ChangeCount(string raw, bool clamp)
        {
            int changed;
            // Text that does not parse is ignored while editing; when editing completes, the field
            // is reset to the current count.
            if (!int.TryParse(raw, out changed))
            {
                if (clamp)
                {
                    _countInput.text = _count.ToString();
                }
                return;
            }
            ChangeItemsCount(changed);
        }

        public void OnCountChanged(string raw)
        {
            ChangeCount(raw, false);
        }

        public void OnCountChangeComplete(string raw)
        {
            ChangeCount(raw, true);
        }

        private void ChangeItemsCount(int count)
        {
            if (_isAddDust)
            {
                // Limits are checked against the raw request before clamping, so the tooltip
                // explains why the value is cut; in remove mode no tooltip is shown.
                if (count > GetMaxCounterValue())
                {
                    ShowInfoTooltip(_moreThanMaxTooltipCase);
                }
                else if (count < GetMinCounterValue())
                {
                    ShowInfoTooltip(_lessThanMinTooltipCase);
                }
            }

            // An unchanged value skips the refresh. An out-of-range request that clamps back to
            // _count still refreshes, which writes the clamped number back into the input.
            if (count == _count)
            {
                return;
            }

            _count = Mathf.Clamp(count, GetMinCounterValue(), GetMaxCounterValue());
            _lessButton.color = _count <= GetMinCounterValue() ? _desaturateColor : _defaultColor;
            _moreButton.color = _count >= GetMaxCounterValue() ? _desaturateColor : _defaultColor;
            UpdateDescription();
        }

        private int GetMinCounterValue()
        {
            return 1;
        }

        private int GetMaxCounterValue()
        {
            return _storedDust.Count;
        }

        private void ShowInfoTooltip(TooltipCase tooltipCase)
        {
            var tooltipText = GetTooltipText(tooltipCase);
            if (string.IsNullOrEmpty(tooltipText))
            {
                return;
            }
            var position = _counterPosition.position;
            // Raises the tooltip anchor by half the counter's height, scaled by the canvas scale
            // factor to match the units of position, so the downward arrow points at the counter.
            position.y += UIUtils.MainCanvas.scaleFactor * _counterPosition.sizeDelta.y / 2;
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), position);
            tooltip.Init(tooltipText, SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
        }

        private string GetTooltipText(TooltipCase tooltipCase)
        {
            switch (tooltipCase)
            {
                case TooltipCase.RemoveLessThanZero:
                    return Localization.Get("LID.ReplaceGemDustDialog.DustCountLimitToRemove");
                case TooltipCase.RemoveMoreThanContains:
                    return Localization.Get("LID.ReplaceGemDustDialog.DustCountLimitToAddMax", CreateColoredItemName());
                case TooltipCase.AddLessThanOne:
                    // Empty text makes ShowInfoTooltip show nothing for a too-low request in add
                    // mode.
                    return string.Empty;
                case TooltipCase.AddMoreThanEnough:
                    return Localization.Get("LID.ReplaceGemDustDialog.DustCountLimitForGemstone");
                case TooltipCase.AddMoreThanPriceAllows:
                    return Localization.Get("LID.ReplaceGemDustDialog.DustCountLimitManaCost");
                case TooltipCase.AddMoreThanHas:
                    return Localization.Get("LID.ReplaceGemDustDialog.DustCountLimitToAdd", CreateColoredItemName());
                default:
                    // An unmapped case is logged and yields empty text, so no tooltip appears.
                    Log.Logger.Error("GetTooltipLid unknown case " + tooltipCase);
                    return string.Empty;
            }
        }

        private void UpdateDescription()
        {
            _countInput.text = _count.ToString();
            string lid = _isAddDust ? "LID.ReplaceGemDustDialog.AddDust" : "LID.ReplaceGemDustDialog.RemoveDust";
            _descriptionLabel.text = Localization.Get(lid, CreateColoredItemName());
            // The experience figure is recomputed from the dust type and the current count on
            // every change, for example after stepping from 5 to 4.
            _experience.text = string.Format("{0}", DataHelper.Gemstones.GetExperienceForGemDust(_storedDust.Type, _count));
        }

        private string CreateColoredItemName()
        {
            // Colors the localized dust name with a rich-text tag chosen by the dust's rarity;
            // Init enables rich text on the description label so the tag renders.
            var htmlString = ColorUtility.ToHtmlStringRGBA(RarityColors.TextOnWhiteBg[_storedDust.GetRarity()]);
            var name = Localization.Get("LID.Gemstone.DustForUpgrade");
            return string.Format("<color=#{0}>{1}</color>", htmlString, name);
        }
    }
}
