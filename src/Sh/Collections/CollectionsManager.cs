/*
 * Keeps one set manager per collection set id, each built on first request from the settings and
 * then cached. Game time updates and dropped cards go out to every cached set. Card drop
 * notifications arrive through a registered processor, which calls back into
 * AddCardsFromNotification, and that same call shows the drop on the new cards panel. Counts and
 * card lookups cover only sets that have already been requested.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Collections.Data;
using Sh.Festivals;
using Sh.Notifications;
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs.Collections.NewCardsNotification;
using Sh.UnityUI.Dialogs.News;

namespace Sh.Collections
{
	/// <summary>
	/// The player's collection sets. Their state comes with festival content (through the festival
	/// content provider), dropped cards with notifications, which are also announced on screen.
	/// </summary>
	public class CollectionsManager : ICollectionsManager
	{
		private readonly Dictionary<int, CollectionSetManager> _sets = new Dictionary<int, CollectionSetManager>();
		private readonly CollectionsFestivalContentProvider _festivalContentProvider;
		private readonly NewCardsNotificationPanelManager _newCardsDisplay = new NewCardsNotificationPanelManager();

		public CollectionsManager()
		{
			_festivalContentProvider = new CollectionsFestivalContentProvider(this);
		}

		public void InitNotifications(NotificationsManager notifications)
		{
			notifications.AddOnOurLocationProcessor(Notification.Types.NotificationType.COLLECTION_CARDS_DROP,
				new CollectionCardsDropProcessor(this, notifications));
			notifications.AddOnOurLocationProcessor(Notification.Types.NotificationType.COLLECTIONS_MAIN_REWARD,
				new CollectionMainRewardsProcessor(notifications));
			notifications.AddProcessor(Notification.Types.NotificationType.REWARD_FOR_COLLECTORS_PASS,
				notifications.NewsProcessor(RewardForCollectorsPassMessage.Create));
		}

		public IFestivalContentProvider GetFestivalContentProvider()
		{
			return _festivalContentProvider;
		}

		/// <summary>
		/// Null for a set id the settings don't know.
		/// </summary>
		public ICollectionSetManager GetCollectionSet(int setId)
		{
			return GetOrCreateSet(setId);
		}

		internal CollectionSetManager GetOrCreateSet(int setId)
		{
			CollectionSetManager set;
			// Cached sets are returned as they are. Unknown ids are not cached, so each request
			// for one repeats the settings lookup and returns null again.
			if (_sets.TryGetValue(setId, out set))
			{
				return set;
			}
			var data = DataHelper.Collections.GetSetById(setId);
			if (data == null)
			{
				return null;
			}
			set = new CollectionSetManager(data);
			_sets[setId] = set;
			return set;
		}

		public int GetHarvestedCollectionsCountInGroups(ReadOnlyCollection<int> groupIds)
		{
			// Counts the collections in the given groups that were harvested at least once, across
			// cached sets. With groups 1 and 2 holding 3 and 4 collections, of which 2 and 1 are
			// harvested, the result is 3.
			return _sets.Values.Sum(set => set.Data.GetCollectionGroups()
				.Where(group => groupIds.Contains(group.Id))
				.SelectMany(group => group.GetCollections())
				.Count(collection => set.IsCollectionHarvestedAtLeastOnce(collection.Id)));
		}

		public bool HasCard(int cardId)
		{
			return _sets.Values.Any(set => set.GetCollectedCardCount(cardId) > 0);
		}

		public void AddCardsFromNotification(NewCardsDrop drop)
		{
			foreach (var set in _sets.Values)
			{
				// Every cached set receives the whole card list of the drop.
				set.AddCards(drop.GetCards());
			}
			_newCardsDisplay.Display(drop);
		}

		public void UpdateGameTime()
		{
			foreach (var set in _sets.Values)
			{
				set.UpdateGameTime();
			}
		}

		public void HideNewCardsDisplay()
		{
			_newCardsDisplay.HideView();
		}

		public void Dispose()
		{
			// The panel is disposed first and then the cache is emptied, so a later
			// GetCollectionSet builds fresh sets from the settings.
			_newCardsDisplay.Dispose();
			_sets.Clear();
		}
	}
}
