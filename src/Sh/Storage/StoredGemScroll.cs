/*
 * Inventory entry for a gem scroll resource of a given type and count. It has an Invalid index and
 * item id -1. The name, icon and rarity come from the resource settings, and the scroll chance is
 * looked up once. Clicking it opens the gem info dialog with scroll data.
 */
using Sh.Settings;
using Sh.UnityUI.Dialogs.Gemstones;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.Dialogs.ShareToChat;
using Sh.UnityUI;
using GemstoneSettings = Sh.Settings.GemstoneSettings;

namespace Sh.Storage {
    public class StoredGemScroll : StoredItem {
        private readonly ResourceType _type;

        public StoredGemScroll(ResourceType type, int count) : base(StoredItemIndex.Invalid, count) {
            _type = type;
            // The chance is fetched only here and kept for the life of the item.
            Chance = DataHelper.Gemstones.GetGemScrollChance(_type);
        }

        public ResourceType Type {
            get { return _type; }
        }

        public GemstoneSettings.Types.ResourceGemScrollChance Chance { get; private set; }

        public override string GetName() {
            return Localization.Get(DataHelper.GetResourceDescription(_type).Name);
        }

        public override bool ShouldBeShownInInventory() {
            return true;
        }

        public override bool IsNewItem() {
            return false;
        }

        protected override string GetIconName() {
            return DataHelper.GetResourceDescription(_type).Icon;
        }

        public override int GetItemId() {
            return -1;
        }

        public override Rarity GetRarity() {
            // Falls back to COMMON when the settings give no rarity for this type.
            return DataHelper.GetResourceRarity(_type) ?? Rarity.COMMON;
        }

        public override Settings.ItemEntry.Types.Type GetItemType() {
            return Settings.ItemEntry.Types.Type.FAKE_GEM_SCROLL;
        }

        public override void OnClick(InventoryItem inventoryItem) {
            var iteminfoDialog = Main.Instance.GuiManager.ShowDialog<GemItemInfoDialog>();
            // Builds the dialog data from the type and the count at the moment of the click.
            iteminfoDialog.Init(new GemScrollData(Type, Count), ShareToChatDialogButtons.All);
            iteminfoDialog.ShowOnCenter();
        }

        public override bool ShouldDisplayAsStack() {
            return true;
        }
    }
}
