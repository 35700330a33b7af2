/*
 * Holds the server data needed to build a location: the location, its character, clan and castle
 * customization. There are three kinds: the player's own location, a visited player's and a
 * scouted player's. Each kind adds its own extra data and decides through ShouldAutoCreateHero
 * whether a hero is created automatically.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh
{
    public abstract class LocationData
    {
        protected LocationData(ServerInteraction.Location location, Character character, ClanInfo clan, CustomizeCastleState customizeState)
        {
            Location = location;
            Character = character;
            Clan = clan;
            Customize = customizeState;
        }

        public ServerInteraction.Location Location { get; }
        public Character Character { get; }
        public ClanInfo Clan { get; }
        public CustomizeCastleState Customize { get; }

        /// <summary>
        /// Only OurNormalLocationData assigns this; for visit and scout data it stays null.
        /// </summary>
        public IList<int> AdsEnabledTrainRoomIds { get; protected set; }

        public abstract bool ShouldAutoCreateHero();
    }

    public class OurNormalLocationData : LocationData
    {
        private readonly bool _heroEnabled;

        public OurNormalLocationData(ServerInteraction.Location location, Character character, ClanInfo clan, CustomizeCastleState customizeState, PlayerExtendedInfo extendedPlayerInfo, IList<int> adsEnabledTrainRoomIds, bool heroEnabled)
            : base(location, character, clan, customizeState)
        {
            ExtendedPlayerInfo = extendedPlayerInfo;
            AdsEnabledTrainRoomIds = adsEnabledTrainRoomIds;
            _heroEnabled = heroEnabled;
        }

        public PlayerExtendedInfo ExtendedPlayerInfo { get; }

        /// <summary>
        /// Returns the heroEnabled flag passed to the constructor; the visit and scout kinds always
        /// return false.
        /// </summary>
        public override bool ShouldAutoCreateHero()
        {
            return _heroEnabled;
        }
    }

    public class VisitLocationData : LocationData
    {
        /// <summary>
        /// Character and clan come from the response's combined character-with-clan block, and
        /// castle state is built from the response's customize items with null as the second
        /// argument.
        /// </summary>
        public VisitLocationData(VisitPlayerResponse response)
            : base(response.Location, response.CharacterWithClanInfo.Character, response.CharacterWithClanInfo.ClanInfo, new CustomizeCastleState(response.CustomizeItems, null))
        {
            VisitorInfo = response.VisitorInfo;
            TrophiesInfo = response.TrophiesInfo;
            LocationChanges = response.LocationChanges;
        }

        public VisitorLocationInfo VisitorInfo { get; }
        public TrophiesInfo TrophiesInfo { get; }
        public CopiedLocationChanges LocationChanges { get; }

        public override bool ShouldAutoCreateHero()
        {
            return false;
        }
    }

    public class ScoutLocationData : LocationData
    {
        /// <summary>
        /// Character and clan come from the defender's PVP point info, and the defender's trophies
        /// become TrophiesInfo.
        /// </summary>
        public ScoutLocationData(ScoutPlayerResponse scoutInfo)
            : base(scoutInfo.Location, scoutInfo.PvpPointInfo.CharacterWithClanInfo.Character, scoutInfo.PvpPointInfo.CharacterWithClanInfo.ClanInfo, new CustomizeCastleState(scoutInfo.CustomizeItems, null))
        {
            ScoutInfo = scoutInfo;
            TrophiesInfo = scoutInfo.DefenderTrophiesInfo;
        }

        public ScoutPlayerResponse ScoutInfo { get; }
        public TrophiesInfo TrophiesInfo { get; }

        public override bool ShouldAutoCreateHero()
        {
            return false;
        }
    }
}
