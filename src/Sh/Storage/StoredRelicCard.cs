using Sh.Rewards.Helpers;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.Storage
{
    /// <summary>
    /// The hero relic cards of one relic shown among the stored items: they are counted by the
    /// heroes' storage, not stored items, so they have the Invalid index.
    /// </summary>
    public class StoredRelicCard : StoredItem
    {
        public StoredRelicCard(int relicId, int count) : base(StoredItemIndex.Invalid, count)
        {
            RelicId = relicId;
        }

        public int RelicId { get; private set; }

        private ConstellationItem Item
        {
            get { return DataHelper.Heroes.GetItemById(RelicId); }
        }

        public override string GetName()
        {
            return Localization.Get(Item.Name);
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
            return Item.Icon;
        }

        public override int GetItemId()
        {
            return RelicId;
        }

        public override Rarity GetRarity()
        {
            return Rarity.COMMON;
        }

        public override ItemEntry.Types.Type GetItemType()
        {
            return ItemEntry.Types.Type.FAKE_RELIC_CARD;
        }

        public override void OnClick(InventoryItem inventoryItem)
        {
            HeroRelicCardRewardHelper.ShowDialog(Item, Count, null);
        }

        public override bool ShouldDisplayAsStack()
        {
            return true;
        }
    }
}
