using System.Linq;
using Sh.Storage;
using Sh.UnityUI;
using Sh.UnityUI.Inventory;

namespace Sh.ServerInteraction
{
	/// <summary>
	/// Opening stored chests: one chest leaves the storage, the server rolls its rewards, and the
	/// rewards are given and shown in the open-chest dialog (the same dialog when it asked for the
	/// next chest).
	/// </summary>
	public static class OpenChestCommand
	{
		private static OpenChestDialog _dialog;
		private static InventoryItemIndex _itemIndex;
		private static bool _fromStorage;

		/// <summary>
		/// A chest opened from the storage view, at its place there.
		/// </summary>
		public static void Send(StoredChest chest, InventoryItemIndex itemIndex)
		{
			if (chest == null)
			{
				Utils.Log.Logger.Error("OpenChestCommand.Send no chest");
				return;
			}
			_itemIndex = itemIndex;
			_fromStorage = itemIndex != null;
			SendOpen(chest);
		}

		/// <summary>
		/// The next chest of the kind, asked for by the open-chest dialog.
		/// </summary>
		public static void Send(int chestId, OpenChestDialog dialog)
		{
			_dialog = dialog;
			_fromStorage = true;
			SendOpen(FindStored(chestId));
		}

		/// <summary>
		/// A chest just bought or got, opened at once.
		/// </summary>
		public static void Send(int chestId)
		{
			_itemIndex = null;
			_fromStorage = false;
			SendOpen(FindStored(chestId));
		}

		public static void Send(ChestGoodEntity chestGood)
		{
			Send(chestGood.GetChest().Id);
		}

		/// <summary>
		/// Claims a free periodic chest of the shop; the chest is added to the storage by the claim.
		/// </summary>
		public static void SendPeriodic(int shopGoodId)
		{
			ServerConnector.Instance.Send(new ExtendedGameRequest<BuyPeriodicChestRequest>(BaseRequest.Types.Type.BUY_PERIODIC_CHEST,
				BuyPeriodicChestRequest.Cmd, new BuyPeriodicChestRequest(shopGoodId)));
		}

		public static void Process(BaseResponse data)
		{
			var response = data.GetExtension(OpenChestResponse.Cmd);
			var dialog = _dialog;
			_dialog = null;
			if (!Game.IsOurNormalLocation())
			{
				return;
			}
			RewardsManager.GiveWithoutCheck(response.RewardsList);
			if (dialog == null)
			{
				dialog = Main.Instance.GuiManager.ShowDialog<OpenChestDialog>();
			}
			dialog.Init(response.ChestId, response.RewardsList, _itemIndex, _fromStorage);
		}

		private static StoredChest FindStored(int chestId)
		{
			return Game.Instance.Location.Storage.Chests.FirstOrDefault(chest => chest.GetItemId() == chestId);
		}

		private static void SendOpen(StoredChest chest)
		{
			if (chest == null)
			{
				Utils.Log.Logger.Error("OpenChestCommand: the chest is not in the storage");
				_dialog = null;
				return;
			}
			Game.Instance.Location.Storage.Remove(chest.Index, 1);
			ServerConnector.Instance.Send(new ExtendedGameRequest<OpenChestRequest>(BaseRequest.Types.Type.OPEN_CHEST,
				OpenChestRequest.Cmd, new OpenChestRequest(chest.GetItemId())));
		}
	}
}
