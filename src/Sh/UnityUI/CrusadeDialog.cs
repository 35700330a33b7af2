/*
 * Hosts the crusade screen as three sliding pages (default, shop and season leaders), switched
 * from the shop and leaders blocks, and forwards tutorial calls to a tutorial helper. Awake wires
 * each block's open and close buttons to the page methods, opens the default page and pushes the
 * Crusade style, which OnDestroy pops again. Every page switch goes through ShowPage, which
 * afterwards syncs both blocks' buttons to the page group being shown.
 */
using Sh.Tutorial;
using Sh.UI.Helpers;
using Sh.UnityUI.BattleInfo;
using Sh.UnityUI.Dialogs.Crusade;
using Sh.UnityUI.Dialogs.Crusade.CreateSquad;
using Sh.UnityUI.Dialogs.Crusade.Pages;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Rewards;
using Sh.UnityUI.Tooltips;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI
{
	public class CrusadeDialog : BaseDialog, ICustomTutorialDialog
	{
		[SerializeField] private CrusadeDialogShopBlock _shopBlock;
		[SerializeField] private CrusadeDialogLeadersBlock _leadersBlock;

		[SerializeField] private SlidingDialogPageContainer _pageContainer;
		[SerializeField] private CrusadeDialogTutorial _tutorial;

		/*
		 * lifecycle
		 */

		protected void Awake()
		{
			// Leaders open the seasons page and close back to the default page; the shop block
			// also gets the tutorial's icon-loaded callback.
			_leadersBlock.Init(ShowSeasonsPage, ShowDefaultPage);
			_shopBlock.Init(ShowShopPage, ShowDefaultPage, _tutorial.NpcIconLoaded);
			ShowDefaultPage();
			// Pushed once per dialog and popped in OnDestroy, so the two calls stay paired.
			Main.Instance.GuiManager.Styles.PushStyle(StyleType.Crusade);
		}

		public void StartTutorial()
		{
			_tutorial.StartTutorial();
		}

		public bool IsComplete()
		{
			return _tutorial.IsFinished();
		}

		public void OnInput(GameObject ui)
		{
			_tutorial.OnClick();
		}

		public void ShowNavigationToCrusade()
		{
			ShowDefaultPage();
		}

		/*
		 * pages
		 */

		private void ShowDefaultPage()
		{
			// Each time the default page is created, the tutorial receives it.
			ShowPage<CrusadePageDefault>(SlidingDialogPageGroup.Default, OnDefaultPageOpened);
		}

		private void OnDefaultPageOpened(CrusadePageDefault defaultPage)
		{
			_tutorial.OnDefaultPageShown(defaultPage);
		}

		private void ShowShopPage()
		{
			ShowPage<CrusadePageShop>(SlidingDialogPageGroup.Shop, OnShopPageOpened);
		}

		private void OnShopPageOpened(CrusadePageShop shopPage)
		{
			shopPage.Init(ShowDefaultPage);
		}

		private void ShowSeasonsPage()
		{
			ShowPage<CrusadePageSeasonTop>(SlidingDialogPageGroup.Leaders, OnSeasonsPageOpened);
		}

		private void OnSeasonsPageOpened(CrusadePageSeasonTop seasonsPage)
		{
			seasonsPage.Init(Main.Instance.Session.CrusadeManager.PeriodsInfo, OnBackFromLeaders);
		}

		private void OnBackFromLeaders()
		{
			// No creation callback is passed, so returning from the leaders page does not call
			// OnDefaultPageShown.
			ShowPage<CrusadePageDefault>(SlidingDialogPageGroup.Default, null);
		}

		/*
		 * helpers
		 */

		private void ShowPage<TPageType>(SlidingDialogPageGroup group, System.Action<TPageType> onPageCreated, bool immediately = false)
			where TPageType : SlidingDialogPage
		{
			// If the current page already has the requested type, it is kept by stopping its hide
			// instead of creating a new one; onPageCreated is not called then.
			if (_pageContainer.CurrentPage is TPageType)
			{
				_pageContainer.StopHidingPage();
			}
			else
			{
				_pageContainer.ShowPage(group, onPageCreated, immediately);
			}
			// Runs in both branches, so the buttons always follow the latest request.
			RefreshButtons();
		}

		private void RefreshButtons()
		{
			// NextOrCurrentPageGroup makes the buttons show the target of a transition still in
			// progress.
			_shopBlock.SetShopOpened(_pageContainer.NextOrCurrentPageGroup == SlidingDialogPageGroup.Shop);
			_leadersBlock.SetLeadersOpened(_pageContainer.NextOrCurrentPageGroup == SlidingDialogPageGroup.Leaders);
		}

		public override bool ShouldBeClosedByClickOutside()
		{
			// The dialog can only be left through its own controls.
			return false;
		}

		private void OnDestroy()
		{
			Main.Instance.GuiManager.Styles.PopStyle(StyleType.Crusade);
		}
	}
}
