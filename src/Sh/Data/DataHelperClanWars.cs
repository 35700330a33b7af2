/*
 * Exposes one clan-war settings message through read-only properties and lookups. The wrapper gets
 * its source from SetDataReader and is emptied by Clear. Every property and method reads through
 * GetMessage at call time and keeps nothing of its own. The throne-level and activity-type lookups
 * scan lists in the message, and when no entry matches they log an error and return a fallback
 * value.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Google.ProtocolBuffers.Collections;
using Sh.Settings;

namespace Sh.Data
{
	public class DataHelperClanWars : IDataHelperElement
	{
		/// <summary>
		/// Sole state of the class, so all reads go through this wrapper.
		/// </summary>
		private readonly IMessageWrapper<ClanWarsSettings> _rawData;

		public DataHelperClanWars()
		{
			_rawData = MessagesReaderFactory.CreateForMessage(ClanWarsSettings.DefaultInstance, 650u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader) { _rawData.SetDataReader(reader); }
		public void Clear() { _rawData.Clear(); }
		
		public int RequiredClanMembersCount { get { return _rawData.GetMessage().RequiredClanMembersForRequestSubmit; } }
		public int MinMembershipTime { get { return _rawData.GetMessage().MinMembershipTimeToParticipation; } }

		public int ClanWarChatAdditionalTimeSec { get { return _rawData.GetMessage().ClanWarChatSettings.ChatFinishTimeSec; } }
		public int ClanWarAllBattlesDuration { get { return _rawData.GetMessage().ClanWarSchedule.BattlesDuration; } }
		public int ClanWarBattleDuration { get { return _rawData.GetMessage().BattleRoundDuration; } }
		public int MapRefreshTime { get { return _rawData.GetMessage().ActiveMapRefreshInterval; } }
		public int ClanWarChatMessageCooldown { get { return _rawData.GetMessage().ClanWarChatSettings.MessageCooldown; } }

		/// <summary>
		/// An unknown throne level logs an error and returns int.MaxValue, so the price can never
		/// be afforded.
		/// </summary>
		public int GetPriceForThroneLevel(int level)
		{
			// When several entries share a throne level, the first one in the list wins.
			var settings = _rawData.GetMessage().SettingsByThroneList.FirstOrDefault(item => item.Throne == level);
			if (settings == null)
			{
				Utils.Log.Logger.Error("Can't find food price for throne level " + level);
				return int.MaxValue;
			}

			return settings.PlaceSquadFoodPrice;
		}

		public ReadOnlyCollection<ClanResourceRewardSettings.Types.RewardProgress> GetClanResourceRewards()
		{
			// The list comes straight from the message as a read-only collection, so callers
			// cannot add or remove entries.
			return _rawData.GetMessage().RewardSettings.RewardsProgressList;
		}

		/// <summary>
		/// An activity type without a rating entry scores 0.
		/// </summary>
		public int GetClanWarRating(ClanWarsSettings.Types.ClanWarActivityType actitvityType)
		{
			// The scan runs in list order, so the first entry for a repeated type decides the
			// rating.
			foreach (var settings in _rawData.GetMessage().RatingSettings.ActivityRatingsList)
			{
				if (settings.Type == actitvityType)
				{
					return settings.Rating;
				}
			}

			Utils.Log.Logger.Error("can't find rating settings for activity type " + actitvityType);
			return 0;
		}
	}
}
