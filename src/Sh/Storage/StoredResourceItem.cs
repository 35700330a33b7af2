/*
 * Presents a resource count as an inventory entry whose name, icon and rarity come from the
 * resource description of its type. Types in the gem scroll range are reported and opened as gem
 * scrolls, and all other types as gem dust. A click shows the gem item info dialog with every
 * share button and places it in the centre.
 */
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.Dialogs.ShareToChat;

namespace Sh.Storage
{
    /// <summary>
    /// A resource shown among the stored items (gem dust or gem scrolls): it is a count of the
    /// location's resource, not a stored item, so it has the Invalid index and item id -1.
    /// </summary>
    public class StoredResourceItem : StoredItem
    {
        public StoredResourceItem(ResourceType type, int count) : base(StoredItemIndex.Invalid, count)
        {
            Type = type;
        }

        public ResourceType Type { get; private set; }

        private bool IsGemScroll
        {
            // A range test on the enum values: any type whose value lies from the common to the
            // legendary scroll counts as a scroll, and every other type is treated as dust.
            get { return Type >= ResourceType.GEM_SCROLL_COMMON && Type <= ResourceType.GEM_SCROLL_LEGENDARY; }
        }

        public override string GetName()
        {
            return Localization.Get(DataHelper.GetResourceDescription(Type).Name);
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
            return DataHelper.GetResourceDescription(Type).Icon;
        }

        public override int GetItemId()
        {
            // Every resource item reports -1, whatever its type; GetItemType and Type tell the
            // items apart.
            return -1;
        }

        public override Rarity GetRarity()
        {
            // A type that has no rarity in the settings falls back to common.
            return DataHelper.GetResourceRarity(Type) ?? Rarity.COMMON;
        }

        public override ItemEntry.Types.Type GetItemType()
        {
            return IsGemScroll ? ItemEntry.Types.Type.FAKE_GEM_SCROLL : ItemEntry.Types.Type.FAKE_GEM_DUST;
        }

        public override void OnClick(InventoryItem inventoryItem)
        {
            // The same dialog type serves both kinds; only the data object given to Init differs.
            var itemInfoDialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
            if (IsGemScroll)
            {
                itemInfoDialog.Init(new GemScrollData(this), ShareToChatDialogButtons.All);
            }
            else
            {
                itemInfoDialog.Init(new GemDustData(this), ShareToChatDialogButtons.All);
            }
            itemInfoDialog.ShowOnCenter();
        }

        public override bool ShouldDisplayAsStack()
        {
            return true;
        }
    }
}
