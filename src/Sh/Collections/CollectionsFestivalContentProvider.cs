/*
 * Gives festivals access to collection sets. Each call resolves the content's collection set id
 * through the collections manager, then forwards time, server state, ad, rating or shop to that
 * set. The manager creates this provider and passes itself in, so both work on the same cached
 * sets. Every forwarding method does nothing when the settings don't know the set id, because the
 * manager then returns null. The switch-off, end and binding callbacks are empty, so a set reacts
 * only to the times given at start and to game time updates.
 */
using Sh.Festivals;
using Sh.Festivals.RatingTop;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Collections
{
	/// <summary>
	/// Collection content of festivals: binds each content's collection set to the festival's time,
	/// state, rating, shop and ad. One provider serves every collection content.
	/// </summary>
	public class CollectionsFestivalContentProvider : IFestivalContentProvider
	{
		private readonly CollectionsManager _manager;

		public CollectionsFestivalContentProvider(CollectionsManager manager)
		{
			_manager = manager;
		}

		/// <summary>
		/// Reads the set id from the content's collection extension. The set is created on first
		/// request, so later calls for the same content reach the same set.
		/// </summary>
		private CollectionSetManager GetSet(FestivalContent content)
		{
			return _manager.GetOrCreateSet(content.GetExtension(CollectionFestivalContent.Ext).CollectionSetId);
		}

		/// <summary>
		/// Cards stop dropping when the content switches off; the set ends with the festival.
		/// </summary>
		public void StartFestivalContent(FestivalContent festivalContent, int festivalId, int startTime, int endTime)
		{
			var set = GetSet(festivalContent);
			if (set != null)
			{
				// The drop window ends SwitchOffSecondsFromEnd before the festival does: with
				// endTime 10000 and 3600 seconds, it ends at 6400 while the set lasts until 10000.
				set.SetTime(endTime - festivalContent.SwitchOffSecondsFromEnd, endTime);
			}
		}

		public void SwitchOffByTime(FestivalContent data, int festivalId)
		{
		}

		public void EndFestivalContent(FestivalContent festivalContent, int festivalId)
		{
		}

		public void UpdateGameTime()
		{
			_manager.UpdateGameTime();
		}

		public bool ContentApplicableFor(FestivalContentState state)
		{
			// Both the type and the extension must match, so UpdateFromState can read the
			// extension without a null check.
			return state.Type == FestivalContentType.COLLECTION && state.GetExtension(FestivalCollectionsState.Ext) != null;
		}

		public void UpdateFromState(FestivalContentState state, FestivalContent data, int festivalId)
		{
			var set = GetSet(data);
			if (set != null)
			{
				set.SetState(state.GetExtension(FestivalCollectionsState.Ext).CollectionsEntry);
			}
		}

		public void BindAfterInit(FestivalContent festivalContent, IFestivalContentBinderContext context, int festivalId)
		{
		}

		public void AfterFestivalInited(FestivalContent festivalContent, IFestivalContentBinderContext context)
		{
		}

		public void SetAdController(int collectionSetId, FestivalAdController adController)
		{
			var set = _manager.GetOrCreateSet(collectionSetId);
			if (set != null)
			{
				set.SetAd(adController);
			}
		}

		public void SetRating(int collectionSetId, FestivalRatingTop rating)
		{
			var set = _manager.GetOrCreateSet(collectionSetId);
			if (set != null)
			{
				set.SetRating(rating);
			}
		}

		public void SetShop(FestivalContent collectionContent, IFestivalShop shop)
		{
			var set = GetSet(collectionContent);
			if (set != null)
			{
				set.SetShop(shop);
			}
		}
	}
}
