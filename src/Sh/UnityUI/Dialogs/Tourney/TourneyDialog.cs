/*
 * Hosts the tourney preparation screen: a sliding page container whose default page is chosen by
 * the current tourney state, plus shop and leaders blocks. Each block's buttons open its page, and
 * its close buttons return to the default page. Awake subscribes to tourney state changes and
 * pushes the tourney style, and OnDestroy undoes both, so the two must stay paired.
 */
using UnityEngine;
using UnityEngine.UI;

using Sh.ResourceLoading.Icons;
using static Sh.Session;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Tourney.Pages;
using Sh.UnityUI.Tooltips;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Tourney
{
	public class TourneyDialog : BaseDialog
	{
		[SerializeField]
		private TourneyDialogShopBlock _shopBlock;

		[SerializeField]
		private TourneyDialogLeadersBlock _leadersBlock;

		[SerializeField]
		private SlidingDialogPageContainer _pageContainer;

		[SerializeField]
		private TourneyDialogTutorial _tutorial;

		private static Sh.Tourney.TourneyManager TourneyManager { get { return Main.Instance.Session.TourneyManager; } }

		protected void Awake()
		{
			TourneyManager.StateChanged += OnStateChanged;
			_shopBlock.Init(ShowShopPage, ShowDefaultPage, _tutorial.NpcIconLoaded);
			_leadersBlock.Init(ShowSeasonsPage, ShowDefaultPage);

			ShowDefaultPage();

			_tutorial.TryStartTutorial();

			Main.Instance.GuiManager.Styles.PushStyle(StyleType.Tourney);
		}

		private void ShowShopPage()
		{
			ShowPage<TourneyPageShop>(SlidingDialogPageGroup.Shop);
		}

		public void ShowShopPageImmediately()
		{
			ShowPage<TourneyPageShop>(SlidingDialogPageGroup.Shop, null, true);
		}

		private void ShowSeasonsPage()
		{
			ShowPage<TourneyPageSeasons>(SlidingDialogPageGroup.Leaders, OnSeasonsPageOpened);
		}

		private void OnSeasonsPageOpened(TourneyPageSeasons seasonsPage)
		{
			seasonsPage.Init(ShowSeasonTopCallback);
		}

		private void ShowSeasonTopCallback(int seasonNumber)
		{
			// The season top page gets ShowSeasonsPage as its back action, which returns to the
			// seasons list.
			ShowPage<TourneyPageSeasonTop>(SlidingDialogPageGroup.Leaders, (topPage) =>
													topPage.Init(seasonNumber, ShowSeasonsPage));
		}


		private void ShowPage<TPageType>(SlidingDialogPageGroup group) where TPageType : SlidingDialogPage
		{
			ShowPage<TPageType>(group, null);
		}

		/// <summary>
		/// If the requested page type is already current, any pending hide of it is cancelled
		/// instead of creating a new page. In both cases the shop and leaders buttons are then
		/// synced to the group being shown.
		/// </summary>
		public void ShowPage<TPageType>(SlidingDialogPageGroup group, System.Action<TPageType> onPageCreated, bool immediately = false) where TPageType : SlidingDialogPage
		{
			if (_pageContainer.CurrentPage is TPageType)
			{
				_pageContainer.StopHidingPage();
			}
			else
			{
				_pageContainer.ShowPage<TPageType>(group, onPageCreated, immediately);
			}

			RefreshButtons();
		}

		private void RefreshButtons()
		{
			// NextOrCurrentPageGroup is used so the buttons already match a page that is still
			// sliding in.
			_shopBlock.SetShopOpened(_pageContainer.NextOrCurrentPageGroup == SlidingDialogPageGroup.Shop);
			_leadersBlock.SetLeadersOpened(_pageContainer.NextOrCurrentPageGroup == SlidingDialogPageGroup.Leaders);
		}

		private void OnDestroy()
		{
			TourneyManager.StateChanged -= OnStateChanged;
			Main.Instance.GuiManager.Styles.PopStyle(StyleType.Tourney);
		}

		/// <summary>
		/// When the new state can no longer be shown here, the dialog hides and asks the manager to
		/// open the matching UI. Otherwise the default page is redrawn only if it is on screen, so
		/// an open shop or leaders page is left alone.
		/// </summary>
		private void OnStateChanged()
		{
			var stateUiHelper = TourneyManager.GetState().GetUiHelper();
			if (!stateUiHelper.CanDisplayInPrepareDialog())
			{
				Hide();
				TourneyManager.TryOpenUi();
			}
			else if (_pageContainer.CurrentPageGroup == SlidingDialogPageGroup.Default)
			{
				ShowDefaultPage();
			}
		}

		private void ShowDefaultPage()
		{
			TourneyManager.GetState().GetUiHelper().DisplayInPrepareDialog(this);
		}

		public void ShowNavigationToTourney()
		{
			ShowDefaultPage();
		}

		public void ShowTicketsInShop()
		{
			ShowPage<TourneyPageShop>(SlidingDialogPageGroup.Shop, (shopPage) =>
			{
				shopPage.ScrollToTickets();
			});
		}

		public override bool ShouldBeClosedByClickOutside()
		{
			return false;
		}
	}
}
