/*
 * Builds the collections dialog's category tabs from serialized settings and keeps their badges in
 * line with the set manager's counters. InitTabs adds one tab per settings entry with its counter
 * cleared, selects the first tab, subscribes to three counter events and refreshes each badge
 * once. OnDestroy removes these subscriptions.
 */
using System;
using Sh.Collections;
using UnityEngine;
using UnityEngine.Serialization;

namespace Sh.UnityUI
{
	public class CollectionsDialogCategoriesPageControl : PageControl
	{
		[SerializeField] private CollectionCategoryTab _tabPrefab;
		[SerializeField] private CategoryTabSettings[] _categories;
		
		private ICollectionSetManager _manager;

		public void InitTabs(ICollectionSetManager manager)
		{
			_manager = manager;

			foreach (var category in _categories)
			{
				// The category type cast to int becomes the tab's identifier, which
				// CollectionsDialog reads back as a CategoryType when the tab is clicked.
				var tab = AddTab((int) category.Type, Localization.Get(category.Localization), _tabPrefab);
				tab.SetSettings(category);
				tab.SetCounter(0);
			}
			
			SelectTab(0);

			_manager.GetCounters().HasReadyToWatchAdChanged += RefreshAdCounter;
			_manager.GetCounters().ReadyToHarvestQuestsCountChanged += RefreshQuestCounter;
			_manager.GetCounters().ReadyToHarvestCollectionsCountChanged += RefreshCollectionsCounter;
			
			// The first refresh shows current counts right away instead of waiting for the first
			// change event.
			RefreshAdCounter();
			RefreshQuestCounter();
			RefreshCollectionsCounter();
		}

		private void RefreshCollectionsCounter()
		{
			SetTabCounter(CollectionsDialog.CategoryType.Collections, _manager.GetCounters().GetReadyToHarvestCollectionsCount());
		}

		private void RefreshQuestCounter()
		{
			SetTabCounter(CollectionsDialog.CategoryType.Quests, _manager.GetCounters().GetReadyToHarvestQuestsCount());
		}

		private void RefreshAdCounter()
		{
			// Ads are a yes or no state, so the shop badge shows 1 or is hidden.
			SetTabCounter(CollectionsDialog.CategoryType.Shop, _manager.GetCounters().HasReadyToWatchAd() ? 1 : 0);
		}

		private void SetTabCounter(CollectionsDialog.CategoryType category, int count)
		{
			// The category's numeric value is used as an index into tabs, and tabs that are not
			// CollectionCategoryTab are skipped.
			var tab = tabs[(int) category] as CollectionCategoryTab;
			if (tab != null)
			{
				tab.SetCounter(count);
			}
		}
		
		protected void OnDestroy()
		{
			if (_manager != null)
			{
				_manager.GetCounters().HasReadyToWatchAdChanged -= RefreshAdCounter;
				_manager.GetCounters().ReadyToHarvestQuestsCountChanged -= RefreshQuestCounter;
				_manager.GetCounters().ReadyToHarvestCollectionsCountChanged -= RefreshCollectionsCounter;
			}
		}
		
		[Serializable]
		public class CategoryTabSettings
		{
			[SerializeField] public CollectionsDialog.CategoryType Type;
			[SerializeField] public string Localization;
			[SerializeField] public Sprite Icon;

			public string GetTutorialName()
			{
				return "CollectionPage" + Type;
			}
		}
	}
}
