/*
 * Shows every locale from DataHelper.Locales as a region item in a carousel, and every item passes
 * its locale to the one callback given to Init.
 */
using System;
using System.Collections.Generic;
using Sh;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;
using Locale = Sh.Settings.Locale;

namespace Scripts.UnityUI.Dialogs.Clans
{
	public class SelectClanRegionDialog : BaseDialog
	{
		[SerializeField]
		private ClanRegionsCarousel _carousel;

		public void Init(Action<Locale> selectAction)
		{
			_carousel.Init(CreateItems(DataHelper.Locales.GetAll(), selectAction));
		}

		private static IList<ClanRegionItem> CreateItems(IList<Locale> list, Action<Locale> action)
		{
			var items = new List<ClanRegionItem>();
			foreach(var locale in list)
			{
				items.Add(new ClanRegionItem(locale, action));
			}
			return items;
		}
	}
}
