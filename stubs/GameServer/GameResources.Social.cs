// Part of the game server stand-in: the social part's settings (clans, their roles, emblems and
// regions, donations and gifts, chat, push notifications, the player-back letters, advertising and
// the ads chest, presents, votings) and the clan hall of the new castle.
// What other parts may rely on (ids in the social range 200-299):
// - Rooms: 200 the clan hall, first grade, built.
// - Clans: names of NameLength letters, roles SOLDIER < OFFICER < SUBSTITUTION < HEAD, emblem
//   backs, icons and colours 201-202 and the game's own emblem for a player without a clan (back 3
//   in colour 3, icon 11 in colour 102), the region (locale) 201.
// - Advertising 201 (placement AdsPlacement, a watch AdsWatchGold gold and AdsWatchCooldown seconds
//   to the next, its main reward the chest 201 after AdsChestWatches watches), sold as the shop's
//   ads chest good 201; reward pack 201 (empty) and the graphics bundle of prefab AdsChestPrefab
//   for the chest. The good joins the shop's goods that an earlier part set (GameResources.Base).
// - The other players Ann (1001) and Bob (1002) linked their games to the Facebook accounts
//   OtherPlayersFacebook, the friends of the Facebook stand-in's user.
// - Push notifications: YOU_WHERE_ATTACKED and NEW_PVP_OPPONENTS; player-back group 201.
// - Friends' gifts: 20 gold each at throne grade 1, TakeGiftsLimit of them a day.
// - Clan donations at the clan hall's grade 1: GOLD and FOOD, DonatePieces pieces of DonatePieceSize
//   a request, a request every DonateCooldown seconds; the clan gift 201 (ClanGiftTakes takes of
//   ClanGiftGold gold).
// - Presents 201 (CheapPresentGold gold) and 202 (DearPresentGold gold, more than a castle holds)
//   in the group 201; the votings 201 and 202 (a day each, variants 1 and 2).
using System;
using System.Collections.Generic;
using System.Linq;
using Sh;
using Sh.ServerInteraction;
using Sh.Settings;
using Locale = Sh.Settings.Locale;
using Reward = Sh.Settings.Reward;
using Shop = Sh.Settings.Shop;

namespace GameServer
{
    public static partial class GameResources
    {
        public const int ClanHallId = 200;
        public static readonly IntRange ClanNameLength = new IntRange(3, 20);
        public const int MaxClanMembers = 30;
        public const int ClanRegion = 201;
        public const int MaxChatMessageLength = 150;
        public const int AdvertisingId = 201;
        public const int AdsChestGoodId = 201;
        public const int AdsChestId = 201;
        public const int AdsChestWatches = 1;
        public const string AdsChestPrefab = "chestAds";
        public const string AdsPlacement = "ShopAdsChest";
        public const int AdsWatchCooldown = 3600;
        public const int AdsWatchGold = 10;
        public static readonly RewardPack AdsChestRewards = new RewardPack(null);
        public const int PlayerBackGroup = 201;
        public const int TakeGiftsLimit = 3;
        public const int DonatePieceSize = 100;
        public const int DonatePieces = 5;
        public const int DonateCooldown = 3600;
        public static readonly ClanDonateSettings ClanDonations = new ClanDonateSettings(DonatePieces, DonatePieces * 2, new List<ClanDonateSettings.Types.GradeSetting>
        {
            new ClanDonateSettings.Types.GradeSetting(1, DonateCooldown, new[] { ResourceType.GOLD, ResourceType.FOOD }
                .Select(type => new ClanDonateSettings.Types.ResourceDonateSetting(type, DonatePieceSize, DonatePieces)).ToList()),
        });
        public const int ClanGiftTakes = 3;
        public const int ClanGiftGold = 20;
        public static readonly ClanGift ClanGiftSetting = new ClanGift(201, ClanGiftTakes, Price(ResourceType.GOLD, ClanGiftGold), "clanGift");
        public const int DuelBidLifetime = 3600;
        public const int PresentGroupId = 201;
        public const int CheapPresentGold = 50;
        public const int DearPresentGold = 1000000;
        public static readonly Present[] Presents = { CreatePresent(201, CheapPresentGold), CreatePresent(202, DearPresentGold) };
        public const int VotingDuration = 86400;
        public static readonly Voting[] Votings = { CreateVoting(201), CreateVoting(202) };
        public static readonly Dictionary<int, string> OtherPlayersFacebook = new Dictionary<int, string> { { 1001, "100011" }, { 1002, "100012" } };

        /// <summary>
        /// Clan emblems: the backs (each in the colour of its id), and the icons with the colours each
        /// may take.
        /// </summary>
        public static readonly int[] EmblemBacks = { 201, 202, 3 };
        public static readonly Dictionary<int, int[]> EmblemIcons = new Dictionary<int, int[]> { { 201, new[] { 201, 202 } }, { 202, new int[0] }, { 11, new[] { 102 } } };

        /// <summary>
        /// Clan roles, lowest first: a role's Next is the one above it.
        /// </summary>
        public static readonly ClanMemberRole[] ClanRoles = { ClanMemberRole.SOLDIER, ClanMemberRole.OFFICER, ClanMemberRole.SUBSTITUTION, ClanMemberRole.HEAD };

        static partial void CastleRoomsSocial(List<Room> rooms)
        {
            rooms.Add(CreateRoom(ClanHallId, Room.Types.Type.CLAN_HALL, "ClanHall"));
        }

        static partial void FilesSocial(Dictionary<string, byte[]> files)
        {
            Room hall = Array.Find(Rooms, room => room.Id == ClanHallId);
            files[RoomBundleName(hall)] = RoomBundle(hall);
            // The ads chest's graphics: one blank prefab in its bundle (as ChestResourcesManager names it).
            files["assets/chests/" + DeviceUtils.Platform() + "/" + AdsChestPrefab.ToLower() + "_" + DeviceUtils.Platform() + ".unity3d"] = Bundle("GameObject " + AdsChestPrefab);
        }

        static partial void SettingsSocial(SettingsEntries settings)
        {
            var roles = new List<GlobalClanSettings.Types.ClanRoleDefinition>();
            for (int i = 0; i < ClanRoles.Length; i++)
            {
                // Each role may do what the ones below it may, and more.
                bool officer = i >= 1, substitution = i >= 2, head = i >= 3;
                roles.Add(new GlobalClanSettings.Types.ClanRoleDefinition(ClanRoles[i], "LID.Clans.Role." + ClanRoles[i], i + 1,
                    new GlobalClanSettings.Types.RoleAuthorities(substitution, officer, head, substitution, head, substitution, head)));
            }
            settings.Set(new GlobalClanSettings(ClanNameLength, new IntRange(0, 200), new Resources(new List<Resources.Types.ResourceValue>()),
                MaxClanMembers, 5, 86400, 86400, 86400, 86400, 200, new IntRange(3, 20), roles, new List<int> { 0, 100, 500 },
                ClanDonations, null, new ClanDuelSettings(DuelBidLifetime)));
            settings.Add(SettingsTags.ClanGifts, ClanGiftSetting);
            settings.Set(new ClanEmblemsAndColors(new List<ClanEmblemFrame> { new ClanEmblemFrame(1) },
                EmblemBacks.Select(back => new ClanEmblemBack(back, "emblemBack" + back, back)).ToList(),
                EmblemIcons.Select(icon => new ClanEmblemIcon(icon.Key, icon.Value.ToList(), null, null, null)).ToList(),
                new List<ClanColor> { new ClanColor(201, "#C03030"), new ClanColor(202, "#3050C0"), new ClanColor(3, "#806040"), new ClanColor(102, "#F0D060") }));
            settings.Add(SettingsTags.Locales, new Locale(ClanRegion, "LID.Clans.Region.Europe"));

            settings.SetValue(typeof(GlobalSettings), "_maxChatMessageLength", MaxChatMessageLength);

            settings.Add(SettingsTags.PushNotifications, new PushNotification(PushNotificationType.YOU_WHERE_ATTACKED, "LID.Push.Attacked.Title",
                "LID.Push.Attacked.Text", string.Empty, null, null, null, null));
            settings.Add(SettingsTags.PushNotifications, new PushNotification(PushNotificationType.NEW_PVP_OPPONENTS, "LID.Push.NewOpponents.Title",
                "LID.Push.NewOpponents.Text", string.Empty, null, null, null, null));
            settings.Set(new PlayerBackSettings(new List<PlayerBackGroup>
            {
                new PlayerBackGroup(PlayerBackGroup, new NewsMessage("LID.News.PlayerBack.Title", "LID.News.PlayerBack.Text", "newsPlayerBack")),
            }));

            settings.Set(new FriendsGiftsSettings(new List<FriendsGiftsByLevel> { new FriendsGiftsByLevel(1, Price(ResourceType.GOLD, 20), 0) }, 5, 5, TakeGiftsLimit));

            // The ads chest: a video a watch gives gold, AdsChestWatches of them the chest.
            var chestReward = new Reward(Reward.Types.Type.CHEST_REWARD).SetExtension(ChestReward.Ext, new ChestReward(AdsChestId, 1));
            var goldReward = ResourceReward(ResourceType.GOLD, AdsWatchGold);
            settings.Set(new AdvertisingSettings(
                new List<AdvertisingOnClient> { new AdvertisingOnClient(AdvertisingOnClient.Types.AdType.IRON_SOURCE, true, null, null) },
                new List<Advertising> { new Advertising(AdvertisingId, null, AdsPlacement, null, AdsWatchCooldown, new List<Advertising.Types.WatchRewardsByThrone>
                {
                    new Advertising.Types.WatchRewardsByThrone(0, new Advertising.Types.MainReward(AdsChestWatches, new List<Reward> { chestReward }), new List<Reward> { goldReward }),
                }) },
                null, null, null, null, null, null));
            settings.Add(SettingsTags.Chests, new Chest(AdsChestId, "LID.Chest.Ads.Name", "LID.Chest.Ads.Description", "chestAds", AdsChestId, null, AdsChestPrefab, string.Empty, "chestAds"));
            settings.Add(SettingsTags.RewardPacks, new ReusableRewardPack(AdsChestId, AdsChestRewards));
            var adsChest = new ShopGood(AdsChestGoodId, ShopGood.Types.Type.ADS_CHEST, new Resources(new List<Resources.Types.ResourceValue>()),
                    CategoryType.CHEST_CATEGORY, null, null, null, null, null, null)
                .SetExtension(AdsChestGood.Ext, new AdsChestGood(AdsChestId, AdsWatchCooldown, AdsChestWatches, AdsPlacement, AdvertisingId, null));
            settings.Join(typeof(Shop), "_goods", new[] { adsChest });
            settings.Join(typeof(Shop), "_categories", new[] { new CategoryDescription("LID.Shop.Chests", CategoryType.CHEST_CATEGORY) });

            settings.Set(new PresentSettings(new List<PresentGroup> { new PresentGroup(PresentGroupId, Presents.ToList(), false) }));
            foreach (Voting voting in Votings)
            {
                settings.Add(SettingsTags.VotingsSettings, voting);
            }
        }

        /// <summary>
        /// A voting of a day with two variants, 1 and 2.
        /// </summary>
        private static Voting CreateVoting(int id)
        {
            string lid = "LID.Voting." + id;
            return new Voting(id, VotingDuration, "voting" + id, lid + ".Description", new[] { 1, 2 }
                .Select(variant => new VoteVariant(variant, "voting" + id + "Variant" + variant, "voting" + id + "Variant" + variant + "Big", lid + ".Variant" + variant, string.Empty)).ToList());
        }

        /// <summary>
        /// A present for gold, with its name and icon.
        /// </summary>
        private static Present CreatePresent(int id, int gold)
        {
            return new Present(id, null, new Present.Types.ViewData("LID.Present." + id, "present" + id), null, null, Price(ResourceType.GOLD, gold), null,
                string.Empty, null, string.Empty, string.Empty);
        }
    }
}
