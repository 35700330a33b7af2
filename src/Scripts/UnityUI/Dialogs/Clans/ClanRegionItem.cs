/*
 * Pairs a region locale with the callback to run when that region is picked; both are fixed at
 * construction.
 */
using System;
using Sh.Settings;

namespace Scripts.UnityUI.Dialogs.Clans
{
	public class ClanRegionItem
	{
		public readonly Locale Region;
		public readonly Action<Locale> SelectAction;

		public ClanRegionItem(Locale region, Action<Locale> selectAction)
		{
			Region = region;
			SelectAction = selectAction;
		}
	}
}
