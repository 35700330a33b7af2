/*
 * Holds unsigned constants named after settings sections. Values rise in declaration order, each
 * is 2 more than a multiple of 8, and no two are equal, so a section can be matched by comparing a
 * uint against them. Because these are const, their values are copied into any assembly that reads
 * them at compile time, so changing one needs those callers rebuilt.
 */
namespace Sh
{
    public static class SettingsTags
    {
        /// <summary>
        /// Rooms is the smallest value: 10 is 8 plus 2, and each following constant steps up by 8
        /// except where values are skipped.
        /// </summary>
        public const uint Rooms = 10;
        public const uint Shop = 18;
        public const uint GlobalSettings = 26;
        public const uint Resources = 34;
        public const uint UnitStats = 42;
        public const uint Unit = 50;
        public const uint DefaultEquipments = 58;
        public const uint Equipments = 66;
        public const uint EquipmentTiers = 74;
        public const uint Rarity = 82;
        public const uint DamageType = 90;
        /// <summary>
        /// 98 is skipped here: the step from DamageType at 90 to 106 is 16.
        /// </summary>
        public const uint LocationBounds = 106;
        public const uint ThroneRoom = 114;
        public const uint Obstacles = 122;
        public const uint BattleSettings = 130;
        public const uint WeaponAnimationData = 138;
        public const uint Happiness = 146;
        public const uint TravelMap = 154;
        public const uint MobSettings = 162;
        public const uint PvpSettings = 170;
        /// <summary>
        /// Two values, 178 and 186, are skipped before Wishes.
        /// </summary>
        public const uint Wishes = 194;
        /// <summary>
        /// 202 is skipped before HiddenStatsSettings, and 218 before FighterToHealthRelation.
        /// </summary>
        public const uint HiddenStatsSettings = 210;
        public const uint FighterToHealthRelation = 226;
        public const uint Quests = 234;
        public const uint QuestsChapter = 242;
        public const uint QuestsDaily = 250;
        public const uint Abilities = 258;
        /// <summary>
        /// 266 and 274 are skipped between Abilities and Levels.
        /// </summary>
        public const uint Levels = 282;
        public const uint Achievements = 290;
        public const uint Diamonds = 298;
        public const uint RewardPacks = 306;
        /// <summary>
        /// 314 is skipped before Tutorials.
        /// </summary>
        public const uint Tutorials = 322;
        public const uint TutorialAssistants = 330;
        public const uint FriendsGifts = 338;
        /// <summary>
        /// 346 and 354 are skipped before Chests.
        /// </summary>
        public const uint Chests = 362;
        public const uint EquipmentSlotSettings = 370;
        public const uint ConvertPrices = 378;
        public const uint RandomEvents = 386;
        public const uint Defences = 394;
        public const uint Invasions = 402;
        public const uint CraftPieces = 410;
        public const uint CraftRules = 418;
        public const uint DisenchantSettings = 426;
        /// <summary>
        /// 434 is skipped before TutorialBattles, and 466 before BreedingSettings.
        /// </summary>
        public const uint TutorialBattles = 442;
        public const uint Spells = 450;
        public const uint BattleClasses = 458;
        public const uint BreedingSettings = 474;
        public const uint AdminMessageSettings = 482;
        public const uint FakeSocialCharacters = 490;
        public const uint FakeWallposts = 498;
        public const uint Portal = 506;
        public const uint PortalSpells = 514;
        /// <summary>
        /// 522 is skipped before PremiumAccount.
        /// </summary>
        public const uint PremiumAccount = 530;
        public const uint SoundsSettings = 538;
        public const uint ClanSettings = 546;
        public const uint Locales = 554;
        public const uint ClanEmblemsAndColors = 562;
        public const uint Animals = 570;
        public const uint Offers = 578;
        public const uint AutoClickers = 586;
        public const uint PushNotifications = 594;
        public const uint PlayerBack = 602;
        public const uint TourneySettings = 610;
        public const uint TrophySettings = 618;
        public const uint ProfileSettings = 626;
        public const uint SeasonEvents = 634;
        /// <summary>
        /// 642 is skipped before ClanWars, and 658 after it.
        /// </summary>
        public const uint ClanWars = 650;
        public const uint BattleModifiers = 666;
        public const uint EquipmentViews = 674;
        public const uint SummonedMobs = 682;
        public const uint RefundSettings = 690;
        public const uint GemstoneSettings = 698;
        public const uint GemstoneSlotGenerationRules = 706;
        public const uint CustomShopGoods = 714;
        public const uint CrusadeSettings = 722;
        public const uint CrusadeBattleShop = 730;
        public const uint CrusadeSpells = 738;
        public const uint TrainingAdsSettings = 746;
        public const uint Captcha = 754;
        /// <summary>
        /// 762 is skipped before MerchantGoods, and 778 after it.
        /// </summary>
        public const uint MerchantGoods = 770;
        public const uint BattleNavigation = 786;
        public const uint CustomizeCastleSettings = 794;
        /// <summary>
        /// 802 is skipped before AdvertisingSettings.
        /// </summary>
        public const uint AdvertisingSettings = 810;
        public const uint FestivalSettings = 818;
        public const uint LotterySettings = 826;
        public const uint PushNotificationSettings = 834;
        public const uint LossRecoverySettings = 842;
        public const uint FestivalShops = 850;
        public const uint FestivalGoods = 858;
        public const uint ClanGifts = 866;
        public const uint CommanderPathSettings = 874;
        public const uint SummonSettings = 882;
        public const uint PresentsSettings = 890;
        public const uint RuneSettings = 898;
        public const uint CollectionSets = 906;
        public const uint CollectionCards = 914;
        public const uint FestivalTravelZones = 922;
        public const uint CollectionsDropSettings = 930;
        public const uint CollectionsSmartDrop = 938;
        public const uint CollectorPasses = 946;
        public const uint VotingsSettings = 954;
        public const uint SkeletonViewAdjustments = 962;
        public const uint FestivalGlobalProgresses = 970;
        public const uint LongNews = 978;
        public const uint ServerStopMessageSettings = 986;
        public const uint RewardVisualizers = 994;
        public const uint ChestRewardInfos = 1002;
        public const uint Hero = 1010;
        public const uint Coop = 1018;
        public const uint CoopTravelZones = 1026;
        /// <summary>
        /// 1034 is skipped before CoopPointContents, and 1050 and 1058 before ParametrizedMobs.
        /// </summary>
        public const uint CoopPointContents = 1042;
        public const uint ParametrizedMobs = 1066;
        public const uint CoopRewardInfo = 1074;
        public const uint CoopGlobalShop = 1082;
        /// <summary>
        /// CoopGlobalShopGoods at 1090 is the largest value; 1088 is 8 times 136.
        /// </summary>
        public const uint CoopGlobalShopGoods = 1090;
    }
}
