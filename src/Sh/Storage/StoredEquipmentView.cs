/*
 * Represents a stack of equipment views, which are cosmetic items identified by a view record and
 * displayed through the tier that record points to. The constructor resolves the tier and derives
 * a battle class from the tier's armor type or weapon sub-role. It also creates the disenchant
 * wrapper, and all three stay fixed for the instance. Clicking opens a view info dialog that is
 * bound to a unit when the item is not from storage.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.UI;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.Storage
{
    public class StoredEquipmentView : StoredItem
    {
        private readonly EquipmentView _viewData;
        /// <summary>
        /// Tier named by the view; it supplies the name, color and icon, and the fields that decide
        /// type and battle class.
        /// </summary>
        private readonly EquipmentTier _tierData;
        private readonly BattleClass _battleClass;
        private readonly StoredEquipmentViewDisenchantable _disenchantable;

        public StoredEquipmentView(
            EquipmentView viewData,
            StoredItemIndex index,
            int count)
            : base(index, count)
        {
            _viewData = viewData;
            _tierData = DataHelper.EquipmentData.GetEquipmentTier(viewData.TierId);
            _battleClass = ExtractBattleClass();
            _disenchantable = new StoredEquipmentViewDisenchantable(this);
        }

        private BattleClass ExtractBattleClass()
        {
            // Armor type is checked before weapon sub-role. A tier with neither, or one that maps
            // to the unknown type, yields a null battle class, so GetBattleClass may return null.
            var battleClassType = BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE;
            if (_tierData.HasArmorType)
            {
                battleClassType = DataHelper.EquipmentData.ExtractBattleClass(_tierData.ArmorType);
            }
            else if (_tierData.HasWeaponSubRole)
            {
                battleClassType = DataHelper.EquipmentData.ExtractBattleClass(_tierData.WeaponSubRole);
            }

            return battleClassType == BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE
                ? null
                : DataHelper.GetBattleClass(battleClassType);
        }

        public override string GetName()
        {
            return Localization.Get(_tierData.Name);
        }

        public override bool HasColor()
        {
            return !string.IsNullOrEmpty(_tierData.SkinColor);
        }

        public override UnityEngine.Color GetColor()
        {
            UnityEngine.Color color;
            // Same parsing as for equipment: '#' is prepended, and white is used when the color
            // does not parse.
            return UnityEngine.ColorUtility.TryParseHtmlString("#" + _tierData.SkinColor, out color) ? color : UnityEngine.Color.white;
        }

        public override bool ShouldBeShownInInventory()
        {
            return true;
        }

        /// <summary>
        /// Views never show the new-item marker.
        /// </summary>
        public override bool IsNewItem()
        {
            return false;
        }

        protected override string GetIconName()
        {
            return _tierData.Icon;
        }

        public override int GetItemId()
        {
            return _viewData.Id;
        }

        public override Rarity GetRarity()
        {
            // Every view reports common rarity, whatever its tier.
            return Rarity.COMMON;
        }

        public override ItemEntry.Types.Type GetItemType()
        {
            return ItemEntry.Types.Type.EQUIPMENT_VIEW_ITEM;
        }

        public override void OnClick(InventoryItem inventoryItem)
        {
            if (inventoryItem.StoredItem == null)
            {
                return;
            }

            var dialog =
                Main.Instance.GuiManager.ShowDialog<EquipmentViewInfoDialog>();
            // A view shown on a unit outside storage gets the unit-bound dialog; otherwise both
            // flags of Init receive FromStorage.
            if (!inventoryItem.FromStorage && inventoryItem.Unit != null)
            {
                dialog.InitWithUnit(this, inventoryItem.Unit, ShareToChatDialogButtons.All);
            }
            else
            {
                dialog.Init(
                    this,
                    inventoryItem.FromStorage,
                    inventoryItem.FromStorage,
                    ShareToChatDialogButtons.All);
            }
        }

        public override bool ShouldDisplayAsStack()
        {
            // Views are never shown as a stack.
            return false;
        }

        public EquipmentView GetEquipmentView()
        {
            return _viewData;
        }

        public EquipmentTier GetCustomEquipmentTier()
        {
            return _tierData;
        }

        public string GetDescription()
        {
            return Localization.Get(_viewData.Description);
        }

        /// <summary>
        /// Decides the type from the tier's fields, checking armor type first, then weapon role.
        /// </summary>
        public EquipmentType GetEquipmentType()
        {
            if (_tierData.HasArmorType)
            {
                return EquipmentType.ARMOR_EQUIPMENT;
            }
            if (_tierData.HasWeaponRole)
            {
                return EquipmentType.WEAPON_EQUIPMENT;
            }
            // A tier with neither field is logged as a data error, and the unknown type is
            // returned.
            Log.Logger.ErrorFormat("view {0}(tier {1}): must contains armorType or weaponRole!",
                _viewData.Id,
                _tierData.Id);
            return EquipmentType.UNKNOWN_EQUIPMENT;
        }

        public ArmorType GetArmorType()
        {
            return _tierData.ArmorType;
        }

        public WeaponRole GetWeaponRole()
        {
            return _tierData.WeaponRole;
        }

        public BattleClass GetBattleClass()
        {
            return _battleClass;
        }

        public IDisenchantableItem AsDisenchantable()
        {
            return _disenchantable;
        }
    }
}
