/*
 * Wraps present data as an inventory entry. Name, icon and id come from the data, the rarity is
 * always common, and the item type is the fake present type. It is always shown in the inventory
 * and as a stack and is never marked new. A click opens the present's info dialog by its id, and
 * the refresh adapter is the present-specific one.
 */
using Sh.Rewards.Helpers;
using Sh.Settings;
using Sh.Units;
using Sh.UnityUI;

namespace Sh.Storage
{
    /// <summary>
    /// A reserved present shown among the stored items: it is no stored item of the storage, so
    /// it has the Invalid index; a click opens the present's description.
    /// </summary>
    public class StoredPresent : StoredItem
    {
        public StoredPresent(IPresentData data, int count) : base(StoredItemIndex.Invalid, count)
        {
            Data = data;
        }

        public IPresentData Data { get; private set; }

        public override string GetName()
        {
            // The data gives only a localization id; the text shown is looked up on each call.
            return Localization.Get(Data.GetNameLid());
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
            return Data.GetIconName();
        }

        public override int GetItemId()
        {
            // The same id that a click passes to the info dialog.
            return Data.GetId();
        }

        public override Rarity GetRarity()
        {
            return Rarity.COMMON;
        }

        public override ItemEntry.Types.Type GetItemType()
        {
            return ItemEntry.Types.Type.FAKE_PRESENT_ITEM;
        }

        public override void OnClick(InventoryItem inventoryItem)
        {
            PresentRewardHelper.ShowInfoDialog(Data.GetId());
        }

        public override bool ShouldDisplayAsStack()
        {
            return true;
        }

        public override IInventoryItemRefreshAdapter CreatereViewRefreshAdapter(Unit unit)
        {
            return new InventoryItemStoredPresentRefreshAdapter(this, unit);
        }
    }
}
