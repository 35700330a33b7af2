/*
 * Passes when at least one crusade unit is active, or once this checker is cached. On failure it
 * offers only a notification message.
 */
using System;
using Sh.Crusade;

namespace Sh.Checkers.Single
{
	public class CrusadeSquadNotEmptyChecker : CachedSingleChecker
	{
		private readonly CrusadeUnitsManager _unitsManager;

		public CrusadeSquadNotEmptyChecker(CrusadeUnitsManager unitsManager)
		{
			_unitsManager = unitsManager;
		}

		protected override bool InternalCheck()
		{
			return _unitsManager.GetActiveCrusadeUnitCount() > 0;
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.Crusade.Management.NoUnitsSelected");
		}

		/// <summary>
		/// Does nothing, and HasDialog reports false for this checker.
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
