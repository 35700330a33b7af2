/*
 * Sells count of a stored item. When the item has a sell price, it sends the sale, adds the sell
 * price times count to our resources and removes count from storage at the item's index, all
 * without waiting for a reply. Otherwise it logs an error.
 */
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh.Storage
{
    public static class SellItemFromStorageOperator
    {
        public static void Perform(StoredItem storedItem, int count)
        {
            if (!storedItem.HasSellPrice())
            {
                Logger.Error("item has no sell price");
                return;
            }


            ItemCommand.SendSellItemFromStorage(storedItem.Index, count);
            Game.Instance.Location.OurResources.DeltaResources(storedItem.GetSellPrice().Multiply(count));
            Game.Instance.Location.Storage.Remove(storedItem.Index, count);
        }
    }
}
