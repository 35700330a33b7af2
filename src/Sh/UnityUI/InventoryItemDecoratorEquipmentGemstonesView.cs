/*
 * Gemstone overlay for an equipment item, which passes the equipment on to a small gemstones
 * widget.
 */
using Sh.Settings;
using Sh.UnityUI.Dialogs.Gemstones;
using UnityEngine;

namespace Sh.UnityUI
{
    public class InventoryItemDecoratorEquipmentGemstonesView : BaseInventoryItemDecorator
    {
        [SerializeField] private EquipmentSmallGemstones _gemstones;

        public void Init(EquipmentEntry equipment)
        {
            // With zero gemstone slots the widget stays hidden and is never initialized.
            _gemstones.gameObject.SetActive(equipment.GemstoneSlotsList.Count > 0);
            if(equipment.GemstoneSlotsList.Count <= 0) return;
            _gemstones.Init(equipment);
        }

        public void HideStones()
        {
            _gemstones.HideStones();
        }
    }
}
