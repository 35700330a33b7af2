/*
 * Passes while the number of rooms of one kind is below the limit allowed by the current throne
 * room grade. On failure the message names the first throne level that allows one more room. If no
 * level allows one, it says the maximum count is reached. No dialog is offered: HasDialog is false
 * and ShowDialog throws.
 */
using System;

namespace Sh.Checkers.Single
{
	public class RoomCountLimitChecker : SimpleSingleChecker
	{
		private readonly global::Sh.Settings.Room _room;

		public RoomCountLimitChecker(global::Sh.Settings.Room room)
		{
			this._room = room;
		}

		protected override bool InternalCheck()
		{
			int roomCount = Game.Instance.Location.Rooms.GetRoomCount(this._room.Id);
			int thronePetGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
			int requiredCountForRoomCount = global::Sh.Rooms.ThroneRoomSettings.GetCountForArticle(this._room.Id, thronePetGrade);

			return roomCount < requiredCountForRoomCount;
		}

		public override string GetNotificationMessage()
		{
			int thronePetGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
			int requiredCountForRoomCount = global::Sh.Rooms.ThroneRoomSettings.GetCountForArticle(this._room.Id, thronePetGrade);

			// Asks for a limit of the current one plus one. With a limit of 2, this is the first
			// throne level that allows 3 rooms; int.MaxValue means no level does.
			int nextValidThroneLvl = global::Sh.Rooms.ThroneRoomSettings.GetFirstValidThroneLevelForRoom(this._room.Id, requiredCountForRoomCount + 1);
			if (nextValidThroneLvl < int.MaxValue)
			{
				string descriptionLid = "LID.Rooms.ThroneRoomLevelNeed";
				return Localization.Get(descriptionLid, nextValidThroneLvl);
			}
			else
			{
				return Localization.Get("LID.Shop.MaxRoomsCount");
			}
		}

		#region Обязанности описывать и отображать окно в случае невалидного чекера

		public override void ShowDialog(Action successCallback)
		{
			throw new NotSupportedException();
		}

		public override bool HasDialog()
		{
			return false;
		}

		#endregion
	}
}
