/*
 * Central static access point for settings data. The static constructor registers protobuf
 * extensions, builds a typed reader for each raw settings block and builds one helper object per
 * feature area. It then collects, by reflection, every static field whose value is an
 * `IDataHelperElement`. `LoadSettings` gives one shared reader over a byte buffer to each
 * collected element, then refreshes the global tables that depend on the loaded data. The
 * remaining static methods are lookups over those readers: linear scans over collections, or id
 * lookups in dictionaries. When nothing is found, most of them log and return null, a default
 * instance, or zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Ad;
using Sh.ClientCore.Scripts.Data;
using Sh.Data;
using Sh.Data.Mobs;
using Sh.Portal;
using Sh.Premium;
using Sh.Rooms;
using Sh.Settings;
using Sh.Units.Stats;
using UnitStatValue = Sh.Units.Stats.UnitStatValue;


namespace Sh
{
	public static class DataHelper
	{

        /// <summary>
        /// Filled once by `AddAllDataHelperElements` at the end of the static constructor, then
        /// walked in list order by `LoadSettings`, which clears each element and gives it the new
        /// reader.
        /// </summary>
        private static List<IDataHelperElement> _elements;

        /// <summary>
        /// Private readers for settings that this class reads itself. `IMessageWrapper` holds a
        /// single message and `IMessagesCollection` a list. `IMessagesDictionary` is queried by id
        /// through `TryGetValue`.
        /// </summary>
        private static readonly IMessageWrapper<GlobalSettings> GlobalSettingsData;
        private static readonly IMessagesCollection<Room> RoomsData;
        private static readonly IMessagesCollection<ResourceDescription> ResourcesData;
        private static readonly IMessageWrapper<UnitsSettings> UnitsData;
        private static readonly IMessagesCollection<DamageTypeDescription> DamageTypesData;
		private static readonly IMessagesCollection<RarityDescription> RarityDaya;
        private static readonly IMessagesCollection<WeaponAnimationData> WeaponAnimationsData;
        private static readonly IMessageWrapper<Happiness> HappinessData;
		private static readonly IMessagesDictionary<Wish> WishesData;
        private static readonly IMessagesDictionary<ThroneRoomRestriction> ThroneRoomsData;
        private static readonly IMessagesCollection<EquipmentSlotSettings> EquipmentSlotSettingsData;
        private static readonly IMessageWrapper<ConvertPrices> ConvertPricesData;
		private static readonly IMessagesCollection<BattleClass> BattleClassesData;
        private static readonly IMessageWrapper<AdminMessageSettings> AdminMessageSettingsData;
        private static readonly IMessagesDictionary<PremiumAccount> PremiumAccountData;
        private static readonly IMessageWrapper<SoundsSettings> SoundsSettingsData;
        private static readonly IMessageWrapper<global::Sh.Settings.Shop> ShopData;
        private static readonly IMessageWrapper<PlayerBackSettings> PlayerBackGroupData;
        private static readonly IMessagesDictionary<Settings.Lottery> LotteryData;
        private static readonly IMessageWrapper<PushNotificationSettings> PushNotificationSettingsData;
        private static readonly IMessagesDictionary<ClanGift> ClanGiftsData;
        private static readonly IMessageWrapper<global::Sh.Settings.LocationBounds> LocationBoundsData;
        private static readonly IMessagesDictionary<BattleModifier> BattleModifiers;
        

		/// <summary>
		/// Feature helpers exposed to the rest of the game. All except `Merchant` are assigned in
		/// the static constructor, so their creation order follows the constructor, not this list.
		/// </summary>
		public static readonly DataHelperAchievements Achievements;
        public static readonly DataHelperBattle BattleData;
        public static readonly DataHelperDefence DefenceData;
        public static readonly DataHelperAbility AbilityData;
        public static readonly DataHelperEquipment EquipmentData;
        public static readonly DataHelperStat StatData;
        public static readonly DataHelperSpells Spells;
        /// <summary>
        /// Assigned by its field initializer, which runs before the static constructor body, so
        /// `Merchant` already exists when the other helpers are built.
        /// </summary>
        public static readonly DataHelperMerchant Merchant = new DataHelperMerchant();
        public static readonly DataHelperPortal Portal;
        public static readonly DataHelperClans Clans;
        public static readonly DataHelperClanWars ClanWars;
        public static readonly DataHelperLocales Locales;
        public static readonly DataHelperOffers Offers;
        public static readonly DataHelperShop Shop;
        public static readonly DataHelperAnimals Animals;
        public static readonly DataHelperAutoClicker AutoClicker;
        public static readonly DataHelperTourney Tourney;
        public static readonly DataHelperCrusade Crusade;
        public static readonly DataHelperCustomize CastleCustomize;
        /// <summary>
        /// Built from eight other helpers and used as the backend for `GetMobSettings` and
        /// `GetSummonedMobSettings`.
        /// </summary>
        public static readonly BattleDataProvider BattleDataProvider;
        public static readonly PremiumAccountHelper PremiumAccountHelper;
        public static readonly DataHelperTrophy Trophy;
        public static readonly DataHelperProfile Profile;
	    public static readonly DataHelperMainStat MainStat;
	    public static readonly DataHelperRefunds Refunds;
        public static readonly DataHelperGemstones Gemstones;
        public static readonly DataHelperBattleNavigations BattleNavigations;
        public static readonly DataHelperCaptcha CaptchaData;
        public static readonly DataHelperQuests Quests;
        public static readonly DataHelperLossRecovery LossRecovery;
        public static readonly DataHelperCommanderPath CommanderPath;
        public static readonly DataHelperPresent Presents;
        public static readonly DataHelperVoting Voting;
        public static readonly DataHelperRunes Runes;
        public static readonly DataHelperCollections Collections;
        public static readonly DataHelperSkeletonViewAdjustments SkeletonViews;
        public static readonly DataHelperRewardPacks RewardPacks;
        public static readonly DataHelperDiamonds Diamonds;
        public static readonly DataHelperChests Chests;
        public static readonly DataHelperObstacles Obstacles;
        public static readonly DataHelperTravelMap TravelMap;
        public static readonly DataHelperLevel Levels;
        public static readonly DataHelperTutorial Tutorials;
        public static readonly DataHelperInvasions Invasions;
        public static readonly DataHelperCraft Craft;
        public static readonly DataHelperPvp Pvp;
        public static readonly DataHelperBreeding Breeding;
        public static readonly DataHelperTrainingAds TrainingAds;
        public static readonly DataHelperFakeSocialNetwork FakeSocialNetwork;
        public static readonly DataHelperGifts Gifts;
        public static readonly DataHelperPushNotification PushNotifications;
        public static readonly DataHelperRandomEvents RandomEvents;
        public static readonly DataHelperFestivals Festivals;
        public static readonly DataHelpeLongNews LongNews;
        public static readonly DataHelperStopServer StopServer;
        public static readonly DataHelperRewardVisualizers RewardVisualizers;
        public static readonly DataHelperAdvertising Advertising;
        public static readonly DataHelperHeroes Heroes;
        public static readonly DataHelperCoop Coop;
        public static readonly DataHelperGlobalShop GlobalShop;

		/// <summary>
		/// Steps run in a fixed order: extensions, then readers, then helpers, then element
		/// collection. Collection must come last because a field that is still unassigned reads as
		/// null and would be left out of `_elements`.
		/// </summary>
		static DataHelper()
		{
			// Extensions are registered before any reader or helper exists, so the shared registry
			// already holds them by the time settings are read and `GetExtension` calls are made.
			RegisterExtensions();

			// Each reader is created from the message type's `DefaultInstance` plus a number;
			// every number passed in this block is distinct. `CreateForMessage`,
			// `CreateForRepeated` and `CreateForRepeatedWithId` give the single, list and id-keyed
			// shapes used by the lookups below.
			ShopData = MessagesReaderFactory.CreateForMessage(global::Sh.Settings.Shop.DefaultInstance, 18u);
			GlobalSettingsData = MessagesReaderFactory.CreateForMessage(GlobalSettings.DefaultInstance, 26u);
			RoomsData = MessagesReaderFactory.CreateForRepeated(Room.DefaultInstance, 10u);
			ResourcesData = MessagesReaderFactory.CreateForRepeated(ResourceDescription.DefaultInstance, 34u);
			UnitsData = MessagesReaderFactory.CreateForMessage(UnitsSettings.DefaultInstance, 50u);
			DamageTypesData = MessagesReaderFactory.CreateForRepeated(DamageTypeDescription.DefaultInstance, 90u);
			RarityDaya = MessagesReaderFactory.CreateForRepeated(RarityDescription.DefaultInstance, 82u);
			WeaponAnimationsData = MessagesReaderFactory.CreateForRepeated(WeaponAnimationData.DefaultInstance, 138u);
			HappinessData = MessagesReaderFactory.CreateForMessage(Happiness.DefaultInstance, 146u);
			WishesData = MessagesReaderFactory.CreateForRepeatedWithId(Wish.DefaultInstance, 194u);
			ThroneRoomsData = MessagesReaderFactory.CreateForRepeatedWithId(ThroneRoomRestriction.DefaultInstance, 114u);
			EquipmentSlotSettingsData = MessagesReaderFactory.CreateForRepeated(EquipmentSlotSettings.DefaultInstance, 370u);
			ConvertPricesData = MessagesReaderFactory.CreateForMessage(ConvertPrices.DefaultInstance, 378u);
			BattleClassesData = MessagesReaderFactory.CreateForRepeated(BattleClass.DefaultInstance, 458u);
			AdminMessageSettingsData = MessagesReaderFactory.CreateForMessage(AdminMessageSettings.DefaultInstance, 482u);
			PremiumAccountData = MessagesReaderFactory.CreateForRepeatedWithId(PremiumAccount.DefaultInstance, 530u);
			SoundsSettingsData = MessagesReaderFactory.CreateForMessage(SoundsSettings.DefaultInstance, 538u);
			PlayerBackGroupData = MessagesReaderFactory.CreateForMessage(PlayerBackSettings.DefaultInstance, 602u);
			LotteryData = MessagesReaderFactory.CreateForRepeatedWithId(Settings.Lottery.DefaultInstance, 826u);
			PushNotificationSettingsData = MessagesReaderFactory.CreateForMessage(PushNotificationSettings.DefaultInstance, 834u);
			ClanGiftsData = MessagesReaderFactory.CreateForRepeatedWithId(ClanGift.DefaultInstance, 866u);
			LocationBoundsData = MessagesReaderFactory.CreateForMessage(global::Sh.Settings.LocationBounds.DefaultInstance, 106u);
			BattleModifiers = MessagesReaderFactory.CreateForRepeatedWithId(BattleModifier.DefaultInstance, 666u);

			// Helpers that take another helper must be created after it. `Spells` comes before
			// `Portal` and `Crusade`, `AbilityData` before `MainStat`, `Diamonds` before
			// `Festivals`, and all eight dependencies come before `BattleDataProvider`.
			Achievements = new DataHelperAchievements();
			BattleData = new DataHelperBattle();
			Spells = new DataHelperSpells();
			DefenceData = new DataHelperDefence();
			AbilityData = new DataHelperAbility();
			EquipmentData = new DataHelperEquipment();
			StatData = new DataHelperStat();
			Portal = new DataHelperPortal(Spells);
			Clans = new DataHelperClans();
			ClanWars = new DataHelperClanWars();
			Locales = new DataHelperLocales();
			Offers = new DataHelperOffers();
			// `Shop` receives the same `ShopData` reader that `GetPremiumRealPurchases` scans, so
			// both see the same shop message.
			Shop = new DataHelperShop(ShopData);
			Animals = new DataHelperAnimals();
			AutoClicker = new DataHelperAutoClicker();
			Tourney = new DataHelperTourney();
			Crusade = new DataHelperCrusade(Spells);
			CastleCustomize = new DataHelperCustomize();
			Gemstones = new DataHelperGemstones();
			Runes = new DataHelperRunes();
			PremiumAccountHelper = new PremiumAccountHelper();
			Trophy = new DataHelperTrophy();
			Profile = new DataHelperProfile();
			MainStat = new DataHelperMainStat(AbilityData);
			Refunds = new DataHelperRefunds();
			BattleNavigations = new DataHelperBattleNavigations();
			CaptchaData = new DataHelperCaptcha();
			Quests = new DataHelperQuests();
			LossRecovery = new DataHelperLossRecovery();
			CommanderPath = new DataHelperCommanderPath();
			Presents = new DataHelperPresent();
			Voting = new DataHelperVoting();
			Collections = new DataHelperCollections();
			SkeletonViews = new DataHelperSkeletonViewAdjustments();
			RewardPacks = new DataHelperRewardPacks();
			Diamonds = new DataHelperDiamonds();
			Chests = new DataHelperChests();
			Obstacles = new DataHelperObstacles();
			TravelMap = new DataHelperTravelMap();
			Levels = new DataHelperLevel();
			Tutorials = new DataHelperTutorial();
			Invasions = new DataHelperInvasions();
			Craft = new DataHelperCraft();
			Pvp = new DataHelperPvp();
			Breeding = new DataHelperBreeding();
			TrainingAds = new DataHelperTrainingAds();
			FakeSocialNetwork = new DataHelperFakeSocialNetwork();
			Gifts = new DataHelperGifts();
			PushNotifications = new DataHelperPushNotification();
			RandomEvents = new DataHelperRandomEvents();
			Festivals = new DataHelperFestivals(Diamonds);
			LongNews = new DataHelpeLongNews();
			StopServer = new DataHelperStopServer();
			RewardVisualizers = new DataHelperRewardVisualizers();
			Heroes = new DataHelperHeroes();
			Advertising = new DataHelperAdvertising();
			BattleDataProvider = new BattleDataProvider(BattleData, AbilityData,
				DefenceData, EquipmentData, StatData, Gemstones, Runes, Heroes);
			Coop = new DataHelperCoop();
			GlobalShop = new DataHelperGlobalShop();

			// Runs only once, because a static constructor runs once per type; `_elements` is not
			// rebuilt afterwards.
			AddAllDataHelperElements();
		}

		/// <summary>
		/// Adds each listed proto group's extensions to `SharedProtoRegistry.instance`. Sixteen
		/// groups are registered in total.
		/// </summary>
		private static void RegisterExtensions()
		{
			global::Sh.Settings.Proto.Room.RegisterAllExtensions(SharedProtoRegistry.instance);
			global::Sh.Settings.Abilities.RegisterAllExtensions(SharedProtoRegistry.instance);
			global::Sh.Settings.Item.RegisterAllExtensions(SharedProtoRegistry.instance);
			global::Sh.Settings.Proto.Restriction.RegisterAllExtensions(SharedProtoRegistry.instance);
			global::Sh.Settings.Proto.Trigger.RegisterAllExtensions(SharedProtoRegistry.instance);
            global::Sh.Settings.Proto.EquipmentParameters.RegisterAllExtensions(SharedProtoRegistry.instance);
            global::Sh.Settings.Proto.Shop.RegisterAllExtensions(SharedProtoRegistry.instance);
            global::Sh.Settings.Proto.Portal.RegisterAllExtensions(SharedProtoRegistry.instance);
            global::Sh.Settings.ClanWars.RegisterAllExtensions(SharedProtoRegistry.instance);
            global::Sh.ServerInteraction.ClanWars.RegisterAllExtensions(SharedProtoRegistry.instance);
            global::Sh.Settings.BattleModifiers.RegisterAllExtensions(SharedProtoRegistry.instance);
            global::Sh.Settings.Proto.Festival.RegisterAllExtensions(SharedProtoRegistry.instance);
            global::Sh.Settings.Proto.FestivalShop.RegisterAllExtensions(SharedProtoRegistry.instance);
            global::Sh.Settings.Proto.BattleSettings.RegisterAllExtensions(SharedProtoRegistry.instance);
            global::Sh.Settings.Proto.Coop.RegisterAllExtensions(SharedProtoRegistry.instance);
            global::Sh.Settings.Proto.CoopPointContent.RegisterAllExtensions(SharedProtoRegistry.instance);

		}

		/// <summary>
		/// Collects every static field, public or private, whose declared type is assignable to
		/// `IDataHelperElement` and whose current value is not null. Fields are added in the order
		/// reflection returns them, and .NET does not guarantee a particular order for `GetFields`.
		/// </summary>
		private static void AddAllDataHelperElements()
		{
			_elements = new List<IDataHelperElement>();
			var elementInterface = typeof(IDataHelperElement);
			// `NonPublic` is included so that private static fields are also checked for the
			// interface.
			var fields = typeof(DataHelper).GetFields(System.Reflection.BindingFlags.Public |
				System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);

			foreach (var field in fields)
			{
				// The test is made against the field's declared type, not its runtime value, so a
				// field declared as a base type is skipped even if its value implements the
				// interface.
				if (elementInterface.IsAssignableFrom(field.FieldType))
				{
					// `GetValue(null)` reads a static field. The `as` cast together with the null
					// check means unassigned fields are skipped.
					var element = field.GetValue(null) as IDataHelperElement;
					if (element != null)
					{
						_elements.Add(element);
					}
				}
			}
		}

	    /// <summary>
	    /// Replaces all loaded settings with those in `data`. Every collected element gets the same
	    /// `LazyCodedInputStreamReader` instance, so elements share one reader rather than each
	    /// parsing its own copy.
	    /// </summary>
	    public static void LoadSettings(byte[] data)
	    {
            var reader = new LazyCodedInputStreamReader(data);
	        try
	        {
                // For each element, `Clear` runs before `SetDataReader`, so state from a previous
                // load is dropped before the new reader is attached.
                for (var i = 0; i < _elements.Count; i++)
	            {
	                _elements[i].Clear();
	                _elements[i].SetDataReader(reader);
	            }
	            // These global tables are initialised only after every element has the new reader,
	            // because they read throne rooms, location bounds and advertising data through
	            // readers and helpers. `MoneyUtils.ResetConvertPrices` is also called here, after
	            // the elements are loaded.
	            ThroneRoomSettings.Init(ThroneRoomsData.GetValues());
                LocationBoundsMap.Initialize(LocationBoundsData.GetMessage());
                MoneyUtils.ResetConvertPrices();
                AdSettings.Init(Advertising.GetClientAdvertisings());
            }
            catch (Exception)
            {
                // Any exception is passed on unchanged, so when loading fails the premium step
                // below is not reached.
                throw;
            }
	        // Premium account data is set only when the shop has a premium good. Its premium id
	        // selects the entry; an unknown id gives `PremiumAccount.DefaultInstance` through
	        // `GetPremiumAccount`.
	        if (Shop.GetPremiumShopGoodEntity() != null)
	        {
	            PremiumAccountHelper.SetData(GetPremiumAccount(Shop.GetPremiumShopGoodEntity().GetPremiumId()));
	        }
        }

		/// <summary>
		/// Re-read from the reader on every access rather than cached in this class.
		/// </summary>
		public static GlobalSettings GlobalSettings
		{
			get { return GlobalSettingsData.GetMessage(); }
		}

        /// <summary>
        /// Finds the highest grade among rooms with the same `Id` and `StackSize` as `room`. Other
        /// stack sizes are ignored. Returns null if no room matches.
        /// </summary>
        public static Room GetRoomMaxGrade(Room room)
		{
			var rooms = RoomsData.GetCollection();
			Room result = null;

			foreach (var r in rooms)
			{
				if (r.Id == room.Id && r.StackSize == room.StackSize)
				{
					// The strict `<` keeps the first room found when two share the top grade.
					// Example: grades 1, 3, 3 give the first grade 3 room.
					if (result == null || result.Grade < r.Grade)
					{
						result = r;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Exact match on id, grade and stack size. On a miss it logs an error and returns null, so
		/// callers such as `GetBarrackLevelForSlot` must handle null.
		/// </summary>
		public static Room GetRoom(int id, int grade, int size)
		{
			var rooms = RoomsData.GetCollection();

			for (var i = 0; i < rooms.Count; i++)
			{
				var room = rooms[i];
				if (room.Id == id && room.Grade == grade && room.StackSize == size)
				{
					return room;
				}
			}

			Utils.Log.Logger.Error("No room " + id + " " + grade + " " + size);
			return null;
		}
        
        /// <summary>
        /// Returns the first room in collection order with this id, whatever its grade or stack
        /// size, or logs and returns null.
        /// </summary>
        public static Room GetRoomAnySizeAndGrade(int id)
        {
            var rooms = RoomsData.GetCollection();

            foreach (var room in rooms)
            {
                if (room.Id == id)
                {
                    return room;
                }
            }

            Utils.Log.Logger.Error("No room " + id);
            return null;
        }

        /// <summary>
        /// Same match as `GetRoom`, but without logging, so it can be used to test for a room
        /// before looking it up.
        /// </summary>
        public static bool HasRoom(int id, int grade, int size)
        {
            var rooms = RoomsData.GetCollection();

            foreach (var room in rooms)
            {
                if (room.Id == id && room.Grade == grade && room.StackSize == size)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only for a stacked room (stack size above 1) that is neither barracks nor throne
        /// and whose stack size 1 version exists at the same grade.
        /// </summary>
        public static bool HasRoomProtoForUnstack(Room roomProto)
        {
            return roomProto.StackSize > 1 &&
                roomProto.Type != Room.Types.Type.BARRACKS &&
                roomProto.Type != Room.Types.Type.THRONE &&
                HasRoom(roomProto.Id, roomProto.Grade, 1);
	    }

        /// <summary>
        /// Checks for a room with the same id and stack size one grade higher. Example: grade 2
        /// with stack size 3 checks for grade 3 with stack size 3.
        /// </summary>
        public static bool HasNextGrade(Room roomProto)
        {
            return HasRoom(roomProto.Id, roomProto.Grade + 1, roomProto.StackSize);
        }

        public static IList<Room> GetAllRooms()
		{
			return RoomsData.GetCollection();
		}

		public static IList<ResourceDescription> GetAllResourcesDescription()
		{
			return ResourcesData.GetCollection();
		}

		/// <summary>
		/// Returns the first description whose type matches. On a miss it logs and returns
		/// `DefaultInstance` rather than null.
		/// </summary>
		public static ResourceDescription GetResourceDescription(ResourceType resourceType)
		{
			var resources = ResourcesData.GetCollection();

			foreach (var resource in resources)
			{
				if (resource.Type == resourceType)
				{
					return resource;
				}
			}

			Utils.Log.Logger.Error("No resource description for " + resourceType);
			return ResourceDescription.DefaultInstance;
		}
        
        /// <summary>
        /// Returns null both when no description exists and when one exists without a rarity set.
        /// Unlike `GetResourceDescription`, it does not log.
        /// </summary>
        public static Rarity? GetResourceRarity(ResourceType resourceType)
        {
            var resource = ResourcesData.GetCollection().FirstOrDefault(r => r.Type == resourceType);
            if (resource != null && resource.HasRarity)
            {
                return resource.Rarity;
            }

			return null;
		}

		public static UnitsSettings GetUnitsSettings()
		{
			return UnitsData.GetMessage();
		}

		/// <summary>
		/// Looks in `GeneratedUnitsList` by id. On a miss it falls back to the list's first entry,
		/// so the list must not be empty or the indexer throws.
		/// </summary>
		public static GeneratedUnit GetGeneratedUnit(int id)
		{
			foreach (var unit in UnitsData.GetMessage().GeneratedUnitsList)
			{
				if (unit.Id == id)
				{
					return unit;
				}
			}

			Utils.Log.Logger.Warning("no default unit, return first element");
			return UnitsData.GetMessage().GeneratedUnitsList[0];
		}

		/// <summary>
		/// Linear scan by damage type. On a miss it logs and returns `DefaultInstance`.
		/// </summary>
		public static DamageTypeDescription GetDamageTypeDescription(DamageType damageType)
		{
			var descriptions = DamageTypesData.GetCollection();

			foreach (var description in descriptions)
			{
				if (description.DamageType == damageType)
				{
					return description;
				}
			}

			Utils.Log.Logger.Error("No damage type description found for " + damageType);
			return DamageTypeDescription.DefaultInstance;
		}

        /// <summary>
        /// Linear scan over rarity descriptions. On a miss it logs and returns `DefaultInstance`.
        /// </summary>
        public static RarityDescription GetRarityDescription(Rarity rarirty)
        {
            var data = RarityDaya.GetCollection();
            foreach (var item in data)
            {
                if (item.Rarity == rarirty)
                {
                    return item;
                }
            }
            Utils.Log.Logger.Error("No rarity description for " + rarirty);
            return RarityDescription.DefaultInstance;

        }

		/// <summary>
		/// Combines live game state, the current throne room grade, with `LocationBoundsMap`, which
		/// is filled in `LoadSettings`.
		/// </summary>
		public static LocationBounds GetLocationBounds()
		{
			var throneRoomLevel = Game.Instance.Location.Rooms.GetThroneRoomGrade();
			return LocationBoundsMap.GetBoundsByThroneGrade(throneRoomLevel);
		}

		/// <summary>
		/// Matching uses exact string equality on the weapon suffix. A miss is logged with the
		/// suffix in quotes and returns `DefaultInstance`.
		/// </summary>
		public static WeaponAnimationData GetWeaponAnimationData(string weaponSuffix)
		{
			var animations = WeaponAnimationsData.GetCollection();

			foreach (var animation in animations)
			{
				if (animation.WeaponAnimation == weaponSuffix)
				{
					return animation;
				}
			}

			Utils.Log.Logger.Error("No weapon animation data found for '" + weaponSuffix + "'");
			return WeaponAnimationData.DefaultInstance;
		}

		public static Happiness GetHappiness()
		{
			return HappinessData.GetMessage();
		}

		/// <summary>
		/// Delegates to `BattleDataProvider`, which combines the battle, ability, defence,
		/// equipment, stat, gemstone, rune and hero helpers.
		/// </summary>
		public static IMobSettings GetMobSettings(int id)
		{
			return BattleDataProvider.GetMobSettings(id);
		}
        
        public static SummonedMobSettings GetSummonedMobSettings(int id)
        {
            return BattleDataProvider.GetSummonedMobSettings(id);
        }

		/// <summary>
		/// Dictionary lookup by id. Returns null without logging when the id is absent.
		/// </summary>
		public static Wish GetWish(int id)
		{
			Wish data;
			if (!WishesData.TryGetValue(id, out data))
			{
				return null;
			}

			return data;
		}

		/// <summary>
		/// Unlike most lookups here, an unknown throne level throws `ArgumentException` instead of
		/// returning a default.
		/// </summary>
		public static TimeInterval GetCastleHealSettings(int throneLevel)
		{
			ThroneRoomRestriction item;
			if(!ThroneRoomsData.TryGetValue(throneLevel, out item)) throw new ArgumentException("throneLevel");
			return item.HealSettings;
		}

		/// <summary>
		/// Scans `PotentialsList` in the global settings. On a miss it logs and returns null, so
		/// `HasPotential` can be used to check first.
		/// </summary>
		public static Potential GetPotential(int id)
		{
			var potentials = GlobalSettings.PotentialsList;

			foreach (var potential in potentials)
			{
				if (potential.Id == id)
				{
					return potential;
				}
			}

			Utils.Log.Logger.Error(string.Format("potential with id {0} not found!", id));
			return null;
		}

		public static bool HasPotential(int id)
		{
			return GlobalSettings.PotentialsList.Any(potential => potential.Id == id);
		}

		/// <summary>
		/// True when the room has a build state, the force threshold is set, and the remaining
		/// seconds do not exceed it. Example: a threshold of 300 with 120 seconds left gives true;
		/// 301 seconds left gives false.
		/// </summary>
		public static bool IsForceBuildForFree(RoomBase room)
		{
			var buildState = room.GetBuildState();
			return buildState != null &&
				GlobalSettings.HasBuildTimeRestForFreeForce &&
				!(GlobalSettings.BuildTimeRestForFreeForce < buildState.SecondsLeft());
		}

		/// <summary>
		/// Fixed at 100; not read from settings.
		/// </summary>
		public static int GetRatingLength()
		{
			return 100;
		}

		/// <summary>
		/// Starting from `room`, moves up one grade at a time until a grade's `MaxWorkers` covers
		/// `slotNumber`. Example: slot 3, grade 1 allows 2 and grade 2 allows 4, so the result is
		/// 2.
		/// </summary>
		public static int GetBarrackLevelForSlot(int slotNumber, Room room)
		{
			var maxRoom = GetRoomMaxGrade(room);
			var effectiveRoom = room;

			// The loop stops at the maximum grade, or when `GetRoom` returns null for a missing
			// next grade. In both cases the result falls through to the maximum grade.
			while (effectiveRoom != null && effectiveRoom.Grade < maxRoom.Grade)
			{
				if (effectiveRoom.MaxWorkers < slotNumber)
				{
					effectiveRoom = GetRoom(effectiveRoom.Id, effectiveRoom.Grade + 1, effectiveRoom.StackSize);
				}
				else
				{
					return effectiveRoom.Grade;
				}
			}

			return maxRoom.Grade;
		}

		/// <summary>
		/// One more than the largest `CurrentWorkersCount` in the price list. Example: counts 1 to
		/// 4 give 5; an empty list gives 1.
		/// </summary>
		public static int GetMaxPossibleWorkersCount()
		{
			int max = 0;

			foreach (var priceSettings in GlobalSettings.WorkerDiamondPricesList)
			{
				if (max < priceSettings.CurrentWorkersCount)
				{
					max = priceSettings.CurrentWorkersCount;
				}
			}

			return max + 1;
		}

		/// <summary>
		/// Returns the price of the entry whose `CurrentWorkersCount` equals the given count
		/// exactly. A miss is logged and returns 0, which reads the same as a free worker.
		/// </summary>
		public static int GetPriceForBuyWorker(int locationWorkersCount)
		{
			foreach (var priceSettings in GlobalSettings.WorkerDiamondPricesList)
			{
				if (priceSettings.CurrentWorkersCount == locationWorkersCount)
				{
					return priceSettings.NewWorkerPrice;
				}
			}

			Utils.Log.Logger.Error("can't find settings for buying worker with count " + locationWorkersCount);
			return 0;
		}

		public static IList<EquipmentSlotSettings> GetAccessoriesSettings()
		{
			return EquipmentSlotSettingsData.GetCollection();
		}

		public static IList<TravelZone> GetTravels()
		{
			return TravelMap.GetTravels();
		}

		public static TravelZone GetZoneById(int zoneId)
		{
			return TravelMap.GetZoneById(zoneId);
		}

		public static ConvertPrices GetConvertPricesSettings()
		{
			return ConvertPricesData.GetMessage();
		}

		/// <summary>
		/// Uses 7 seconds when either the idle settings or their disable field is absent.
		/// </summary>
		public static float GetDisableFunAnimationSeconds()
		{
			return GlobalSettings.HasUnitsIdleSettings && GlobalSettings.UnitsIdleSettings.HasDisableFunSeconds
				? GlobalSettings.UnitsIdleSettings.DisableFunSeconds
				: 7.0f;
		}

		/// <summary>
		/// Picks a new random value on each call. Both `Range` bounds come from settings when
		/// present, otherwise 3 to 7 seconds.
		/// </summary>
		public static float GetIdleAnimationSeconds()
		{
			return GlobalSettings.HasUnitsIdleSettings && GlobalSettings.UnitsIdleSettings.HasIdleSecondsRange
				? UnityEngine.Random.Range(GlobalSettings.UnitsIdleSettings.IdleSecondsRange.Min,
					GlobalSettings.UnitsIdleSettings.IdleSecondsRange.Max)
				: UnityEngine.Random.Range(3.0f, 7.0f);
		}

		/// <summary>
		/// Returns the first battle class of the type. On a miss it logs and returns
		/// `DefaultInstance`.
		/// </summary>
		public static BattleClass GetBattleClass(BattleClassType classType)
		{
			var battleClasses = BattleClassesData.GetCollection();

			foreach (var battleClass in battleClasses)
			{
				if (battleClass.Type == classType)
				{
					return battleClass;
				}
			}

			Utils.Log.Logger.Error("can't find BattleClass by Type " + classType);
			return BattleClass.DefaultInstance;
		}

		public static AdminMessageSettings GetAdminMessageSettings()
		{
			return AdminMessageSettingsData.GetMessage();
		}

		/// <summary>
		/// Unknown ids log a warning with the number of premiums and the first id ("null" when
		/// none), then an error, and return `DefaultInstance`.
		/// </summary>
		public static PremiumAccount GetPremiumAccount(int premiumId)
		{
			PremiumAccount data;
			if (!PremiumAccountData.TryGetValue(premiumId, out data))
			{
				Utils.Log.Logger.WarningFormat(
					"DataHelper.GetPremiumAccount no data for id {0} (has {1} premiums with {2} first)", premiumId,
					PremiumAccountData.GetValues().Count,
					PremiumAccountData.GetValues().Count > 0 ? PremiumAccountData.GetValues()[0].Id.ToString() : "null");
				Utils.Log.Logger.Error("DataHelper.GetPremiumAccount no premium for id");
				return PremiumAccount.DefaultInstance;
			}

			return data;
		}

		public static SoundsSettings GetSoundsSettings()
		{
			return SoundsSettingsData.GetMessage();
		}

		/// <summary>
		/// Each premium shop good adds two purchases, small then large. `Distinct` then removes
		/// duplicates using `RealPurchase`'s own equality.
		/// </summary>
		public static IEnumerable<RealPurchase> GetPremiumRealPurchases()
		{
			List<RealPurchase> realPurchases = new List<RealPurchase >();

			foreach (var goods in ShopData.GetMessage().GoodsList)
			{
				if (goods.Type == ShopGood.Types.Type.PREMIUM_GOOD)
				{
					// `GetExtension` reads the premium payload, which relies on the extensions
					// registered in the static constructor.
					PremiumGood premium = goods.GetExtension(PremiumGood.Ext);
					realPurchases.Add(new RealPurchase(premium.SmallPremium.RealPurchase));
					realPurchases.Add(new RealPurchase(premium.LargePremium.RealPurchase));
				}
			}

			return realPurchases.Distinct();
		}

		public static IEnumerable<RealPurchase> GetFestivalShopPurhases()
		{
			return Festivals.GetFestivalShopPurhases();
		}

		/// <summary>
		/// Both a missing settings message and a missing group are logged and return
		/// `NewsMessage.DefaultInstance`, so callers never receive null.
		/// </summary>
		public static NewsMessage GetPlayerBackGroupSettings(int groupId)
		{
			if (PlayerBackGroupData.GetMessage() == null)
			{
				Utils.Log.Logger.Error("DataHelper.GetPlayerBackGroupSettings no player back settings");
				return NewsMessage.DefaultInstance;
			}

			var group =
				PlayerBackGroupData.GetMessage().GroupsList.FirstOrDefault(
					playerBackGroup => playerBackGroup.Id == groupId);
			if (group == null)
			{
				Utils.Log.Logger.Error("DataHelper.GetPlayerBackGroupSettings no player back group for " + groupId);
				return NewsMessage.DefaultInstance;
			}

			return group.NewsMessage;
		}

		/// <summary>
		/// True when at least one ability parameter refers to an ability that has a unique group
		/// id. Non-ability parameters are ignored, and an empty list gives false.
		/// </summary>
		public static bool IsEquipmentUnique(IList<ParameterEntry> parameters)
		{
			bool isUniqueEquipment = false;
			foreach (ParameterEntry param in parameters)
			{
				if (param.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
				{
					AbilityEntry entry =
						param.GetExtension(AbilityParameterEntry.Ext).AbilityEntry;
					Ability ability = AbilityData.GetAbilityByEntry(entry);
					if (ability.HasUniqueGroupId)
					{
						isUniqueEquipment = true;
					}
				}
			}

			return isUniqueEquipment;
		}

		/// <summary>
		/// A stat is visible only if the provider contains it. Production stats also need their
		/// matching resource to be available to the location owner.
		/// </summary>
		public static bool IsVisibleStat(IUnitStatsProvider stats, UnitStat stat, ILocationResourcesContext locationResources)
		{
			if (!stats.Contains(stat))
			{
				return false;
			}

			if (UnitStats.IsProduction(stat) &&
				!locationResources.IsOwnerResourceAvailable(UnitStats.GetSuitableResourceType(stat)))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Keeps the order given by `UnitStatsHelper.GetSortedClassesBaseValues` and drops entries
		/// that `IsVisibleStat` rejects.
		/// </summary>
		public static IList<UnitStatValue> GetSortedClassesValues(IUnitStatsProvider stats,
			ILocationResourcesContext locationResources)
		{
			List<UnitStatValue> values = new List<UnitStatValue>();
			Sh.Units.Stats.UnitStatsHelper helper = new Sh.Units.Stats.UnitStatsHelper(stats);
			foreach (var item in helper.GetSortedClassesBaseValues())
			{
				if (!IsVisibleStat(stats, item.GetStat(), locationResources))
				{
					continue;
				}

				values.Add(item);
			}

			return values;
		}

		/// <summary>
		/// Id lookup. Returns null without logging when absent.
		/// </summary>
		public static Settings.Lottery GetLottery(int id)
		{
			Settings.Lottery data;
			if (!LotteryData.TryGetValue(id, out data))
			{
				return null;
			}

			return data;
		}

		/// <summary>
		/// Property despite the `Get` prefix. It reads the current message from its reader on each
		/// access.
		/// </summary>
		public static PushNotificationSettings GetPushNotificationSettings
		{
			get { return PushNotificationSettingsData.GetMessage(); }
		}

		/// <summary>
		/// Id lookup. Returns null without logging when absent.
		/// </summary>
		public static ClanGift GetClanGift(int clanGiftId)
		{
			ClanGift data;
			if (!ClanGiftsData.TryGetValue(clanGiftId, out data))
			{
				return null;
			}

			return data;
		}

		/// <summary>
		/// Unlike the other id lookups, a miss here logs an error and returns `DefaultInstance`
		/// instead of null.
		/// </summary>
		public static BattleModifier GetBattleModifier(int id)
		{
			BattleModifier data;
			if (BattleModifiers.TryGetValue(id, out data))
			{
				return data;
			}

			Utils.Log.Logger.Error("DataHelper.GetBattleModifier no modifier");
			return BattleModifier.DefaultInstance;
		}
	}
}
