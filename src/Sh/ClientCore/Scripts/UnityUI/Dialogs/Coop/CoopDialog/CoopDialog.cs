/*
 * Hosts the coop dialog: it shows one of several serialized pages picked by the view model's page
 * type, a right-hand panel, a resource bar, a lock throbber and the chat. Init must run first: it
 * stores the view model, builds the resource bar from the view model's location resources,
 * subscribes to the view model's events and then refreshes. A refresh reopens the current page and
 * redraws the right part. The view model can ask the dialog to refresh, to update its lock
 * throbber or to hide. OnDestroy undoes those subscriptions and disposes the view model.
 */
using System;
using JetBrains.Annotations;
using Sh.Assets.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.Views;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog
{
	public class CoopDialog : BaseDialog
	{
		[Serializable]
		public struct Page
		{
			public CoopDialogPageType Type;
			public CoopDialogPageView CoopDialogPage;
		}
		
		[SerializeField] private RectTransform _chatHolder = null;
		[SerializeField] private SlidingPageHolder _pagesToggle = null;
		[SerializeField] private GameObject _pageBackground = null;
		/// <summary>
		/// Links each page type to the page view set in the inspector; GetPage returns the first
		/// entry whose type matches.
		/// </summary>
		[SerializeField] private Page[] _pages = null;
		[SerializeField] private CoopViewRightPart _rightPart = null;
		[SerializeField] private GameObject _throbber = null;

		[SerializeField] private RectTransform _resourcesContainer = null;
		[SerializeField] private RectTransform _infoButtonRect = null;

		private ICoopDialogViewModel _viewModel;
		private FullScreenResources _screenResources;
		
		protected void Awake()
		{
			// Moves the shared chat into this dialog's holder as soon as the component wakes,
			// before Init.
			Main.Instance.GuiManager.Chat.AddChatTo(_chatHolder);
		}
		
		public void Init(ICoopDialogViewModel viewModel)
		{
			_viewModel = viewModel;
			// Runs before Subscribe and Refresh because it needs _viewModel, which is stored just
			// above.
			InitResources();
			
			Subscribe();
			Refresh();
		}

		private void InitResources()
		{
			_screenResources = Main.Instance.AddResourceProgressBarsTo(_resourcesContainer, _viewModel.GetResources().ToLocationResources(), false);
			_screenResources.MoveDiamondsToFirstGrid();
			_screenResources.SetResourcesVisibility(Sh.UnityUI.Dialogs.Components.FoodAndDiamondsResourcesVisibility.Instance);
			_screenResources.SetUseSafeFields(false);
			_screenResources.SetGridAlignment(TextAnchor.UpperCenter);
			// Pins the resource grid to the top centre and shifts it 280 units left along X.
			_screenResources.SetGridAnchoredPositionX(-280f);
		}

		private void Subscribe()
		{
			_viewModel.OnRefresh += Refresh;
			// Any resource change redraws only the right part; the resource type passed in is
			// ignored.
			_viewModel.GetResources().OnResourcesChanged += HandleResourcesChanged;
			_viewModel.OnRefreshLock += RefreshLock;
			_viewModel.OnHide += HandleHide;
		}
		
		private void HandleHide()
		{
			Hide(false);
		}
		
		private void HandleResourcesChanged(ResourceType resource)
		{
			_rightPart.Refresh(_viewModel);
		}

		private void Refresh()
		{
			InitPage();
			InitRightPart();
		}
		
		private void InitRightPart()
		{
			_rightPart.Refresh(_viewModel);
		}

		private void InitPage()
		{
			// The page is reopened even when it is already showing, so OnPageOpened runs
			// on every refresh.
			_pagesToggle.SetCurrentPage<CoopDialogPageView>(GetPage(), OnPageOpened, checkSamePage: false);
		}
		
		private CoopDialogPageView GetPage()
		{
			foreach (Page page in _pages)
			{
				if (page.Type == _viewModel.PageType)
				{
					return page.CoopDialogPage;
				}
			}

			// An unknown page type is logged and yields null, which is passed on to SetCurrentPage
			// as is.
			Logger.Error("Can't find page with current type " + _viewModel.PageType);
			return null;
		}

		private void OnPageOpened(CoopDialogPageView pageView)
		{
			// A page that has already been initialized only refreshes itself; the background is
			// reset in both branches, because pages differ in IsBackgroundNeeded.
			if (pageView.IsInitialized)
			{
				pageView.Refresh();
				_pageBackground.SetActive(pageView.IsBackgroundNeeded());
				return;
			}
		
			_pageBackground.SetActive(pageView.IsBackgroundNeeded());
			// For a page that has not been initialized yet, the view model is asked to create a
			// page view model for it.
			_viewModel.CreateViewModel(pageView);
		}
		
		private void RefreshLock()
		{
			// The throbber stays visible exactly while the view model reports it is locked.
			_throbber.SetActive(_viewModel.IsLocked);
		}

		public void OnHintClickButton()
		{
			SimpleTooltipWithHeaderLeftAligned tip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltipWithHeaderLeftAligned>
				(
					GetComponentInParent<GuiBase>(), 
					_infoButtonRect.position
				);
			// The title and text come from the view model as localization keys and are localized
			// here.
			tip.Init(Localization.Get(_viewModel.HintTitle), Localization.Get(_viewModel.HintText));
		}
		
		private void OnDestroy()
		{
			// Unsubscribes before disposing, so no handler can run against a view model that has
			// been disposed.
			Unsubscribe();
			_viewModel.Dispose();
		}
		
		private void Unsubscribe()
		{
			_viewModel.OnRefresh -= Refresh;
			_viewModel.GetResources().OnResourcesChanged -= HandleResourcesChanged;
			_viewModel.OnRefreshLock -= RefreshLock;
			_viewModel.OnHide -= HandleHide;
		}
		
		public override bool ShouldBeClosedByClickOutside()
		{
			// Clicking outside never closes this dialog.
			return false;
		}
	}
}
