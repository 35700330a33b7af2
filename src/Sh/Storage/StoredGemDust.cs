/*
 * Inventory entry for a gem dust resource of a given type and count. It is not tied to a stored
 * slot: the index is Invalid and the item id is -1. The name, icon and rarity come from the
 * resource settings. A click opens the gem info dialog with all share buttons.
 */
using Sh.Settings;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.UnityUI;

namespace Sh.Storage {
    public class StoredGemDust : StoredItem {
        public StoredGemDust(ResourceType type, int count) : base(StoredItemIndex.Invalid, count) {
            Type = type;
        }
        
        public ResourceType Type { get; private set; }

        public override string GetName() {
            return Localization.Get(DataHelper.GetResourceDescription(Type).Name);
        }

        public override bool ShouldBeShownInInventory() {
            return true;
        }

        public override bool IsNewItem() {
            return false;
        }

        protected override string GetIconName() {
            return DataHelper.GetResourceDescription(Type).Icon;
        }

        public override int GetItemId() {
            return -1;
        }

        public override Rarity GetRarity() {
            // A null rarity from the settings falls back to COMMON.
            return DataHelper.GetResourceRarity(Type) ?? Rarity.COMMON;
        }

        public override Settings.ItemEntry.Types.Type GetItemType() {
            return Settings.ItemEntry.Types.Type.FAKE_GEM_DUST;
        }

        public override void OnClick(InventoryItem inventoryItem) {
            var iteminfoDialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
            // The dialog receives the current count at the moment of the click.
            iteminfoDialog.Init(new GemDustData(Type, Count), ShareToChatDialogButtons.All);
            iteminfoDialog.ShowOnCenter();
        }

        public override bool ShouldDisplayAsStack() {
            return true;
        }
    }
}
