using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Units.Stats;
using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// A player's profile as the profile dialog shows it, built from the server's profile
	/// response. The player's own profile on the own location reads units, achievements and
	/// trophies from the location itself (Refresh takes them anew); another's reads the server's.
	/// </summary>
	public class ProfileData
	{
		private readonly PlayerProfileData _data;

		public ProfileData(PlayerProfileResponse response)
			: this(response.ProfileData, response.CharacterWithClanInfo)
		{
		}

		public ProfileData(PlayerProfileData data, CharacterWithClanInfo character)
		{
			_data = data;
			Character = character.Character;
			ClanInfo = character.HasClanInfo ? character.ClanInfo : null;
			RatingPlace = data.HasTopPosition ? data.TopPosition : (int?)null;
			Tourney = CreateTourneyData(data.TourneysData);
			Battles = new ProfileBattlesData(data.BattleData);
			Portals = new ProfilePortalsData(data.PortalTopLevel);
			Presents = new CharacterProfilePresentsData(data.HasPresents ? data.Presents : null, character, IsOurProfileOnOurLocation());
			Refresh();
		}

		public Character Character { get; private set; }

		/// <summary>
		/// Null when the player is in no clan.
		/// </summary>
		public ClanInfo ClanInfo { get; private set; }

		/// <summary>
		/// The place in the world rating; null when the player is not in the top.
		/// </summary>
		public int? RatingPlace { get; private set; }

		public IProfileTourneyData Tourney { get; private set; }
		public IProfileBattlesData Battles { get; private set; }
		public IProfilePortalsData Portals { get; private set; }
		public IProfileUnitsData Units { get; private set; }
		public IProfileAchievementsData Achievements { get; private set; }
		public IProfileTrophiesData Trophies { get; private set; }
		public IProfilePresentsData Presents { get; private set; }

		public bool IsOurProfileOnOurLocation()
		{
			return Character.Id == Game.Id && Game.IsOurNormalLocation();
		}

		/// <summary>
		/// Takes the parts that change on the own location anew.
		/// </summary>
		public void Refresh()
		{
			if (Units != null)
				Units.Dispose();
			List<RarityToCount> equipments = _data.CoolStuffQuantitiesList.Select(quantity => new RarityToCount(quantity)).ToList();
			if (IsOurProfileOnOurLocation())
			{
				Units = new OurNormalLocationProfileUnitsData(equipments);
				Achievements = new OurNormalLocationProfileAchievementsData();
				Trophies = new OurNormalLocationProfileTrophiesData();
				return;
			}
			PlayerProfileData.Types.SettlersData settlers = _data.SettlersData;
			List<UnitStatValue> maxStats = settlers.MaxSettlersStatsList
				.Select(stat => new UnitStatValue(stat.Type, Mathf.RoundToInt(stat.Value))).ToList();
			Units = new VisitLocationProfileUnitsData(settlers.AverageSettlersPotential, maxStats, equipments, new ResourcesCollection(settlers.LocationResourceCapacities));
			Achievements = new VisitLocationProfileAchievementsData(_data.AchievementsList);
			Trophies = new VisitLocationProfileTrophiesData(_data.HasTrophies, _data.Trophies.DemonstratedTrophiesList, _data.Trophies.TrophiesList);
		}

		/// <summary>
		/// Leaves the location's storage, which the own units data watches.
		/// </summary>
		public void Dispose()
		{
			if (Units != null)
				Units.Dispose();
		}

		/// <summary>
		/// Cups by place (1 to 3) and the places by season number.
		/// </summary>
		private static IProfileTourneyData CreateTourneyData(PlayerProfileData.Types.TourneysData data)
		{
			var cups = new int[4];
			foreach (var cup in data.TourneyCupsList)
			{
				if (cup.Place >= 1 && cup.Place <= 3)
					cups[cup.Place] += cup.Quantity;
			}
			List<KeyValuePair<int, int>> seasonPlaces = data.SeasonPlacesList
				.Select(place => new KeyValuePair<int, int>(place.SeasonNumber, place.Place)).ToList();
			return new ProfileTourneyData(cups[1], cups[2], cups[3], data.TourneyParticipations, seasonPlaces);
		}
	}
}
