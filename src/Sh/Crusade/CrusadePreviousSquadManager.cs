using System.Collections.Generic;
using System.Linq;
using Sh.Units;

namespace Sh.Crusade
{
	/// <summary>
	/// The units of the last campaign the player started, kept per account, to fill the next
	/// squad with.
	/// </summary>
	public class CrusadePreviousSquadManager
	{
		private const string SquadKey = "CrusadePreviousSquad";

		public void SaveSquads(IList<int> unitIds)
		{
			SharedData.AccountDependent.SaveString(SquadKey, string.Join(",", unitIds.Select(id => id.ToString()).ToArray()));
		}

		/// <summary>
		/// The candidates that were in the last squad, in its order.
		/// </summary>
		public LinkedList<T> GetSquad<T>(IEnumerable<T> candidates) where T : IUnitManagementItemData
		{
			var saved = SharedData.AccountDependent.LoadString(SquadKey, string.Empty);
			var result = new LinkedList<T>();
			if (string.IsNullOrEmpty(saved))
			{
				return result;
			}
			var available = candidates.Where(candidate => candidate.Unit != null).ToList();
			foreach (var part in saved.Split(','))
			{
				int id;
				if (!int.TryParse(part, out id))
				{
					continue;
				}
				var match = available.FirstOrDefault(candidate => candidate.Unit.Id == id);
				if (match != null)
				{
					result.AddLast(match);
					available.Remove(match);
				}
			}
			return result;
		}
	}
}
