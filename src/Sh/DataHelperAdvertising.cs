/*
 * Exposes advertising settings, which are read as a single message from the data stream. Getters
 * for optional fields return 0 when the field is unset. Ad presets are found by a linear search on
 * their id. A static helper picks the watch reward that fits a throne room grade.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;
using Sh.Utils.Log;
using Sh.Settings;

namespace Sh
{
	public class DataHelperAdvertising : IDataHelperElement
	{
		private readonly IMessageWrapper<AdvertisingSettings> _data;

		public DataHelperAdvertising()
		{
			_data = MessagesReaderFactory.CreateForMessage(AdvertisingSettings.DefaultInstance, 810u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader) { _data.SetDataReader(reader); }

		public void Clear() { _data.Clear(); }

		public IList<AdvertisingOnClient> GetClientAdvertisings()
		{
			AdvertisingSettings data = _data.GetMessage();
			// When no message is loaded, this returns a cached empty read-only list instead of
			// null.
			return data != null ? data.AdvertisingOnClientList : ReadOnlyCollectionsCache.Get<AdvertisingOnClient>();
		}

		public int GetTourneyAdvertisingId()
		{
			return _data.GetMessage().HasTourneyAdvertisementId ? _data.GetMessage().TourneyAdvertisementId : 0;
		}

		public int GetPortalAdvertisingId()
		{
			return _data.GetMessage().HasPortalAdvertisementId ? _data.GetMessage().PortalAdvertisementId : 0;
		}

		public int GetFoodAdvertisingId()
		{
			return _data.GetMessage().HasFoodAdvertisementId ? _data.GetMessage().FoodAdvertisementId : 0;
		}

		public int GetFoodResourcesPercent()
		{
			return _data.GetMessage().HasFoodResourcesPercent ? _data.GetMessage().FoodResourcesPercent : 0;
		}

		public int GetFoodOfferDelayAfterRefuse()
		{
			return _data.GetMessage().HasFoodOfferDelayAfterRefuse ? _data.GetMessage().FoodOfferDelayAfterRefuse : 0;
		}

		public ReadOnlyCollection<Restriction> GetFoodAdvertisementRestrictions()
		{
			AdvertisingSettings data = _data.GetMessage();
			// Returns null rather than an empty list when there are no restrictions, so callers
			// must check for null.
			return data.FoodAdvertisementRestrictionsNullOrEmpty ? null : data.FoodAdvertisementRestrictionsList;
		}

		public Advertising GetAdvertisingById(int id)
		{
			// The first preset whose id matches wins. A miss logs an error and returns null.
			foreach (var preset in _data.GetMessage().AdvertisingList)
			{
				if (preset.AdsId == id)
				{
					return preset;
				}
			}
			Logger.Error("can't find advertising settings for id " + id);
			return null;
		}

		public ReadOnlyCollection<Advertising> GetAllAdvertisings()
		{
			return _data.GetMessage().AdvertisingList;
		}

		public static Advertising.Types.WatchRewardsByThrone GetRewardsForThrone(Advertising advertising, int throneRoomGrade)
		{
			// Starts from the first entry and switches to a later one only when its FromThrone is
			// within the grade and above the current pick. With entries at 0, 3 and 6 and grade 4,
			// the result is the entry at 3. The result is null, with an error logged, only when
			// the list is empty.
			Advertising.Types.WatchRewardsByThrone ret = null;
			foreach (var currentReward in advertising.WatchRewardsList)
			{
				if (ret == null)
				{
					ret = currentReward;
					continue;
				}
				
				if (currentReward.FromThrone <= throneRoomGrade && currentReward.FromThrone > ret.FromThrone)
					ret = currentReward;
			}
			
			if (ret == null)
			{
				Logger.Error("DataHelperAdvertising.GetRewardsForThrone no settings for grade " + throneRoomGrade);
			}
			
			return ret;
		}
	}
}
