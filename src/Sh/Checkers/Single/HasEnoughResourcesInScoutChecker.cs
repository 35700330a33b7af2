/*
 * Passes when the location's resources cover the given price, computing the shortfall again on
 * each check. The dialog offers to buy exactly the missing resources and hands the stored success
 * callback to the purchase dialog. If storage could not hold those missing amounts, only a warning
 * message appears.
 */
using System;
using Sh.UI;
using Sh.UnityUI.Dialogs;

namespace Sh.Checkers.Single
{
	public class HasEnoughResourcesInScoutChecker : SimpleSingleChecker
	{
		private readonly ResourcesCollection _price;
		/// <summary>
		/// Holds the callback from the latest ShowDialog call.
		/// </summary>
		private Action _successCallback;

		public HasEnoughResourcesInScoutChecker(ResourcesCollection price)
		{
			_price = price;
		}

		protected override bool InternalCheck()
		{
			return GetInsufficientResources().IsEmpty();
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.Rooms.Purchase.Failed.Resources");
		}

		public override void ShowDialog(Action successCallback)
		{
			_successCallback = successCallback;
			// When the shortfall would not fit in storage, buying it is pointless, so the callback
			// is never reached.
			if (HasNotEnoughCapacity())
			{
				GuiManager.ShowMessage(Localization.Get("LID.Items.Sell.Failed.StorageFull"), ColorUtils.Warning);
				return;
			}

			var resourcesToBuy = GetInsufficientResources();
			var dialog = GuiManager.ShowDialog<BuyForResourceDialog>();
			// The purchase dialog takes the stored callback and null for its last argument.
			dialog.InitBuyResources(LocationResourcesContext.Instance, resourcesToBuy, _successCallback, null);
		}

		public override bool HasDialog()
		{
			return true;
		}

		private ResourcesCollection GetInsufficientResources()
		{
			return Game.Instance.Location.OurResources.GetInsufficientResources(_price);
		}

		private bool HasNotEnoughCapacity()
		{
			return !Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(GetInsufficientResources());
		}
	}
}
