/*
 * Describes a periodic chest, which is claimed when the shop's PeriodicChests tracker reports no
 * remaining cooldown rather than bought. CanBuy always returns false, and IsCanClaimGood reports
 * readiness instead. The purchase action sends a periodic open command with the shop good id and
 * then restarts the cooldown. Applying it adds one chest to location storage, and notifying sends
 * an open command with the chest id. The chest record is loaded lazily from the extension's chest
 * id and then cached.
 */
using Sh.Rewards;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using StoredItem = Sh.Storage.StoredItem;

namespace Sh
{
	public class PeriodicChestGoodEntity : BaseShopGoodEntity<PeriodicChestGood, PeriodicChestGoodEntity>
	{
		private class PurchaseAction : Sh.PurchaseAction
		{
		    private readonly PeriodicChestGoodEntity _shopGood;

		    public PurchaseAction(PeriodicChestGoodEntity shopGood)
		    {
		        _shopGood = shopGood;
		    }
		    
			public override void SendPurchaseToServer()
			{
				OpenChestCommand.SendPeriodic(_shopGood.ShopGood.Id);
			    // The cooldown is updated right after the send, so the good reports a cooldown
			    // again before the next claim.
			    _shopGood.GetShop().PeriodicChests.UpdateCooldown(_shopGood);
			}

			public override void ApplyChangesAfterPurchase()
			{
				// The storage candidate holds exactly one chest of this good's type; its id and
				// index are logged before it is stored.
				StoredItem storedItem = StoredItemFactory.CreateChestCandidate(_shopGood.GetChest(), 1);
				Logger.LogFormat("[STORAGE_OPERATION] ADD (applayChangesAfterPurchase) periodic chest good item {0}, index {1}", storedItem.GetItemId(), storedItem.Index);
				Game.Instance.Location.Storage.Add(storedItem);
			}

			public override void NotifyAboutPurchase()
			{
				OpenChestCommand.Send(_shopGood.GetChest().Id);
			}
		}
	    
	    private Chest _chest;

	    public Chest GetChest()
	    {
	        // Loaded once and cached; a null lookup result is not cached, so the lookup runs again
	        // on the next call.
	        return _chest ?? (_chest = DataHelper.Chests.GetChest(ShopGoodExtension.ChestId));
	    }

	    public override bool HasInfoButton()
	    {
	        return false;
	    }

	    public override bool CanBuy()
	    {
	        return false;
	    }

        public override bool ContainsResources(ResourceType resourceType)
        {
            return ChestContentInfoDialogLogic.ChestContainsResourceType(GetChest(), resourceType);
        }

        public override bool IsCanClaimGood()
        {
            // A cooldown of zero or below means ready: 0 or a negative remainder both allow
            // claiming.
            return GetShop().PeriodicChests.GetCooldown(this) <= 0;
        }

        public int GetCooldown()
        {
            return GetShop().PeriodicChests.GetCooldown(this);
        }

        protected override IPurchaseAction CreatePurchaseAction() => new PurchaseAction(this);

        protected override PeriodicChestGood GetExtension(ShopGood shopGood) => shopGood.GetExtension(PeriodicChestGood.Ext);

	    protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
		{
			ChestContentInfoDialog chestContentInfo = Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>();
			chestContentInfo.Init(this);
			return chestContentInfo;
		}

        public override ShopGoodContentType GetShopGoodType() => ShopGoodContentType.PeriodicChest;

        public override int GetCount() => 1;

        public int GetPeriod()
        {
            // The period comes straight from the extension; it is separate from the remaining
            // cooldown kept by PeriodicChests.
            return ShopGoodExtension.Period;
        }
    }
}
