/*
 * Runs a counter dialog for choosing how many craft pieces to move, from 1 up to the count held by
 * the piece data, and returns the chosen count through a callback on confirm. InitAdd or
 * InitRemove must run first, because they set the mode and tooltip cases before Init seeds the
 * counter at its maximum. Clicks, held-button ticks and typed text all go through
 * ChangeItemsCount, which clamps the value, recolors the less and more buttons, and rewrites the
 * description and input text.
 */
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones.UpgradeGemstones
{
    public class MoveCraftPiecesDialog : BaseDialog
    {
        /// <summary>
        /// These are the reasons a requested count is rejected; GetTooltipText maps each one to
        /// localized text and maps AddLessThanOne to no text.
        /// </summary>
        public enum TooltipCase
        {
            RemoveLessThanZero,
            RemoveMoreThanContains,
            AddMoreThanPriceAllows,
            AddMoreThanHas,
            AddLessThanOne
        }

        [SerializeField] private Text _descriptionLabel;
        [SerializeField] private GemCraftPieceView _craftPieceView;
        [SerializeField] private Graphic _lessButton;
        [SerializeField] private Graphic _moreButton;
        [SerializeField] private RectTransform _counterPosition;
        [SerializeField] private InputField _countInput;

        private GemCraftPieceData _data;
        /// <summary>
        /// Starts at -1, below the minimum of 1, so the equality check in ChangeItemsCount does not
        /// stop the first call from Init from filling the view.
        /// </summary>
        private int _count = -1;
        private readonly Color _defaultColor = UIUtils.HexToColor("#117381FF");
        private readonly Color _desaturateColor = UIUtils.HexToColor("#11738180");
        private bool _isAddDust;
        private System.Action<Sh.Settings.CraftPiece, int> _callback;
        private TooltipCase _moreThanMaxTooltipCase;
        private TooltipCase _lessThanMinTooltipCase;

        internal void InitAdd(GemCraftPieceData data, System.Action<CraftPiece, int> callback, TooltipCase moreThanMaxTooltipCase)
        {
            _isAddDust = true;
            Init(data, callback, TooltipCase.AddLessThanOne, moreThanMaxTooltipCase);
        }

        /// <summary>
        /// Remove mode fixes both tooltip cases, but ChangeItemsCount shows tooltips only in add
        /// mode.
        /// </summary>
        internal void InitRemove(GemCraftPieceData data, System.Action<CraftPiece, int> callback)
        {
            _isAddDust = false;
            Init(data, callback, TooltipCase.RemoveLessThanZero, TooltipCase.RemoveMoreThanContains);
        }

        private void Init(GemCraftPieceData data, System.Action<Sh.Settings.CraftPiece, int> callback, TooltipCase lessThanMinTooltipCase, TooltipCase moreThanMaxTooltipCase)
        {
            _lessThanMinTooltipCase = lessThanMinTooltipCase;
            _moreThanMaxTooltipCase = moreThanMaxTooltipCase;
            _data = data;
            _callback = callback;
            _craftPieceView.Init(_data);
            _craftPieceView.SetReceivedBackground(false);
            _craftPieceView.HideCounter();
            _descriptionLabel.supportRichText = true;
            // The counter opens at the maximum. With 5 pieces, _count goes from -1 to 5, the more
            // button is desaturated and the less button keeps the default color.
            ChangeItemsCount(GetMaxCounterValue());
            // Typing is disabled when only one value is possible, for example a single piece where
            // the minimum and maximum are both 1.
            _countInput.enabled = GetMaxCounterValue() != GetMinCounterValue();
        }

        public void OnReplaceClicked()
        {
            // The dialog hides before the callback runs, and the callback receives the already
            // clamped _count.
            Hide(true);
            if (_callback != null)
            {
                _callback(_data.CraftPiece, _count);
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
            // Held ticks are clamped before the request, so holding past a limit never asks for an
            // out-of-range value and never triggers a tooltip. With _count 4, max 5 and 3 ticks on
            // the more button, Min(7, 5) asks for 5.
            ChangeItemsCount(Mathf.Max(_count - tickCount, GetMinCounterValue()));
        }

        public void OnMoreItemsTickHolded(int tickCount)
        {
            ChangeItemsCount(Mathf.Min(_count + tickCount, GetMaxCounterValue()));
        }

        private void ChangeCount(string raw, bool clamp)
        {
            int changed;
            // Unparsable text, such as an empty field mid-edit, is ignored while typing; when
            // editing completes, the field is restored to the current count.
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
                // The range check runs on the raw request before clamping, so the tooltip explains
                // the cut. For example, a request of 6 with a maximum of 5 shows
                // _moreThanMaxTooltipCase.
                if (count > GetMaxCounterValue())
                {
                    ShowInfoTooltip(_moreThanMaxTooltipCase);
                }
                else if (count < GetMinCounterValue())
                {
                    ShowInfoTooltip(_lessThanMinTooltipCase);
                }
            }

            // Repeating the current value skips the refresh. A request that clamps back to _count
            // still passes this check and rewrites the input text, which replaces an out-of-range
            // entry with the clamped number.
            if (count == _count)
            {
                return;
            }

            _count = Mathf.Clamp(count, GetMinCounterValue(), GetMaxCounterValue());
            _lessButton.color = _count <= GetMinCounterValue() ? _desaturateColor : _defaultColor;
            _moreButton.color = _count >= GetMaxCounterValue() ? _desaturateColor : _defaultColor;
            UpdateDescription();
        }

        private void ShowInfoTooltip(TooltipCase tooltipCase)
        {
            var tooltipText = GetTooltipText(tooltipCase);
            if (string.IsNullOrEmpty(tooltipText))
            {
                return;
            }
            var position = _counterPosition.position;
            // Raises the anchor by half the counter's height, scaled by the canvas scale factor to
            // match the units of position, so the downward arrow points at the counter.
            position.y += UIUtils.MainCanvas.scaleFactor * _counterPosition.sizeDelta.y / 2;
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), position);
            tooltip.Init(tooltipText, SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
        }

        private string GetTooltipText(TooltipCase tooltipCase)
        {
            switch (tooltipCase)
            {
                case TooltipCase.AddMoreThanPriceAllows:
                    return Localization.Get("LID.RecyclePieceDialog.PieceCountLimitGoldCost");
                case TooltipCase.RemoveLessThanZero:
                    return Localization.Get("LID.RecyclePieceDialog.PieceCountLimitToRemove");
                case TooltipCase.RemoveMoreThanContains:
                    return Localization.Get("LID.ReplaceGemDustDialog.PieceCountLimitToAddMax", GetColoredItemName());
                case TooltipCase.AddMoreThanHas:
                    return Localization.Get("LID.ReplaceGemDustDialog.PieceCountLimitToAdd", GetColoredItemName());
                case TooltipCase.AddLessThanOne:
                    // Empty text makes ShowInfoTooltip return without showing anything.
                    return string.Empty;
                default:
                    Sh.Utils.Log.Logger.Error("GetTooltipText unknown case " + tooltipCase);
                    return string.Empty;
            }
        }

        private void UpdateDescription()
        {
            _countInput.text = _count.ToString();
            string lid = _isAddDust ? "LID.RecyclePieceDialog.AddPiece" : "LID.RecyclePieceDialog.RemovePiece";
            _descriptionLabel.text = Localization.Get(lid, GetColoredItemName());
        }

        private string GetColoredItemName()
        {
            // Wraps the localized piece name in a rich-text color tag chosen by the piece's
            // rarity; Init enables supportRichText on the description label so the tag renders.
            var htmlString = ColorUtility.ToHtmlStringRGBA(Sh.Utils.RarityColors.TextOnWhiteBg[_data.CraftPiece.Rarity]);
            return string.Format("<color=#{0}>{1}</color>", htmlString, Localization.Get("LID.Gemstone.PieceForRecycle"));
        }

        private int GetMinCounterValue()
        {
            return 1;
        }

        private int GetMaxCounterValue()
        {
            return _data.Count();
        }
    }
}
