/*
 * Inventory entry for tourney tickets, holding only a count. The name comes from the
 * TOURNEY_TICKET resource description, but the icon is the fixed name below. Rarity is always
 * COMMON. A click opens the ticket info dialog with no extra data.
 */
using Sh.Settings;
using Sh.UnityUI.Dialogs.Inventory;
using Sh.UnityUI;

namespace Sh.Storage {
    public class StoredTourneyTicket : StoredItem {
        /// <summary>
        /// Used as the icon instead of the icon from the resource description.
        /// </summary>
        public const string IconForInventory = "tourneyTicket";

        public StoredTourneyTicket(int count) : base(StoredItemIndex.Invalid, count) {
        }

        public override string GetName() {
            return Localization.Get(DataHelper.GetResourceDescription(ResourceType.TOURNEY_TICKET).Name);
        }

        public override bool ShouldBeShownInInventory() {
            return true;
        }

        public override bool IsNewItem() {
            return false;
        }

        protected override string GetIconName() {
            return IconForInventory;
        }

        public override int GetItemId() {
            return -1;
        }

        public override Rarity GetRarity() {
            return Rarity.COMMON;
        }

        public override Settings.ItemEntry.Types.Type GetItemType() {
            return Settings.ItemEntry.Types.Type.FAKE_TOURNEY_TICKET;
        }

        public override void OnClick(InventoryItem inventoryItem) {
            // Passes no count or item data to the dialog.
            Main.Instance.GuiManager.ShowDialog<TourneyTicketInfoDialog>();
        }

        public override bool ShouldDisplayAsStack() {
            return true;
        }
    }
}
