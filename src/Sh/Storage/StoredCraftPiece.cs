/*
 * Wraps a CraftPiece definition as an inventory item, taking name, icon, id and rarity from it. It
 * is always visible, shown as a stack and never counts as new. Clicking opens a
 * CraftPieceInfoDialog for this item when the clicked slot holds a stored item and the description
 * is set.
 */
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;

namespace Sh.Storage
{
    public class StoredCraftPiece : StoredItem
    {
        public CraftPiece Description { get; private set; }

        public StoredCraftPiece(CraftPiece craftPiece, StoredItemIndex index, int count) : base(index, count)
        {
            Description = craftPiece;
        }

        public override string GetName()
        {
            return Localization.Get(Description.Name);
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
            return Description.Icon;
        }

        public override int GetItemId()
        {
            // CraftPieceStorage stacks pieces whose Description.Id match, so this id also
            // identifies a stack.
            return Description.Id;
        }

        public override Rarity GetRarity()
        {
            return Description.Rarity;
        }

        public override ItemEntry.Types.Type GetItemType()
        {
            return ItemEntry.Types.Type.CRAFT_PIECE_ITEM;
        }

        public override void OnClick(InventoryItem inventoryItem)
        {
            if (inventoryItem.StoredItem != null && Description != null)
            {
                var dialog = Main.Instance.GuiManager.ShowDialog<CraftPieceInfoDialog>();
                dialog.Init(this);
            }
        }

        public override bool ShouldDisplayAsStack()
        {
            return true;
        }
    }
}
