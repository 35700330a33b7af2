// Part of the game server stand-in: the events and map part's settings (travel zones with PvP and
// festival points, tourney, crusade, coop, portal, festivals, random events), ids 400-499, travel
// zones from 2 up.
using System.Collections.Generic;
using System.Linq;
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
        /// The coop's zone (a zone of the coop's own list) and its two battle points.
        /// </summary>
        public const int CoopZoneId = 4;
        public static readonly int[] CoopPointIds = { 404, 405 };
        public const int CoopBattleContentId = 400;
        public const int CoopTorchesChestId = 400;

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

        /// <summary>
        /// The crusade's battleground (its background's prefab), as the battleground loader names it.
        /// </summary>
        static partial void FilesEvents(Dictionary<string, byte[]> files)
        {
            const string crusadeBackground = "battle_background_11";
            files["assets/battlefields/" + crusadeBackground + "_" + DeviceUtils.GetGraphicsQualityAsString() + "_" + DeviceUtils.Platform() + ".unity3d"] =
                Bundle("GameObject " + crusadeBackground);
        }

        static partial void SettingsEvents(SettingsEntries settings)
        {
            foreach (TravelZone zone in Zones)
            {
                settings.Add(SettingsTags.TravelMap, zone);
            }
            settings.Set(CreateTourneySettings());
            settings.Set((CrusadeSettings) Filled(typeof(CrusadeSettings), 0, new HashSet<System.Type>(), new Dictionary<string, object>
            {
                { "_maxUnitsCount", 5 }, { "_maxSpellsCount", 2 }, { "_minThroneRoomGrade", 1 }, { "_minUnitsCount", 1 },
                { "_settingsByThrone", new List<SettingsByThrone> { new SettingsByThrone(1, (PriceSettings) Filled(typeof(PriceSettings), 0, new HashSet<System.Type>()), CrusadeBattles()) } },
            }));
            settings.Add(SettingsTags.RewardPacks, new ReusableRewardPack(CrusadeRewardPackId, new RewardPack(new List<RewardElement>
            {
                new RewardElement(null, null, null, ResourceReward(ResourceType.GOLD, 10)),
            })));
            // The crusade's battle shop: mercenaries for squads of any fighter stat, spells at the
            // first throne grade.
            settings.Set(new CrusadeBattleShopSettings(new List<MercenaryByFighterStat> { new MercenaryByFighterStat(new List<int> { 0, int.MaxValue }, null) },
                new List<SpellsByThrone> { new SpellsByThrone(1, null) }));
            // Coop at the first throne grade (the torch a resource): a torch or ten food, squads of one to five units; its
            // chest for torches holds the crusade battle's reward pack.
            settings.Add(SettingsTags.Chests, new Chest(CoopTorchesChestId, "LID.Chest.Coop.Name", "LID.Chest.Coop.Description", "chestCoop", CrusadeRewardPackId, null,
                "chestCoop", string.Empty, "chestCoop"));
            settings.Add(SettingsTags.Resources, new ResourceDescription(ResourceType.TORCH, "LID.Resource.TORCH.Name", "torch", 0, false, "LID.Resource.TORCH.Description", null, null, null));
            settings.Set(new Coop(60, new List<CoopSettingsPerThroneRoomGrade> { new CoopSettingsPerThroneRoomGrade(1, 1, 10, 5, CoopTorchesChestId, new IntRange(1), 1, null, null) },
                string.Empty, new List<EtherModifier> { new EtherModifier(400, 100) }));
            settings.Set(new Portal(1, PortalOpenPeriod, PortalBattlesDuration, PortalShopPhase, (PortalTop) Filled(typeof(PortalTop), 0, new HashSet<System.Type>()),
                (Sh.Settings.PortalShop) Filled(typeof(Sh.Settings.PortalShop), 0, new HashSet<System.Type>()), 2,
                new List<PortalLevel> { new PortalLevel(1, 1, string.Empty, 10, null, null, null, null), new PortalLevel(2, 2, string.Empty, 20, null, null, null, null) }));
            settings.Add(SettingsTags.CoopTravelZones, Zone(CoopZoneId, TravelZone.Types.ZoneType.COOP, "Coop", TravelPoint.Types.Type.COOP, CoopPointIds));
            settings.Add(SettingsTags.CoopPointContents, new CoopPointContent(CoopBattleContentId, CoopPointType.COOP_BATTLE, string.Empty,
                "LID.Coop.Point.Battle.Description", "LID.Coop.Point.Battle.Title"));
            SettingsFestival(settings);
            settings.Set(new RandomEvents(new List<RandomEvents.Types.RandomRoomEvent>
            {
                new RandomEvents.Types.RandomRoomEvent(RandomEventId, RandomEvents.Types.RandomRoomEventType.FIRE,
                    // Its boss: a man with no equipment.
                    new MobSkeletonVisual("man", null, 1f), 5,
                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null),
            }));
        }

        /// <summary>
        /// The crusade's battles: three opponents, the last one special.
        /// </summary>
        public const int CrusadeOpponents = 3;

        /// <summary>
        /// What a crusade battle won gives: ten gold (a reward pack of its own).
        /// </summary>
        public const int CrusadeRewardPackId = 400;

        private static List<SettingsByThrone.Types.BattleSettings> CrusadeBattles()
        {
            var battles = new List<SettingsByThrone.Types.BattleSettings>();
            for (int battle = 1; battle <= CrusadeOpponents; battle++)
            {
                battles.Add((SettingsByThrone.Types.BattleSettings) Filled(typeof(SettingsByThrone.Types.BattleSettings), 0, new HashSet<System.Type>(),
                    new Dictionary<string, object> { { "_battleNum", battle }, { "_rewardPackId", CrusadeRewardPackId }, { "_isSpecial", battle == CrusadeOpponents } }));
            }
            return battles;
        }

        /// <summary>
        /// The portal opens once a day: battles until its last hour, then its shop for that hour.
        /// </summary>
        public const int PortalOpenPeriod = 24 * 3600;
        public const int PortalShopPhase = 3600;
        public const int PortalBattlesDuration = PortalOpenPeriod - PortalShopPhase;

        public const int RandomEventId = 400;

        /// <summary>
        /// The festival: its shop, shown like an offer, with two goods, and its travel zone.
        /// </summary>
        public const int FestivalId = 400;
        public const int FestivalShopId = 400;
        public const int FestivalShopGroupId = 1;
        public static readonly int[] FestivalGoodIds = { 400, 401 };

        private static void SettingsFestival(SettingsEntries settings)
        {
            settings.Add(SettingsTags.FestivalSettings, new Festival(FestivalId, null, new List<FestivalContent>
            {
                new FestivalContent(FestivalContentType.SHOP, null, null).SetExtension(ShopFestivalContent.Ext, new ShopFestivalContent(FestivalShopId)),
                new FestivalContent(FestivalContentType.TRAVEL_ZONE, null, null).SetExtension(TravelZoneFestivalContent.Ext, new TravelZoneFestivalContent(FestivalZoneId)),
            }));
            var goods = new List<Group.Types.SimpleGood>();
            foreach (int id in FestivalGoodIds)
            {
                // A good of rewards for ten gold.
                settings.Add(SettingsTags.FestivalGoods, new ShopGood(id, ShopGood.Types.Type.RANDOM_REWARD_GOOD, Price(ResourceType.GOLD, 10),
                    null, null, null, null, null, null, null)
                    .SetExtension(RandomRewardGood.Ext, new RandomRewardGood(0, Reward.Types.Type.RESOURCES_REWARD, "LID.Festival.Good." + id, string.Empty, string.Empty)));
                goods.Add(new Group.Types.SimpleGood(id));
            }
            settings.Add(SettingsTags.FestivalShops, new Sh.Settings.FestivalShop(FestivalShopId,
                new FestivalShopVisual(FestivalShopVisual.Types.Type.LIKE_OFFER).SetExtension(FestivalShopLikeOfferVisual.Ext, new FestivalShopLikeOfferVisual(string.Empty, string.Empty, string.Empty)),
                new List<Group> { new Group(FestivalShopGroupId, new List<Group.Types.Category> { new Group.Types.Category("LID.Festival.Shop", goods, null, null, null) }, null) }));
            settings.Add(SettingsTags.FestivalTravelZones, new FestivalTravelZone(FestivalZoneId, null, null, null, null));
        }

        /// <summary>
        /// Tourneys of three phases; at the first throne grade one costs a ticket or ten food,
        /// with rewards for each way in.
        /// </summary>
        private static TourneySettings CreateTourneySettings()
        {
            // The winner takes thirty gold, the others ten; each phase's battle a tourney badge.
            var rewards = new List<TourneySettings.Types.RewardsPerParticipationType>();
            foreach (Sh.ServerInteraction.TourneyParticipationType type in System.Enum.GetValues(typeof(Sh.ServerInteraction.TourneyParticipationType)))
            {
                rewards.Add(new TourneySettings.Types.RewardsPerParticipationType(type, new List<TourneySettings.Types.RewardsPerPlace>
                {
                    new TourneySettings.Types.RewardsPerPlace(new IntRange(1), new List<Reward> { ResourceReward(ResourceType.GOLD, 30) }),
                    new TourneySettings.Types.RewardsPerPlace(new IntRange(2, 8), new List<Reward> { ResourceReward(ResourceType.GOLD, 10) }),
                }, null, Enumerable.Range(1, 3).Select(phase => new TourneySettings.Types.BattleReward(phase,
                    new List<Reward> { ResourceReward(ResourceType.TOURNEY_BADGE, 1) })).ToList()));
            }
            return (TourneySettings) Filled(typeof(TourneySettings), 0, new HashSet<System.Type>(), new Dictionary<string, object>
            {
                { "_periodsCount", 3 },
                { "_settingsPerThroneRoomGrade", new List<TourneySettings.Types.SettingsPerThroneRoomGrade> { new TourneySettings.Types.SettingsPerThroneRoomGrade(1, 1, 10, rewards) } },
            });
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
