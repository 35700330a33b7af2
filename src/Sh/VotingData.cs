/*
 * Copies one voting's settings into read-only properties and a private list of vote variants, and
 * logs a message when there are more than three variants.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh
{
	public class VotingData
	{
		private List<VoteVariant> _variants;

		public VotingData(Voting data)
		{
			Id = data.Id;
			Duration = data.Duration;
			Icon = data.Icon;
			Description = data.Description;

			_variants = data.VariantsList.ToList();

			if (_variants.Count > 3)
			{
				Logger.Log("VotingData: item's count > 3, too many");
			}
		}

		public int Id { get; private set; }

		public int Duration { get; private set; }

		public string Icon { get; private set; }

		public string Description { get; private set; }

		/// <summary>
		/// Returns the internal list itself, so changes made by callers affect this object.
		/// </summary>
		public IList<VoteVariant> GetVoteVariantList()
		{
			return _variants;
		}
	}
}
