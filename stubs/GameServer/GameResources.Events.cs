// Part of the game server stand-in: the events and map part's settings (travel zones with PvP and
// festival points, tourney, crusade, coop, portal, festivals, random events), ids 400-499, travel
// zones from 2 up.
using System.Collections.Generic;
using Sh;
using Sh.Settings;

namespace GameServer
{
    public static partial class GameResources
    {
        /// <summary>
        /// The PvP zone (an event zone) and its two PvP points.
        /// </summary>
        public const int PvpZoneId = 2;
        public static readonly int[] PvpPointIds = { 400, 401 };

        /// <summary>
        /// The festival's zone and its two points.
        /// </summary>
        public const int FestivalZoneId = 3;
        public static readonly int[] FestivalPointIds = { 402, 403 };

        public static readonly TravelZone[] Zones =
        {
            Zone(PvpZoneId, TravelZone.Types.ZoneType.EVENT, "Pvp", TravelPoint.Types.Type.PVP, PvpPointIds),
            Zone(FestivalZoneId, TravelZone.Types.ZoneType.FESTIVAL, "Festival", TravelPoint.Types.Type.FESTIVAL, FestivalPointIds),
        };

        static partial void SettingsEvents(SettingsEntries settings)
        {
            foreach (TravelZone zone in Zones)
            {
                settings.Add(SettingsTags.TravelMap, zone);
            }
        }

        private static TravelZone Zone(int id, TravelZone.Types.ZoneType type, string name, TravelPoint.Types.Type pointType, int[] pointIds)
        {
            var points = new List<TravelPoint>();
            for (int i = 0; i < pointIds.Length; i++)
            {
                // Side by side on the zone map, each at the price of one food.
                points.Add(new TravelPoint(pointIds[i], pointType, i * 2, 0, 0, 1, "LID.TravelPoint." + pointIds[i], null,
                    new List<Restriction>(), false, new List<TravelPoint.Types.Waypoint>(), 0, string.Empty));
            }
            return new TravelZone(id, type, "LID.TravelZone." + name, new List<Restriction>(), points, "ZoneMap_" + id);
        }
    }
}
