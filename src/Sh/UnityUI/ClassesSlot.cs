/*
 * Shows one unit stat inside a unit info dialog. Init looks up the stat's description and icon,
 * then shows the base value with an optional highlighted bonus. OnClick then opens a tooltip for
 * that stat at the slot's position. Init must run before OnClick, because OnClick does nothing
 * until an owner is set.
 */
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ClassesSlot : MonoBehaviour
    {
        [SerializeField] private Text _valueText;
        [SerializeField] private Image _icon;

        /// <summary>
        /// Rich-text colour used only for the bonus part of the value text.
        /// </summary>
        private const string _additionalValueColor = "#37F44FFF";

        private UnitStatDescription _unitStatDescription;

        private UnitInfoDialog _owner;

        public void Init(UnitInfoDialog ownerDialog, UnitStat unitStat, int baseValue, int additionalValue)
        {
            _owner = ownerDialog;
            _unitStatDescription = DataHelper.StatData.GetUnitStatDescription(unitStat);
            _icon.sprite = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(unitStat);
            _icon.SetNativeSize();
            // For base 10 and bonus 5 the text is "10" followed by a coloured " +5". A bonus of
            // zero or less adds nothing.
            _valueText.text = $"{GetBaseString(baseValue)}{GetAdditionalString(additionalValue)}";
        }

        private string GetBaseString(int baseValue)
        {
            return StringUtils.FormatInt(baseValue);
        }

        private string GetAdditionalString(int additionalValue)
        {
            return additionalValue > 0 ?
                $"<color={_additionalValueColor}> +{StringUtils.FormatInt(additionalValue)}</color>" :
                string.Empty;
        }

        public void OnClick()
        {
            if (_owner == null)
            {
                return;
            }

            var aspectsTooltip = Main.Instance.GuiManager.ShowTooltip<UnitAspectsTooltip>(_owner, transform.position);
            // The tooltip gets the stat description cached by Init.
            aspectsTooltip.InitForClass(_owner, _unitStatDescription);
        }
    }
}
