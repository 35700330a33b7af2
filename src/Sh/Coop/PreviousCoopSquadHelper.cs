/*
 * Stores the unit ids of the last co-op squad for each account as a comma-separated string in
 * shared data. It rebuilds the squad from the current location's units.
 */
namespace Sh.Coop
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using static SharedData;
	using Utils.Log;
	using Units;

	public static class PreviousCoopSquadHelper
	{
		private static string sharedDataKey = "CoopPreviousSquad";
		
		public static IList<Unit> GetSquad()
		{
			var result = new List<Unit>();
			
			var idsString = AccountDependent.LoadString(sharedDataKey, string.Empty);
			if (string.IsNullOrEmpty(idsString))
				return result;

			// Only units that are not queued, not children and not being deported can match.
			// Stored ids with no matching unit are skipped.
			var units = Game.Instance.Location.Units.ToList().FindAll(u =>			
				!u.InQueue && !u.IsChild() && u.GetMovement().GetMovementType() != UnitMovementStrategy.Type.DEPORTATION);

			string[] idsArray = null;
			try
			{
				idsArray = idsString.Split(new[]{','}, StringSplitOptions.RemoveEmptyEntries);
			}
			catch (Exception e)
			{
				Logger.Warning("Error parsing prev coop squad: " + e.Message);
			}

			if (idsArray == null || idsArray.Length == 0) return result;

			foreach (var idStr in idsArray)
			{
				var id = Int32.Parse(idStr);
				var unit = units.FirstOrDefault(item => item.Id == id);
				if (unit != null)
					result.Add(unit);
			}

			return result;
		}

		public static void SaveSquad(IList<int> unitIds)
		{
			var squad = string.Join(",", unitIds.Select(id => id.ToString()).ToArray());
			
			// An empty id list joins to an empty string, so the previously stored squad is kept
			// rather than cleared.
			if (!string.IsNullOrEmpty(squad))
				AccountDependent.SaveString(sharedDataKey, squad);
		}
	}
}
