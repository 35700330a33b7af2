/*
 * Shows an equipment template reward. Its icon, tint, background rarity and icon size all come
 * from a refresh adapter built from the template. Awake records the icon's designed size, so each
 * refresh scales from that base instead of from an already enlarged size. Clicking opens the items
 * info dialog for the template.
 */
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.Utils;
using Sh.UnityUI.Dialogs;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class EquipmentTemplateRewardSlot : BaseRewardSlot
    {
        [SerializeField] private Image _icon;

        private EquipmentTemplate _equipmentTemplate;
        private IInventoryItemRefreshAdapter _refreshAdapter;
        private Vector2 _defaultIconSizeDelta;

        private void Awake()
        {
            // Captured once, so the weapon scale below is always applied to the original size.
            _defaultIconSizeDelta = _icon.rectTransform.sizeDelta;
        }

        public void Init(EquipmentTemplate template)
        {
            _equipmentTemplate = template;
            InitInner();
        }

        private void InitInner()
        {
            _refreshAdapter = new InventoryItemEquipmentTemplateRefreshAdapter(_equipmentTemplate);
            Refresh();
        }

        private void Refresh()
        {
            // Before Init no adapter exists, and Refresh does nothing.
            if (_refreshAdapter != null)
            {
                _icon.gameObject.SetActive(true);
                _refreshAdapter.GetIconApplier().Apply(_icon);
                if (_refreshAdapter.HasColor())
                {
                    _icon.material = Main.Instance.MaterialsCollection.ColoredIconMaterial;
                    _icon.color = _refreshAdapter.GetColor();
                }
                else
                {
                    _icon.material = Main.Instance.MaterialsCollection.DefaultUIMaterial;
                    _icon.color = Color.white;
                }

                SlotBackgroundDecorator.Decorate(new SlotDecorateElements(_background), Options, _refreshAdapter.GetRarity());

                if (_refreshAdapter.GetEquipmentType() == EquipmentType.WEAPON_EQUIPMENT)
                {
                    // Weapon icons are drawn 12% larger, so a 100x100 base becomes 112x112; every
                    // other type returns to the base size.
                    _icon.rectTransform.sizeDelta = _defaultIconSizeDelta * 1.12f;
                }
                else
                {
                    _icon.rectTransform.sizeDelta = _defaultIconSizeDelta;
                }
            }
        }

        protected override void HandleClick()
        {
            var dlg = Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>();
            dlg.Init(_equipmentTemplate);
        }

        public override void SetNameVisible(bool visible)
        {
            
        }
    }
}
