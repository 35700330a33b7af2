/*
 * Supplies two shared IRestrictionsChecker objects for reward pack parsing. Each is created on
 * first access through its Instance property and then reused, and private constructors keep other
 * code from making more. Both let an empty restriction list pass and otherwise evaluate a
 * RestrictionsCollection in RestrictionContext.Simple. ForceShowRunes first rewrites the list
 * through ChestContentInfoDialogLogic.ModifyRestrictionsForRune.
 */
using System;
using System.Collections.ObjectModel;
using Sh.Restrictions.Context;
using Sh.Settings;
using UnityEngine;

namespace Sh.Rewards.Parser
{
	public static class RewardPackRestrictionsChecker
	{

		private class ForceShowRunesRestrictionsChecker: IRestrictionsChecker
		{
			private ForceShowRunesRestrictionsChecker()
			{
				
			}

			private static IRestrictionsChecker _instance;

			public static IRestrictionsChecker Instance
			{
				get { return _instance ?? (_instance = new ForceShowRunesRestrictionsChecker()); }
			}
			
			public bool CheckRestrictions(ReadOnlyCollection<Restriction> restrictions)
			{
				if (restrictions.Count == 0) { return true; }

				var modifiedRestrictions = ChestContentInfoDialogLogic.ModifyRestrictionsForRune(restrictions);
				// If the rewrite leaves no restrictions, the element passes without building a
				// collection, the same result as an empty input list.
				if (modifiedRestrictions.Count == 0) { return true; }

				var restrictionsCollection = new Restrictions.RestrictionsCollection(modifiedRestrictions);
				return restrictionsCollection.Check(RestrictionContext.Simple);
			}
		}

		private class FullRestrictionsChecker: IRestrictionsChecker
		{
			private FullRestrictionsChecker()
			{
				
			}

			public bool CheckRestrictions(ReadOnlyCollection<Restriction> restrictions)
			{
				if (restrictions.Count == 0) { return true; }
				var restrictionsCollection = new Restrictions.RestrictionsCollection(restrictions);
				return restrictionsCollection.Check(RestrictionContext.Simple);
			}

			private static IRestrictionsChecker _instance;

			public static IRestrictionsChecker Instance
			{
				get { return _instance ?? (_instance = new FullRestrictionsChecker()); }
			}
		}

		[Obsolete("RewardPackRestrictionsChecker.FullChecker checks all restrictions, including those for runes. Prefer ForceShowRunes checker")]
		public static IRestrictionsChecker FullChecker => FullRestrictionsChecker.Instance;

		public static IRestrictionsChecker ForceShowRunes => ForceShowRunesRestrictionsChecker.Instance;
	}
}
