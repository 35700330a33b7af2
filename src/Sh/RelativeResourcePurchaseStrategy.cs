/*
 * Opens content dialogs for relative-resource goods after a storage-space test. The purchase
 * argument is unused and every path returns false. A wrong-type good is logged. A full storage
 * shows a message naming its storage room. Otherwise RelativeResourceContentInfoDialog is opened
 * with the good and its resource data.
 */
using Sh.ServerInteraction.Commands;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh
{
    public class RelativeResourcePurchaseStrategy : IPurchaseStrategy
    {
        public static readonly RelativeResourcePurchaseStrategy Instance = new RelativeResourcePurchaseStrategy();

        public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            var relativeResourceGoodEntity = shopGood as RelativeResourceGoodEntity;
            if (relativeResourceGoodEntity == null)
            {
                Log.Logger.ErrorFormat("ShopGood {0} is not RelativeResourceGoodEntity", shopGood);
                return false;
            }

            // Fetched before the space test because the full-storage message needs its
            // ResourceType.
            var resourcesGood = relativeResourceGoodEntity.GetRelativeResourceGood();

            if (!relativeResourceGoodEntity.HasPlaceForResources())
            {
                var storageRoom = DataHelperShop.GetStorageRoomByResource(resourcesGood.ResourceType);
                // When no storage room matches the resource type, an empty name is passed into the
                // localized message.
                var storageName = storageRoom == null ? string.Empty : Localization.Get(storageRoom.Name);
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ResourceChest.StorageIsFull", storageName));
                return false;
            }

            var relativeResourceContentInfoDialog = Main.Instance.GuiManager.ShowDialog<RelativeResourceContentInfoDialog>();
            relativeResourceContentInfoDialog.Init(relativeResourceGoodEntity, resourcesGood);
            // False even though the dialog opened; nothing is bought in this method.
            return false;
        }
    }
}
