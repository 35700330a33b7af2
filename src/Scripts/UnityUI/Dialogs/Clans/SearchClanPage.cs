using System.Collections.Generic;
using System.Linq;
using Sh;
using Sh.Clans;
using Sh.UnityUI.Dialogs.Clans;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.Clans
{
	/// <summary>
	/// Page for finding clans by a part of their name; a clan of the list opens on the info page of
	/// this dialog.
	/// </summary>
	public class SearchClanPage : AbstractClanPage
	{
		[SerializeField] private InputField _pattern;
		[SerializeField] private ClanListCarousel _carousel;

		protected override void Init()
		{
			Main.Instance.Session.ClanManager.EventDispatcher.ClanSearchResult += OnSearchResult;
		}

		protected override void ClearPage()
		{
			Main.Instance.Session.ClanManager.EventDispatcher.ClanSearchResult -= OnSearchResult;
		}

		public void OnSearchClick()
		{
			_context.Manager.RequestSearch(_pattern.text.Trim());
		}

		private void OnSearchResult(IEnumerable<IClanData> clans)
		{
			_carousel.Init(clans.Select(clan => new ClanInfoItem(clan, _context)).ToList());
		}
	}
}
