/*
 * A rune in the storage, read through its Rune settings. The id and rarity come from those
 * settings, while the name and icon come from the transformation group, which is looked up by the
 * rune's group id on each call. A click opens the rune info dialog, bound to the unit when the
 * item belongs to a unit rather than to the storage.
 */
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.ShareToChat;

namespace Sh.Storage
{
    /// <summary>
    /// A rune in the storage: its settings, and its transformation group, which names it and
    /// gives its icon.
    /// </summary>
    public class StoredRune : StoredItem
    {
        public StoredRune(Rune description, StoredItemIndex index, int count) : base(index, count)
        {
            Description = description;
        }

        public Rune Description { get; private set; }

        public RuneTransformationGroup GetGroup()
        {
            // Looked up anew on every call, so GetName and GetIconName each repeat the lookup.
            return DataHelper.Runes.GetGroup(Description.GroupId);
        }

        public override string GetName()
        {
            return Localization.Get(GetGroup().Name);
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
            return GetGroup().Icon;
        }

        public override int GetItemId()
        {
            return Description.Id;
        }

        public override Rarity GetRarity()
        {
            return Description.Rarity;
        }

        public override ItemEntry.Types.Type GetItemType()
        {
            return ItemEntry.Types.Type.RUNE_ITEM;
        }

        public override void OnClick(InventoryItem inventoryItem)
        {
            // An inventory slot with no stored item opens nothing.
            if (inventoryItem.StoredItem == null)
            {
                return;
            }

            var dialog = Main.Instance.GuiManager.ShowDialog<RuneInfoDialog>();
            // Only an item that is not from the storage and has a unit is shown with that unit;
            // storage items, and items without a unit, get the plain dialog.
            if (!inventoryItem.FromStorage && inventoryItem.Unit != null)
            {
                dialog.InitWithUnit(this, inventoryItem.Unit, ShareToChatDialogButtons.All);
            }
            else
            {
                dialog.Init(this, ShareToChatDialogButtons.All);
            }
        }

        public override bool ShouldDisplayAsStack()
        {
            return true;
        }
    }
}
