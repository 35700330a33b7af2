using System;
using Sh.Clans;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Clans
{
	/// <summary>
	/// The clan dialog: the pages of a state (ClanDialogStateContext) behind tabs, one page open
	/// at a time. It opens on the player's clan (or, without one, on creating and joining one), on
	/// a given clan, or on a given page; the full clan data that the info page requests is handed
	/// to the open page.
	/// </summary>
	public class ClanDialog : BaseDialog
	{
		[SerializeField] private AbstractClanPage[] _pages = new AbstractClanPage[0];
		[SerializeField] private ClanPageControlTab[] _tabs = new ClanPageControlTab[0];
		[SerializeField] private GameObject _spinner;

		private ClanDialogStateContext _context;
		private AbstractClanPage _currentPage;

		/// <summary>
		/// True when the dialog was opened from the clan room.
		/// </summary>
		public bool OpenedFromClanRoom { get; private set; }

		protected void Awake()
		{
			Main.Instance.Session.ClanManager.EventDispatcher.ClanDataChanged += OnClanDataChanged;
			Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan += OnPlayerEntersOrLeavesClan;
			for (int i = 0; i < _tabs.Length; i++)
			{
				_tabs[i].Init(i, (string)null);
				_tabs[i].SetOnClick(OnTabClicked);
			}
		}

		protected void OnDestroy()
		{
			Main.Instance.Session.ClanManager.EventDispatcher.ClanDataChanged -= OnClanDataChanged;
			Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan -= OnPlayerEntersOrLeavesClan;
		}

		public void Init()
		{
			Init(true, (IClanData)null);
		}

		/// <summary>
		/// Shows the clan, or the player's own state when clan is null.
		/// </summary>
		public void Init(bool openedFromClanRoom, IClanData clan, Action backAction = null)
		{
			OpenedFromClanRoom = openedFromClanRoom;
			var context = clan == null
				? ClanDialogStateContext.CreateDefault(this, backAction)
				: ClanDialogStateContext.CreateForClanInfo(this, clan, backAction);
			SetPages(context, context.GetFirstTabType());
		}

		/// <summary>
		/// Shows the player's own state on the given page (its first page when it has no such).
		/// </summary>
		public void Init(bool openedFromClanRoom, Action backAction, ClanPageType pageType)
		{
			OpenedFromClanRoom = openedFromClanRoom;
			var context = ClanDialogStateContext.CreateDefault(this, backAction);
			SetPages(context, context.Pages.ContainsValue(pageType) ? pageType : context.GetFirstTabType());
		}

		public void SetPages(ClanDialogStateContext context, ClanPageType pageType)
		{
			_context = context;
			for (int i = 0; i < _tabs.Length; i++)
			{
				ClanPageType tabPage;
				bool hasPage = context.Pages.TryGetValue(i, out tabPage);
				_tabs[i].gameObject.SetActive(hasPage && context.Pages.Count > 1);
				if (hasPage && tabPage == pageType)
					_tabs[i].Activate();
				else
					_tabs[i].Deactivate();
			}
			ShowPage(pageType);
		}

		private void ShowPage(ClanPageType pageType)
		{
			HideSpinner();
			if (_currentPage != null)
				_currentPage.Close();
			_currentPage = Array.Find(_pages, page => page.PageType == pageType);
			if (_currentPage == null)
			{
				Utils.Log.Logger.Error("ClanDialog.ShowPage no page " + pageType);
				return;
			}
			_currentPage.Open(_context);
		}

		private void OnTabClicked(PageControlTab tab)
		{
			ClanPageType pageType;
			if (_context != null && _context.Pages.TryGetValue(tab.GetId(), out pageType))
				SetPages(_context, pageType);
		}

		private void OnClanDataChanged(IClanDataFull clanData)
		{
			if (_currentPage != null && _context != null && _context.ClanData != null && _context.ClanData.Id == clanData.Id)
				_currentPage.RefreshClanData(clanData);
		}

		/// <summary>
		/// Joining or leaving a clan changes the player's own state, which the dialog shows anew.
		/// </summary>
		private void OnPlayerEntersOrLeavesClan()
		{
			if (IsHideNow)
				return;
			var context = ClanDialogStateContext.CreateDefault(this, _context != null ? _context.BackAction : null);
			SetPages(context, context.GetFirstTabType());
		}

		public void ShowSpinner()
		{
			if (_spinner != null)
				_spinner.SetActive(true);
		}

		public void HideSpinner()
		{
			if (_spinner != null)
				_spinner.SetActive(false);
		}

		public override void Hide(bool immediate = false)
		{
			if (_currentPage != null)
			{
				_currentPage.Close();
				_currentPage = null;
			}
			base.Hide(immediate);
		}
	}
}
