/*
 * Wraps a Chest definition as an inventory item, taking its name, icon, id and rarity from that
 * chest. It always shows in the inventory as a stack and never counts as new. Clicking opens a
 * chest content dialog with the item's inventory index, but only while the chest is set and Opened
 * is false.
 */
using Sh;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.Storage
{
    public class StoredChest : StoredItem
    {
        public StoredChest(Chest chest, StoredItemIndex index, int count) : base(index, count)
        {
            Chest = chest;
        }

        public Chest Chest { get; private set; }
        /// <summary>
        /// Settable flag that OnClick reads; nothing in this class sets it.
        /// </summary>
        public bool Opened { get; set; }

        public override string GetName()
        {
            return Localization.Get(Chest.Name);
        }

        public override bool ShouldBeShownInInventory()
        {
            return true;
        }

        public override bool IsNewItem()
        {
            return false;
        }

        protected override string GetIconName()
        {
            return Chest.Icon;
        }

        /// <summary>
        /// The same id that ChestStorage compares when stacking.
        /// </summary>
        public override int GetItemId()
        {
            return Chest.Id;
        }

        public override Rarity GetRarity()
        {
            return Chest.Rarity;
        }

        public override ItemEntry.Types.Type GetItemType()
        {
            return ItemEntry.Types.Type.CHEST_ITEM;
        }

        /// <summary>
        /// Needs a stored item in the clicked slot as well.
        /// </summary>
        public override void OnClick(InventoryItem inventoryItem)
        {
            if (inventoryItem.StoredItem != null && Chest != null && !Opened)
            {
                var chestInfoDialog = Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>();
                chestInfoDialog.InitStoredChest(this, inventoryItem.InventoryItemIndex);
            }
        }

        public override bool ShouldDisplayAsStack()
        {
            return true;
        }

        public Sprite GetSmallIcon()
        {
            return Chest.GetSmallIcon();
        }
    }
}
