/*
 * Passes when the current throne room grade is at least the grade given to the constructor, for
 * example grade 3 against a required 3. On failure the message names that required level, and no
 * dialog is offered.
 */
using System;

namespace Sh.Checkers.Single
{
	public class ThroneRoomGradeChecker : SimpleSingleChecker
	{
		private readonly int _requiredThroneRoomGrade;

		public ThroneRoomGradeChecker(int requiredGrade)
		{
			this._requiredThroneRoomGrade = requiredGrade;
		}

		protected override bool InternalCheck()
		{
			int thronePetGrade = Game.Instance.Location.Rooms.GetThroneRoomGrade();

			return thronePetGrade >= this._requiredThroneRoomGrade;
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.Rooms.ThroneRoomLevelNeed", this._requiredThroneRoomGrade);
		}

		#region Обязанности описывать и отображать окно в случае невалидного чекера

		public override void ShowDialog(System.Action successCallback)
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
