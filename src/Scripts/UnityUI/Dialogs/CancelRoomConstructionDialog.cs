/*
 * Confirmation dialog for cancelling a room's construction or upgrade. Init works out the price
 * being cancelled and lists half of each resource in it. OnOkClick later uses the stored helper
 * and price to decide whether the cancellation may go ahead. For a new construction the price
 * comes from the shop good tied to the room; otherwise it is the room's upgrade price. Before
 * cancelling, OnOkClick refuses while the room still has workers. For a construction, it also
 * checks on a copy of the location graph that every other room stays reachable from the room at
 * the origin.
 */
using System.Linq;
using Sh;
using Sh.Rooms;
using static Sh.ServerInteraction.RoomEntry.Types;
using Sh.UnityUI;
using UnityEngine;

namespace Scripts.UnityUI.Dialogs
{
	public class CancelRoomConstructionDialog : BaseDialog
	{
		[SerializeField]
		private RectTransform _pricesContainer;
		[SerializeField]
		private PriceView _pricePrefab;

		private RoomGradeHelper _helper;
		private Sh.Settings.Resources _cancelPrice;

		public void Init(RoomGradeHelper helper)
		{
			_helper = helper;
			// Reset so that a reused dialog does not keep the previous room's price.
			_cancelPrice = null;
			var buildState = helper.GetBuildState();
			if (buildState.GetBuildType() == BuildType.CONSTRUCT)
			{
				var shopGood = DataHelper.Shop.GetShopGoodWithRoom(helper.Room.Id);
				if (shopGood != null)
					_cancelPrice = shopGood.GetPrice().ToData();
				else
					Sh.Utils.Log.Logger.Error("CancelRoomConstructionDialog.Init no room");
			}
			else
			{
				_cancelPrice = helper.Room.UpgradePrice;
			}

			if (_cancelPrice == null)
				return;

			foreach (var resourceValue in _cancelPrice.ValuesList)
			{
				var priceView = Instantiate(_pricePrefab);
				// Each shown amount is half the stored value, so a cost of 300 is listed as 150,
				// while OnOkClick hands the full _cancelPrice to CancelGrade.
				priceView.Init(resourceValue.Type, resourceValue.Value / 2, false, true, true);
				priceView.transform.SetParent(_pricesContainer, false);
			}
		}

		public void OnOkClick()
		{
			// With no build state the room is no longer being built or upgraded, so the dialog
			// just closes.
			if (_helper.GetBuildState() == null)
			{
				Hide(false);
				return;
			}
				
			if (_helper.RoomBase.GetWorkers() != null && _helper.RoomBase.GetWorkers().Any())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Window.CancelUpgrade.MoveWorkers"),
					ColorUtils.Warning);
				return;
			}

			// Only a brand-new construction is tested for disconnecting the location; cancelling
			// an upgrade skips this check.
			if (_helper.GetBuildState().GetBuildType() == BuildType.CONSTRUCT &&
			    LocationWillBreak())
			{
				var d = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
				d.InitOkDialog(Localization.Get("LID.Attention"),
					Localization.Get("LID.WIndow.CancleUpgrade.Locationbreak"),
					Localization.Get("LID.Ok"));
				Hide(false);
				return;
			}

			Game.Instance.Location.Rooms.CancelGrade(_helper.RoomBase, _cancelPrice);
			Hide(false);
		}

		private bool LocationWillBreak()
		{
			// The room is removed from the copy returned by Clone, not from the location's own
			// graph.
			var graph = Game.Instance.Location.Rooms.LocationGraph.Clone();
			graph.RemoveRoom(_helper.RoomBase);
			var pos = new Vector3(0, 0);
			// The room at the origin is the start of every path; if nothing is left there after
			// the removal, the location counts as broken.
			var room = graph.GetRoom(pos);
			if (room == null)
				return true;

			foreach (var roomBase in Game.Instance.Location.Rooms)
			{
				if (roomBase.Id == _helper.RoomBase.Id)
					continue;
				// Paths run between the horizontal centres of the two rooms at z = 1, e.g. a
				// 6-metre room at x = 10 is reached at x = 13; one unreachable room is enough to
				// report a break.
				var startPos = new Vector3(room.transform.position.x + room.GetWidthInMeters() / 2f,
					room.transform.position.y, 1f);
				var finishPos = new Vector3(roomBase.transform.position.x + roomBase.GetWidthInMeters() / 2f,
					roomBase.transform.position.y, 1f);
				var path = graph.GetPath(startPos, finishPos);
				if (path == null)
					return true;
			}

			return false;
		}

		public void OnCancelClick()
		{
			Hide(false);
		}
	}
}
