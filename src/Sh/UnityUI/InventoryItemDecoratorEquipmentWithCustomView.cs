/*
 * Overlay button for equipment with a custom look. SetStoredEquipment must be called first,
 * because both the button styling and the tooltip read the stored equipment and unit. Clicking
 * opens a tooltip that gets the same revert check.
 */
using System.Linq;
using Sh.Storage;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class InventoryItemDecoratorEquipmentWithCustomView : BaseInventoryItemDecorator
    {
        [SerializeField] private RectTransform _tooltipTransform;
        [SerializeField] private Image _buttonImage;
        [SerializeField] private Sprite _canRevertSprite;
        [SerializeField] private RectTransform _canRevertSize;
        [SerializeField] private Sprite _canNotRevertSprite;
        [SerializeField] private RectTransform _canNotRevertSize;
        private StoredEquipment _storedEquipment;
        private Unit _unit;
        public RectTransform ButtonTransform => _buttonImage.rectTransform;

        public void SetStoredEquipment(StoredEquipment storedEquipment, Unit unit)
        {
            _storedEquipment = storedEquipment;
            _unit = unit;
            // The sprite and the size come from the same check, so the button shows whether
            // reverting is currently possible.
            _buttonImage.sprite = CanRevertEquipmentView() ? _canRevertSprite : _canNotRevertSprite;
            _buttonImage.rectTransform.sizeDelta = CanRevertEquipmentView() ? _canRevertSize.sizeDelta : _canNotRevertSize.sizeDelta;
        }

        private bool CanRevertEquipmentView()
        {
            // Reverting needs a normal location, a custom view that can be changed, and either a
            // unit or a valid storage index.
            bool isRevert = Game.IsOurNormalLocation() && _storedEquipment.HasCustomView() &&
                            _storedEquipment.CanChangeCustomView()
                            && (_unit != null
                                || _storedEquipment.Index != StoredItemIndex.Invalid);
            // A given unit must also still be among the location's units.
            if (isRevert && _unit != null)
            {
                isRevert = Game.Instance.Location.Units.Contains(_unit);
            }

            return isRevert;
        }

        public void OnEquipmentViewClicked()
        {
            EquipmentViewTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<EquipmentViewTooltip>(
                GetComponentInParent<GuiBase>(), _tooltipTransform.position);
            // The check runs again at click time rather than reusing the result from setup.
            tooltip.Init(_storedEquipment, _unit, CanRevertEquipmentView());
        }
    }
}
