/*
 * The collections event dialog. Init wires the category tabs, main prize progress and timers to
 * one set manager and opens a start page chosen from saved state and counters. Tab clicks arrive
 * through the page control's click delegate and switch pages. Pages are created from prefabs the
 * first time they are needed and then cached. When the event's time finishes, a message is shown
 * and active dialogs are closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Collections;
using Sh.UI;
using Sh.UnityUI.Dialogs.Collections;
using Sh.UnityUI.Dialogs.Collections.CollectionsPage;
using Sh.UnityUI.Dialogs.Collections.ChestBottomContents;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.Serialization;

namespace Sh.UnityUI
{
	public class CollectionsDialog : BaseDialog
	{
		/// <summary>
		/// The set Id is appended to this prefix, so each collection set keeps its own "opened
		/// before" flag for the account.
		/// </summary>
		private const string SharedDataOpenedKeyPrefix = "CollectionsDialog_Opened_";
		
		[SerializeField] private CollectionsDialogCategoriesPageControl _pageControl;
		[SerializeField] private CategoryPage[] _pagePrefabs;
		[SerializeField] private RectTransform _pagesContainer;
		[SerializeField] private CollectionMainPrizeProgress _progress;
		[SerializeField] private CollectionsDialogTimers _timers;

		private readonly Dictionary<CategoryType, CollectionDialogPageBase> _pages = new Dictionary<CategoryType, CollectionDialogPageBase>();
		private CollectionDialogPageBase _currentPage;

		private ICollectionSetManager _setManager;

		private void Awake()
		{
			// The delegate is set in Awake, ahead of Init, so that tab selections made during Init
			// already switch pages.
			_pageControl.clickDelegate = OnPageSelected;
		}
		
		public void Init(ICollectionSetManager manager)
		{
			_setManager = manager;
			
			_pageControl.InitTabs(_setManager);
			_setManager.GetTime().Finished += OnEventFinished;
			_progress.Init(manager);
			_timers.SetTimerData(_setManager.GetTime());
			
			// This runs after InitTabs, whose own SelectTab(0) is replaced by the chosen start
			// page.
			_pageControl.SelectTab((int) GetStartPage());
		}

		public void ShowShop()
		{
			_pageControl.SelectTab((int) CategoryType.Shop);
		}

		/// <summary>
		/// The first opening of a set always lands on Default and records the flag. Later openings
		/// go to the first of Collections, Quests or Shop that has something ready, checked in that
		/// order, and otherwise to Default.
		/// </summary>
		private CategoryType GetStartPage()
		{
			var key = $"{SharedDataOpenedKeyPrefix}{_setManager.Data.Id}";
			var wasOpened = SharedData.AccountDependent.LoadBool(key, false);
			if (!wasOpened)
			{
				SharedData.AccountDependent.SaveBool(key, true);
				return CategoryType.Default;
			}
			
			if (_setManager.GetCounters().GetReadyToHarvestCollectionsCount() > 0)
			{
				return CategoryType.Collections;
			}

			if (_setManager.GetCounters().GetReadyToHarvestQuestsCount() > 0)
			{
				return CategoryType.Quests;
			}

			if (_setManager.GetCounters().HasReadyToWatchAd())
			{
				return CategoryType.Shop;
			}

			return CategoryType.Default;
		}

		private void OnEventFinished()
		{
			Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CollectionsDialog.EventFinished"));
			Main.Instance.GuiManager.CloseActiveDialogs();
		}

		/// <summary>
		/// The old page is deactivated and told it is hidden before the new one is shown, so only
		/// one page is active at a time.
		/// </summary>
		private void SetCurrentPage(CategoryType pageType)
		{
			if (_currentPage != null)
			{
				_currentPage.gameObject.SetActive(false);
				_currentPage.OnHide();
			}

			_currentPage = GetPageByType(pageType);
			
			_currentPage.gameObject.SetActive(true);
			_currentPage.OnShow();
		}

		private CollectionDialogPageBase GetPageByType(CollectionsDialog.CategoryType pageType)
		{
			if (_pages.ContainsKey(pageType))
			{
				return _pages[pageType];
			}

			// The prefab is found by matching _type in the serialized array, and Init runs only
			// once, when the page is first created and cached.
			var prefab = _pagePrefabs.FirstOrDefault(item => item._type == pageType)._pagePrefab;
			var page = Instantiate(prefab, _pagesContainer);
			page.GetComponent<RectTransform>().SetAnchorsToFullRect();
			page.Init(_setManager);
			_pages.Add(pageType, page);
			
			return page;
		}

		private void OnPageSelected(PageControlTab tab)
		{
			var pageType = (CategoryType) tab.GetIdentifierData();

			SetCurrentPage(pageType);
		}

		public override bool ShouldBeClosedByClickOutside()
		{
			return false;
		}

		protected void OnDestroy()
		{
			_setManager.GetTime().Finished -= OnEventFinished;
		}

		public override DialogBackgroundType GetShadowBackgroundType()
		{
			return DialogBackgroundType.Transparent;
		}

		[Serializable]
		public struct CategoryPage
		{
			[SerializeField] public CategoryType _type;
			[SerializeField] public CollectionDialogPageBase _pagePrefab;
		}

		[Serializable]
		public enum CategoryType
		{
			Default = 0,
			Collections = 1,
			Quests = 2,
			Rating = 3,
			Shop = 4
		}
	}
}
