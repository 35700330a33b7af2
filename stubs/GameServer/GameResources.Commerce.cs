// Part of the game server stand-in: the settings of commerce and progression (shop, chests and
// their reward packs, diamond packs, offers, premium account, levels, quests, achievements, rate-me,
// and festival 300's lottery, collection, collectors' pass and commander path, which two limited
// flags of the castle customization lead to) in their plainest working form, the auto-clicker and
// its shop good, and the chests' and the auto-clicker's graphics. Ids 300-399 (the festival's
// lottery is lottery 1: lotteries are only commerce's).
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Sh;
using Sh.ServerInteraction;
using Sh.Settings;
using CollectionCard = Sh.Settings.CollectionCard;
using CollectionGroup = Sh.Settings.CollectionGroup;
using CollectionSet = Sh.Settings.CollectionSet;
using Festival = Sh.Settings.Festival;
using Lottery = Sh.Settings.Lottery;
using RealPurchase = Sh.Settings.RealPurchase;
using Resources = Sh.Settings.Resources;
using Shop = Sh.Settings.Shop;
using static GameServer.GameResources.Commerce;

namespace GameServer
{
    public static partial class GameResources
    {
        static partial void SettingsCommerce(SettingsEntries settings)
        {
            var premium = new RealPurchase(4.99f, "commerce.premium", "commerce.premium", "commerce.premium");
            // The shop's goods and categories join those the other parts set (the base part's
            // rooms).
            settings.Join(typeof(Shop), "_goods", new List<ShopGood>
            {
                Good(CheapChestGoodId, ShopGood.Types.Type.CHEST_GOOD, Price(ResourceType.GOLD, 50), CategoryType.CHEST_CATEGORY).SetExtension(ChestGood.Ext, new ChestGood(ChestId, null, null, null, null)),
                Good(DearChestGoodId, ShopGood.Types.Type.CHEST_GOOD, Price(ResourceType.GOLD, 5000), CategoryType.CHEST_CATEGORY).SetExtension(ChestGood.Ext, new ChestGood(ChestId, null, null, null, null)),
                Good(DiamondGoodId, ShopGood.Types.Type.DIAMOND_GOOD, null, CategoryType.DIAMOND_CATEGORY).SetExtension(DiamondGood.Ext, new DiamondGood(DiamondPackId)),
                Good(PremiumGoodId, ShopGood.Types.Type.PREMIUM_GOOD, null, CategoryType.ECONOMY_CATEGORY).SetExtension(PremiumGood.Ext,
                    new PremiumGood(PremiumId, new DurationPrice(premium, 86400, null), new DurationPrice(premium, 7 * 86400, null), "LID.Premium.Name")),
                AutoClickerShopGood,
            }, good => good.Id);
            settings.Join(typeof(Shop), "_categories", new List<CategoryDescription>
            {
                new CategoryDescription("LID.Shop.Chests", CategoryType.CHEST_CATEGORY),
                new CategoryDescription("LID.Shop.Economy", CategoryType.ECONOMY_CATEGORY),
                new CategoryDescription("LID.Shop.Diamonds", CategoryType.DIAMOND_CATEGORY),
            }, category => (int) category.Type);
            settings.Add(SettingsTags.AutoClickers, AutoClickerSettings);
            foreach (Chest chest in Chests)
            {
                settings.Add(SettingsTags.Chests, chest);
            }
            foreach (ReusableRewardPack pack in RewardPacks)
            {
                settings.Add(SettingsTags.RewardPacks, pack);
            }
            settings.Add(SettingsTags.Diamonds, new Diamond(DiamondPackId, "LID.Diamond.Name", "", Price(ResourceType.DIAMOND, 100),
                new RealPurchase(0.99f, "commerce.diamonds", "commerce.diamonds", "commerce.diamonds"), ""));
            settings.Add(SettingsTags.PremiumAccount, new PremiumAccount(PremiumId, 3600, null, null));
            settings.Set(new OfferSettings(new List<Offer>
            {
                new Offer(OfferId, Offer.Types.Type.REWARDS, (OfferDisplay) Filled(typeof(OfferDisplay), 0, new HashSet<System.Type>()),
                    new RealPurchase(1.99f, "commerce.offer", "commerce.offer", "commerce.offer"), null, null, null)
                    .SetExtension(RewardsOffer.Ext, new RewardsOffer(null, null)),
            }));
            foreach (Level level in Levels)
            {
                settings.Add(SettingsTags.Levels, level);
            }
            foreach (Quest quest in Quests)
            {
                settings.Add(SettingsTags.Quests, quest);
            }
            settings.Add(SettingsTags.QuestsChapter, QuestChapter);
            foreach (Achievement achievement in Achievements)
            {
                settings.Add(SettingsTags.Achievements, achievement);
            }
            settings.Add(SettingsTags.FestivalSettings, CommerceFestival);
            settings.Add(SettingsTags.LotterySettings, FestivalLottery);
            settings.Add(SettingsTags.CollectionCards, new CollectionCard(CollectionCardIds[0], "", "LID.Collections.Card1"));
            settings.Add(SettingsTags.CollectionCards, new CollectionCard(CollectionCardIds[1], "", "LID.Collections.Card2"));
            settings.Add(SettingsTags.CollectionSets, FestivalCollectionSet);
            settings.Add(SettingsTags.CollectorPasses, (IMessageLite) Filled(typeof(CollectorPassSettings), 0, new HashSet<System.Type>(),
                new Dictionary<string, object> { { "_collectionSetId", CollectionSetId }, { "_mainRewardAddititonalChestId", ChestId } }));
            settings.Add(SettingsTags.CommanderPathSettings, FestivalCommanderPath);
            settings.Add(SettingsTags.FestivalShops, new Sh.Settings.FestivalShop(CollectionShopId, new FestivalShopVisual(FestivalShopVisual.Types.Type.COLLECTION),
                new List<Group> { new Group(CollectionShopGroupId, new List<Group.Types.Category> { new Group.Types.Category("LID.Collections.Shop", new List<Group.Types.SimpleGood> { new Group.Types.SimpleGood(CollectorsPassGoodId) }, null, null, null) }, null) }));
            settings.Add(SettingsTags.FestivalGoods, Good(CollectorsPassGoodId, ShopGood.Types.Type.REWARDS_LIST_GOOD, null, CategoryType.ECONOMY_CATEGORY).SetExtension(RewardListGood.Ext,
                new RewardListGood("", new RealPurchase(2.99f, "commerce.pass", "commerce.pass", "commerce.pass"), new List<Reward>
                {
                    new Reward(Reward.Types.Type.COLLECTOR_PASS_REWARD).SetExtension(CollectorPassReward.Ext, new CollectorPassReward(CollectionSetId)),
                }, new RewardListGoodView(RewardListGoodView.Types.ViewType.COLLECTORS_PASS))));
            // Two limited flags, won in the lottery or harvested from the collection, beside the
            // default customization.
            CustomizeCastleSettings customize = CreateCustomizeCastle();
            settings.Set(new CustomizeCastleSettings(customize.MinThroneRoomGrade, customize.CategoriesList.Select(category =>
                category.Type != CustomizeCastleType.CUSTOMIZE_FLAG ? category : new CustomizeCastleCategory(category.Type, category.NameLid, category.ItemsList.Concat(new[]
                {
                    LimitedItem(category.ItemsList[0], LotteryFlagId, LotterySourceGroupId), LimitedItem(category.ItemsList[0], CollectionFlagId, CollectionsSourceGroupId),
                }).ToList())).ToList(), customize.GroupsList, customize.SourceGroupsList.Concat(new[]
                {
                    new CustomizeSourceGroup(LotterySourceGroupId, CustomizeSourceType.CUSTOMIZE_SOURCE_LOTTERY, LotteryId, "LID.CustomizeCastle.Lottery"),
                    new CustomizeSourceGroup(CollectionsSourceGroupId, CustomizeSourceType.CUSTOMIZE_SOURCE_COLLECTIONS, CollectionSetId, "LID.CustomizeCastle.Collections"),
                }).ToList()));
            // The rate-me dialog is asked for after a won PvE battle on any point.
            settings.SetValue(typeof(GlobalSettings), "_rateMeDialogSettings", new GlobalSettings.Types.RateMeDialogSettings(4, 86400, 3, 3, 0, true));
        }

        static partial void FilesCommerce(Dictionary<string, byte[]> files)
        {
            // The chest's graphics, one blank prefab in the chest's bundle (as ChestResourcesManager
            // names it).
            files["assets/chests/" + DeviceUtils.Platform() + "/" + ChestPrefab + "_" + DeviceUtils.Platform() + ".unity3d"] = Bundle("GameObject " + ChestPrefab);
            // The auto-clicker's skeleton, whose collect animation clicks at its "action" event.
            SkeletonBundles(files, AutoClickerSkeleton);
        }

        /// <summary>
        /// Commerce's entries, ids and helpers (apart from the other parts' names).
        /// </summary>
        public static class Commerce
        {
            public const int ChestId = 301;
            public const int CheapChestGoodId = 301;
            public const int DearChestGoodId = 302;
            public const int DiamondGoodId = 303;
            public const int PremiumGoodId = 304;
            public const int PremiumId = 301;
            public const int OfferId = 301;
            public const int ChapterId = 301;
            public const int DiamondPackId = 301;
            public const int RoomsQuestId = 301;
            public const int ChestsQuestId = 302;
            public const int RoomsAchievementId = 301;
            /// <summary>
            /// The quests' tasks count what the server keeps: the castle's rooms, the chests opened.
            /// </summary>
            public const string RoomsTag = "rooms";
            public const string OpenedChestsTag = "opened_chests";
            public const string ChestPrefab = "commerce_chest";
            public const int OfferRewardPackId = 310;

            public static int LevelRewardPackId(int level)
            {
                return 300 + level;
            }

            public static readonly Chest[] Chests =
            {
                (Chest) Filled(typeof(Chest), 0, new HashSet<System.Type>(), new Dictionary<string, object>
                {
                    { "_id", ChestId }, { "_name", "LID.Chest.Name" }, { "_rewardPackId", ChestId }, { "_prefab", ChestPrefab },
                }),
            };

            /// <summary>
            /// Reward packs: the chest's (a few diamonds always, and one of two food rewards), and one
            /// a level from level 2 (id 300 + level), the lottery's prizes', and the offer's.
            /// </summary>
            public static readonly ReusableRewardPack[] RewardPacks =
            {
                new ReusableRewardPack(ChestId, new RewardPack(new List<RewardElement>
                {
                    new RewardElement(null, null, null, ResourceReward(ResourceType.DIAMOND, 5)),
                    new RewardElement(1, null, null, ResourceReward(ResourceType.FOOD, 20)),
                    new RewardElement(1, null, null, ResourceReward(ResourceType.FOOD, 40)),
                })),
                new ReusableRewardPack(302, new RewardPack(new List<RewardElement> { new RewardElement(null, null, null, ResourceReward(ResourceType.GOLD, 25)) })),
                new ReusableRewardPack(303, new RewardPack(new List<RewardElement> { new RewardElement(null, null, null, ResourceReward(ResourceType.DIAMOND, 10)) })),
                new ReusableRewardPack(320, new RewardPack(new List<RewardElement> { new RewardElement(null, null, null, ResourceReward(ResourceType.GOLD, 30)) })),
                new ReusableRewardPack(321, new RewardPack(new List<RewardElement> { new RewardElement(null, null, null, ResourceReward(ResourceType.DIAMOND, 20)) })),
                new ReusableRewardPack(OfferRewardPackId, new RewardPack(new List<RewardElement> { new RewardElement(null, null, null, ResourceReward(ResourceType.GOLD, 500)) })),
            };

            public static readonly Level[] Levels = { new Level(2, 10), new Level(3, 25) };

            public static readonly Quest[] Quests =
            {
                new Quest(RoomsQuestId, new CounterInfo(2, "LID.Quest.Rooms", new List<string> { RoomsTag }), new List<Reward> { ResourceReward(ResourceType.GOLD, 10), ExperienceReward(10) }, null, null, null, 1, "", null),
                new Quest(ChestsQuestId, new CounterInfo(3, "LID.Quest.OpenChests", new List<string> { OpenedChestsTag }), new List<Reward> { ResourceReward(ResourceType.GOLD, 20) }, null, null, null, 2, "", null),
            };

            public static readonly Chapter QuestChapter = new Chapter(ChapterId, new List<Chapter.Types.QuestList>
            {
                new Chapter.Types.QuestList(new List<int> { RoomsQuestId }), new Chapter.Types.QuestList(new List<int> { ChestsQuestId }),
            }, null);

            public static readonly Achievement[] Achievements =
            {
                new Achievement(RoomsAchievementId, new List<string> { RoomsTag }, new List<Achievement.Types.LevelInfo>
                {
                    new Achievement.Types.LevelInfo(1, 2, "LID.Achievement.Rooms", new List<Reward> { ResourceReward(ResourceType.DIAMOND, 5) }, "", "", ""),
                    new Achievement.Types.LevelInfo(2, 5, "LID.Achievement.Rooms", new List<Reward> { ResourceReward(ResourceType.DIAMOND, 10) }, "", "", ""),
                }, "LID.Achievement.Rooms", 1, null),
            };

            /// <summary>
            /// The festival that runs the collections, the collectors' pass, the commander path and the
            /// lottery (the events part owns the festivals' zones).
            /// </summary>
            public const int CommerceFestivalId = 300;
            public const int LotteryId = 1;

            /// <summary>
            /// The lottery's prizes at the first throne grade; the server draws a prize's reward from
            /// the reward pack of its id.
            /// </summary>
            public static readonly Lottery FestivalLottery = new Lottery(LotteryId, ResourceType.PRETZEL, "", new List<Lottery.Types.ThroneLotteryPrizes>
            {
                new Lottery.Types.ThroneLotteryPrizes(1, 10, 5, new List<Lottery.Types.LotteryPrize>
                {
                    new Lottery.Types.LotteryPrize(320, 3, 1, null, null), new Lottery.Types.LotteryPrize(321, 1, 2, null, null),
                }, new List<int> { 321 }),
            });

            public const int CollectionSetId = 301;
            public const int CollectionId = 301;
            public const int CommanderPathId = 301;
            public const ResourceType FestivalResource = ResourceType.PRETZEL;
            public const int CollectionShopId = 301;
            public const int CollectionShopGroupId = 301;
            public const int CollectionGroupId = 301;
            public const int CurrencyShopId = 301;
            public static readonly int[] CollectionCardIds = { 301, 302 };
            public const int CollectorsPassGoodId = 330;

            public static readonly Festival CommerceFestival = new Festival(CommerceFestivalId, null, new List<FestivalContent>
            {
                new FestivalContent(FestivalContentType.LOTTERY, null, null).SetExtension(LotteryFestivalContent.Ext, new LotteryFestivalContent(LotteryId)),
                new FestivalContent(FestivalContentType.COLLECTION, null, null).SetExtension(CollectionFestivalContent.Ext, new CollectionFestivalContent(CollectionSetId)),
                new FestivalContent(FestivalContentType.COMMANDER_PATH, null, null).SetExtension(CommanderPathFestivalContent.Ext, new CommanderPathFestivalContent(CommanderPathId)),
                // The festival's currency: where it drops, the shop selling it for diamonds, the ad
                // that gives some.
                new FestivalContent(FestivalContentType.CURRENCY_DROP, null, null).SetExtension(CurrencyDropFestivalContent.Ext,
                    new CurrencyDropFestivalContent(FestivalResource, null, null, null, null, "")),
                new FestivalContent(FestivalContentType.CURRENCY_SHOP, null, null).SetExtension(CurrencyShopFestivalContent.Ext,
                    new CurrencyShopFestivalContent(CurrencyShopId, new CurrencyShopFestivalContent.Types.GuiDependency(CurrencyShopFestivalContent.Types.GuiType.COMMANDER_PATH),
                        FestivalResource, "LID.CommanderPath.ResourcesPurchased", new List<CurrencyShopFestivalContent.Types.ResourcesPack>
                        {
                            new CurrencyShopFestivalContent.Types.ResourcesPack(1, Rarity.COMMON, new List<CurrencyShopFestivalContent.Types.CostAndRewardPerThrone>
                            {
                                new CurrencyShopFestivalContent.Types.CostAndRewardPerThrone(1, Price(ResourceType.DIAMOND, 5), 10),
                            }, null),
                        })),
                // The collection's shop, which sells the collectors' pass.
                new FestivalContent(FestivalContentType.SHOP, null, null).SetExtension(ShopFestivalContent.Ext, new ShopFestivalContent(CollectionShopId)),
                new FestivalContent(FestivalContentType.SHOW_ADS, null, null).SetExtension(ShowAdsFestivalContent.Ext,
                    new ShowAdsFestivalContent(0, 86400, 1, "commerce_festival", "commerce_festival", ShowAdsFestivalContent.Types.GuiType.COMMANDER_PATH,
                        new List<Reward> { ResourceReward(FestivalResource, 5) }, null)),
            });

            /// <summary>
            /// A collection of two cards in one group; its harvest gives the chest.
            /// </summary>
            public static readonly CollectionSet FestivalCollectionSet = new CollectionSet(CollectionSetId, null, null, null, null, new List<CollectionGroup>
            {
                new CollectionGroup(CollectionGroupId, "LID.Collections.Group", null, null, new List<Collection> { new Collection(CollectionId, ChestId, "LID.Collections.Collection", CollectionCardIds.ToList()) }),
            });

            /// <summary>
            /// Two prizes on the path, the second unlocked by the first, paid in the festival's currency.
            /// </summary>
            public static readonly CommanderPathSettings FestivalCommanderPath = new CommanderPathSettings(CommanderPathId,
                new List<CommanderPathRewardNode> { new CommanderPathRewardNode(1, null), new CommanderPathRewardNode(2, new List<int> { 1 }) },
                new List<CommanderPathNodeContentsSettings>
                {
                    new CommanderPathNodeContentsSettings(1, new List<CommanderPathNodeContent>
                    {
                        new CommanderPathNodeContent(1, new RewardInfo(new Reward(Reward.Types.Type.CHEST_REWARD).SetExtension(ChestReward.Ext, new ChestReward(ChestId, null))), null, Price(FestivalResource, 10), null, null),
                        new CommanderPathNodeContent(2, new RewardInfo(ResourceReward(ResourceType.DIAMOND, 10)), null, Price(FestivalResource, 20), true, null),
                    }),
                }, FestivalResource, "", "LID.CommanderPath.Title", "", "", "", "", "", null);

            public const int LotteryFlagId = 301;
            public const int CollectionFlagId = 302;

            /// <summary>
            /// The customization's source groups: the lottery's and the collections'.
            /// </summary>
            public const int LotterySourceGroupId = 301;
            public const int CollectionsSourceGroupId = 302;

            /// <summary>
            /// A customization item like the default one, obtained from a source group.
            /// </summary>
            internal static CustomizeCastleItemInfo LimitedItem(CustomizeCastleItemInfo like, int id, int sourceGroupId)
            {
                return new CustomizeCastleItemInfo(id, new CustomizeCastleItemObtainRules(null, sourceGroupId), null, like.FlagType, like.IconName, like.MeshName,
                    like.TextureName, like.PrefabName, like.BattlePrefabName, like.MainSound, like.SkySound, like.WaterfallSound, like.BackgroundSound, like.BadgeIcon, null);
            }

            internal static ShopGood Good(int id, ShopGood.Types.Type type, Resources price, CategoryType category)
            {
                return new ShopGood(id, type, price ?? new Resources(new List<Resources.Types.ResourceValue>()), category, null, null, null, null, null, null);
            }

            /// <summary>
            /// The auto-clicker, sold in the shop's economy category for three contracts: a short and
            /// cheap one, a longer one (which renews a contract) and one that no new castle can pay.
            /// Working, it collects the production rooms that are ready, then lifts trained units;
            /// once its contract is over it waits at the gate for BeggingSeconds, then leaves.
            /// </summary>
            public const int AutoClickerId = 301;
            public const int AutoClickerGoodId = 305;
            public const string AutoClickerSkeleton = "autoclicker";
            public const string AutoClickerCollectAnimation = "collect";
            public static readonly int[] AutoClickerContractSeconds = { 30, 15, 86400 };
            public static readonly int[] AutoClickerContractGold = { 10, 20, 1000000 };

            public static readonly Sh.Settings.AutoClicker AutoClickerSettings = new Sh.Settings.AutoClicker(AutoClickerId, new MobSkeletonVisual(AutoClickerSkeleton, null, null), 10f,
                "autoclicker", "LID.AutoClicker.Name", new List<Sh.Settings.AutoClicker.Types.Target>
                {
                    new Sh.Settings.AutoClicker.Types.Target(Sh.Settings.AutoClicker.Types.TargetType.ROOM_RESOURCES_COLLECT_AVAILABLE_TARGET, 1, AutoClickerCollectAnimation),
                    new Sh.Settings.AutoClicker.Types.Target(Sh.Settings.AutoClicker.Types.TargetType.UNIT_TRAINING_COMPLETE_TARGET, 2, AutoClickerCollectAnimation),
                }, "autoclicker_info", 10, "LID.AutoClicker.Info");

            public static readonly ShopGood AutoClickerShopGood = Good(AutoClickerGoodId, ShopGood.Types.Type.AUTO_CLICKER_GOOD, Price(ResourceType.GOLD, AutoClickerContractGold[0]),
                CategoryType.ECONOMY_CATEGORY).SetExtension(AutoClickerGood.Ext, new AutoClickerGood(AutoClickerId, "LID.AutoClicker.Header", "LID.AutoClicker.Description",
                    Enumerable.Range(0, AutoClickerContractSeconds.Length).Select(i => new AutoClickerPrice(AutoClickerContractSeconds[i], Price(ResourceType.GOLD, AutoClickerContractGold[i]),
                        "LID.AutoClicker.Contract" + (i + 1) + ".Purchase", "LID.AutoClicker.Contract" + (i + 1) + ".Extend")).ToList()));

            public static Reward ExperienceReward(int experience)
            {
                return new Reward(Reward.Types.Type.EXPERIENCE_REWARD).SetExtension(Sh.ServerInteraction.ExperienceReward.Ext, new Sh.ServerInteraction.ExperienceReward(experience));
            }
        }
    }
}
