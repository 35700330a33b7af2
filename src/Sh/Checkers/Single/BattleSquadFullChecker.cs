/*
 * Passes when the given squad list holds exactly the maximum number of units, or once the owner
 * has cached this checker. Otherwise a yes/no warning about a squad that is not full is shown, and
 * only a yes answer caches the checker and continues.
 */
using System;
using System.Collections.Generic;
using Sh.UnityUI;
using Sh.Units.Stats;

namespace Sh.Checkers.Single
{
	public class BattleSquadFullChecker : CachedSingleChecker
	{
		private readonly IList<UnitStats> _battleSquadStats;
		private readonly int _maxBattleSquadSize;

		public BattleSquadFullChecker(IList<UnitStats> battleSquadStats, int maxBattleSquadSize)
		{
			_battleSquadStats = battleSquadStats;
			_maxBattleSquadSize = maxBattleSquadSize;
		}

		protected override bool InternalCheck()
		{
			// The test uses equality, so a list longer than the maximum also fails.
			return _battleSquadStats.Count == _maxBattleSquadSize;
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.PvP.Attack.NotFullSquad");
		}

		public override void ShowDialog(Action successCallback)
		{
			var dialog = GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitYesNoDialog(
				Localization.Get("LID.Attention"),
				Localization.Get("LID.PvP.Attack.NotFullSquad"),
				Localization.Get("LID.Yes"),
				Localization.Get("LID.No"));
			// The handler is added with +=, and a no answer leaves the flow stopped without
			// caching.
			dialog.OnYesNo += value =>
			{
				if (value)
				{
					AddThisToCache();
					successCallback();
				}
			};
		}

		public override bool HasDialog()
		{
			return true;
		}
	}
}
