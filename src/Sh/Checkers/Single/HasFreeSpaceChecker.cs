/*
 * Passes when the location has at least one position where the given room could be placed. It has
 * no dialog and offers only a notification message.
 */
using System;
using Sh.Settings;

namespace Sh.Checkers.Single
{
	public class HasFreeSpaceChecker : SimpleSingleChecker
	{
		private readonly Room _room;

		public HasFreeSpaceChecker(Room room)
		{
			_room = room;
		}

		protected override bool InternalCheck()
		{
			return Game.Instance.Location.Rooms.GetPositionsForNewRoom(_room, false).Count > 0;
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.Rooms.Restrictions.NotFreeSpace");
		}

		/// <summary>
		/// Does nothing, because HasDialog returns false.
		/// </summary>
		public override void ShowDialog(Action successCallback)
		{
		}

		public override bool HasDialog()
		{
			return false;
		}
	}
}
