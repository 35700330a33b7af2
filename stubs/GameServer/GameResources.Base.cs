// Part of the game server stand-in: the base and units part's settings and files: the rooms, their
// grades and limits, the castle's bounds and happiness, units and their stats, equipment and the
// workshop's crafts, resources, obstacles, the tutorials, and the new castle's rooms.
// What other parts may rely on (ids of the base range 1-99; the constants below):
// - Rooms (article = the new castle's room id): 1 throne (grades 1-3, upgrades instant for
//   ThroneUpgradeGold; the editor opens from grade 3), 2 barracks (BarracksPlaces units; grade 2
//   costs BarracksUpgradeGold, more than a new castle holds), 3 training (fighter), 4 production
//   (gold), 5 living room (grade 2 in LivingBuildTime s), 6 workshop, 8 storage (gold and food,
//   grade 2 instant); 7 hospital, sold in the shop (good HospitalGood), built in HospitalBuildTime
//   s, HospitalPlaces patients healed HealValue health every HealInterval s. Each throne grade allows one room of each article of the castle (other parts' too), two
//   storages: the castle holds a second storage (room SecondStorageId) beside the rooms, and two
//   storages stack (a storage of stack size 2 beside size 1).
// - Resources: GOLD, FOOD, DIAMOND described (diamonds unlimited); the new castle holds StartGold,
//   StartFood, StartDiamonds.
// - Units: the kind of unit UnitKind (generated unit 1) with the stats StatsOfUnits; the new
//   castle's units (GameServerStandIn.NewCastleUnits, ids 1 up) each have UnitStatValue of every
//   stat and the fists (default equipment 3) with the default attack (ability 1); the castle heals
//   wounded units CastleHealPerSecond health a second.
// - Equipment: the sword (GameResources.Sword, the battle part's weapon, of its tier SwordTierId)
//   and 2 shield (tier 2, heavy armour of the tank), one of each in the new castle's storage with
//   the shield's look (ShieldViewId); the workshop crafts both. A common item disenchants into
//   DisenchantPieces of craft piece CraftPieceId.
// - Breeding: a pair stands, talks and breeds a second each; a pregnancy lasts PregnancySeconds, a
//   childhood ChildhoodSeconds. Builders: WorkerPrices. Wishes: CheapWishId (WishGold) and
//   DearWishId (more than the castle can hold), LongWishSeconds or ShortWishSeconds each.
// - Happiness: two scale grades, each half the range.
// - Obstacles: 1 stone, 2 tree (one cell, removed in 2 s for 10 gold).
// - The hero (HeroSettings): the throne's grade 2 brings it once the player has passed a point of
//   the default zone (won one); one constellation (HeroConstellationId) holding one relic
//   (HeroRelicId) of three levels that gives the hero the melee attack, a level for warrior tokens
//   (RelicUpgradeTokens, then the top level's RelicTopLevelTokens, more than a game's battles win);
//   one slot, where a new hero wears it at level 1.
// - Tutorials: 2 starts and ends as the game's init completes, when no window is open yet, so it
//   closes and blocks nothing the player opens later; 3 starts when the throne reaches grade 2
//   and closes the windows open then. One step each, which ends once no window is open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Google.ProtocolBuffers;
using Sh;
using Sh.Settings;
using LocationBounds = Sh.Settings.LocationBounds;

namespace GameServer
{
    public static partial class GameResources
    {
        public const int ThroneUpgradeGold = 100;
        public const int BarracksUpgradeGold = 5000;
        public const int StartGold = 1000;
        public const int StartFood = 500;
        public const int StartDiamonds = 100;
        public const int HospitalGood = 1;
        public const int HospitalId = 7;
        public const int HospitalBuildTime = 2;
        public const int MaxThroneGrade = 3;
        public const int ThroneUnits = 6;
        public const int BarracksPlaces = 4;
        public const int LivingUnits = 2;
        public const int TrainingId = 3;
        public const int ProductionId = 4;
        public const int LivingId = 5;
        public const int WorkshopId = 6;
        public const int StorageId = 8;
        public const int TrainSeconds = 3;
        public const int GoldPerHour = 3600;
        public const int LivingUpgradeGold = 100;
        public const int StorageUpgradeGold = 100;
        public const int LivingBuildTime = 2;
        public const int CraftSeconds = 2;
        public const int SecondStorageId = 9;

        /// <summary>
        /// The health that the castle gives each wounded unit a second (at every throne grade): a
        /// battle's scratches heal in a moment, a lost battle's wounds in half a minute (the
        /// hospital heals faster: HealValue).
        /// </summary>
        public const int CastleHealPerSecond = 10;

        /// <summary>
        /// Seconds between two productions of a production room.
        /// </summary>
        public const int ProductionInterval = 2;

        /// <summary>
        /// The rooms of the castle beside the throne and the barracks: a training room, a
        /// production room, a living room, a workshop and a storage, first grade.
        /// </summary>
        static partial void CastleRoomsBase(List<Room> rooms)
        {
            // The throne and the barracks as the base part has them: with the price of their next
            // grade, the throne's capacity, the barracks' places.
            rooms[rooms.FindIndex(room => room.Type == Room.Types.Type.THRONE)] = BaseRoom(1, Room.Types.Type.THRONE, 1, "Throne", 0, ThroneUpgradeGold, 0);
            rooms[rooms.FindIndex(room => room.Type == Room.Types.Type.BARRACKS)] = BaseRoom(2, Room.Types.Type.BARRACKS, 1, "Barracks", 0, BarracksUpgradeGold, BarracksPlaces);
            rooms.Add(BaseRoom(TrainingId, Room.Types.Type.TRAINING, 1, "Training", 0, 0, 2));
            rooms.Add(BaseRoom(ProductionId, Room.Types.Type.PRODUCTION, 1, "Production", 0, 0, 2));
            rooms.Add(BaseRoom(LivingId, Room.Types.Type.LIVING_ROOM, 1, "Living", 0, LivingUpgradeGold, 2));
            rooms.Add(BaseRoom(WorkshopId, Room.Types.Type.WORKSHOP, 1, "Workshop", 0, 0, 2));
            rooms.Add(BaseRoom(StorageId, Room.Types.Type.STORAGE, 1, "Storage", 0, StorageUpgradeGold, 0));
        }

        /// <summary>
        /// A room of the base part: its grade, its build time, the price of its next grade, how
        /// many units work in it, and its type's own part.
        /// </summary>
        private static Room BaseRoom(int id, Room.Types.Type type, int grade, string name, int buildTime, int upgradeGold, int maxWorkers, int stackSize = 1)
        {
            string lid = "LID.Room." + name;
            var room = new Room(id, type, stackSize, grade, lid + ".Name", buildTime, name, lid + ".LongDescription", lid + ".ShortDescription", 0,
                upgradeGold == 0 ? new Resources(new List<Resources.Types.ResourceValue>()) : Price(ResourceType.GOLD, upgradeGold), RoomCellSize, maxWorkers, false, name, null, null, null, null, null);
            switch (type)
            {
                case Room.Types.Type.THRONE:
                    // Room for ThroneUnits units a grade; the throne stores no resources.
                    return room.SetExtension(ThroneRoomArticle.Ext, new ThroneRoomArticle(ThroneUnits * grade, new Resources(new List<Resources.Types.ResourceValue>())));
                case Room.Types.Type.LIVING_ROOM:
                    // Homes for LivingUnits units a grade.
                    return room.SetExtension(LivingRoomArticle.Ext, new LivingRoomArticle(LivingUnits * grade));
                case Room.Types.Type.STORAGE:
                    // The castle's stock: what it holds of gold and food, and how many stored items.
                    return room.SetExtension(StorageArticle.Ext, new StorageArticle(new Resources(new List<Resources.Types.ResourceValue>
                    {
                        new Resources.Types.ResourceValue(ResourceType.GOLD, 5000 * grade), new Resources.Types.ResourceValue(ResourceType.FOOD, 5000 * grade),
                    }), 20 * grade));
                case Room.Types.Type.TRAINING:
                    // Fighters train up to 10 (a few seconds a point), then up to 20.
                    return room.SetExtension(TrainingRoomArticle.Ext, new TrainingRoomArticle(UnitStat.FIGHTER, new List<TrainingRoomArticle.Types.StatTrainDuration>
                    {
                        new TrainingRoomArticle.Types.StatTrainDuration(10, TrainSeconds), new TrainingRoomArticle.Types.StatTrainDuration(20, 2 * TrainSeconds),
                    }));
                case Room.Types.Type.PRODUCTION:
                    // Gold: an hour's production, plus one an hour per treasurer point of the workers;
                    // collected from one coin, up to 100 stored.
                    return room.SetExtension(ProductionArticle.Ext, new ProductionArticle(ResourceType.GOLD,
                        new UnitStatInfluence(UnitStat.TREASURER, 1), GoldPerHour, 100, 1, string.Empty));
                case Room.Types.Type.HOSPITAL:
                    // Gives its patients HealValue health every HealInterval seconds.
                    return GameServerStandIn.Changed(room, "_healSettings", new TimeInterval(HealInterval, HealValue));
            }
            return room;
        }

        /// <summary>
        /// The rooms of the settings beside the castle's first grades: the throne's grades up to
        /// MaxThroneGrade, the barracks' second, two storages stacked, the hospital. A room's
        /// upgrade price is its current grade's UpgradePrice.
        /// </summary>
        public static readonly Room[] FurtherRooms = Enumerable.Range(2, MaxThroneGrade - 1)
            .Select(grade => BaseRoom(1, Room.Types.Type.THRONE, grade, "Throne", 0, grade < MaxThroneGrade ? ThroneUpgradeGold : 0, 0))
            .Concat(new[]
            {
                BaseRoom(2, Room.Types.Type.BARRACKS, 2, "Barracks", 60, 0, BarracksPlaces + 1),
                BaseRoom(LivingId, Room.Types.Type.LIVING_ROOM, 2, "Living", LivingBuildTime, 0, 2),
                BaseRoom(StorageId, Room.Types.Type.STORAGE, 2, "Storage", 0, 0, 0),
                BaseRoom(StorageId, Room.Types.Type.STORAGE, 1, "Storage", 0, StorageUpgradeGold, 0, 2),
                BaseRoom(HospitalId, Room.Types.Type.HOSPITAL, 1, "Hospital", HospitalBuildTime, 0, HospitalPlaces),
            }).ToArray();

        /// <summary>
        /// A room of the settings (any part's) by article, grade and stack size; null where there
        /// is none.
        /// </summary>
        public static Room FindRoom(int id, int grade, int size = 1)
        {
            return Entries.Value.Lists[SettingsTags.Rooms].Cast<Room>().FirstOrDefault(room => room.Id == id && room.Grade == grade && room.StackSize == size);
        }

        /// <summary>
        /// The stats a unit has (a new castle's units have each at UnitStatValue).
        /// </summary>
        public static readonly UnitStat[] StatsOfUnits =
        {
            UnitStat.FIGHTER, UnitStat.HEALTH, UnitStat.SPEED, UnitStat.TREASURER, UnitStat.BLACKSMITH, UnitStat.COOK, UnitStat.HAPPINESS,
        };

        public const int UnitStatValue = 5;

        /// <summary>
        /// The kind of unit that comes to the castle: first potential, each stat from 1 to 10, men
        /// and women alike.
        /// </summary>
        public static readonly GeneratedUnit UnitKind = new GeneratedUnit(1, new IntRange(0),
            StatsOfUnits.Select(stat => new StatInterval(stat, new FloatRandom(new FloatRange(1, 10), 1))).ToList(),
            new List<SexWeight> { new SexWeight(Sex.MALE, 1), new SexWeight(Sex.FEMALE, 1) });

        /// <summary>
        /// Equipment: the sword (the battle part's, of its own tier), 2 a shield (armour, common,
        /// of its own tier 2); a new castle stores one of each. 3 the fists, every unit's default
        /// equipment (tier 3). A weapon's entry carries the default attack (EquipmentEntryOf).
        /// </summary>
        public static readonly Equipment[] Equipments =
        {
            Sword(),
            new Equipment(2, EquipmentType.ARMOR_EQUIPMENT, Rarity.COMMON, "shield", null, 1, NoParameters, 2, true, BattleClassType.TANK, new IntRange(1), null, null),
        };

        public static readonly Equipment Fists = new Equipment(3, EquipmentType.WEAPON_EQUIPMENT, Rarity.COMMON, "fists", null, 1, NoParameters, 3, true, null, new IntRange(1), null, null);

        private static EquipmentParameters NoParameters
        {
            get { return new EquipmentParameters(0, null, null, null, null); }
        }

        /// <summary>
        /// The default attack (ability 1: a blow of 1 to 2 physical damage) that weapons carry;
        /// the battle part owns abilities, this is the least the units need to hold a weapon.
        /// </summary>
        public const int DefaultAttackId = 1;

        /// <summary>
        /// An equipment's entry of its own tier; a weapon's with the default attack.
        /// </summary>
        public static EquipmentEntry EquipmentEntryOf(Equipment equipment)
        {
            var attack = new ParameterEntry(ParameterEntry.Types.Type.ABILITY_PARAMETER).SetExtension(AbilityParameterEntry.Ext,
                new AbilityParameterEntry(new AbilityEntry(DefaultAttackId, null, null, null).SetExtension(DefaultAttackAbilityEntry.Ext,
                    new DefaultAttackAbilityEntry(new List<VariableDamage> { new VariableDamage(DamageType.PHYSICAL, new IntRange(1, 2)) }))));
            return new EquipmentEntry(equipment.Id, equipment.Id,
                _parameters: equipment.Type == EquipmentType.WEAPON_EQUIPMENT ? new List<ParameterEntry> { attack } : null);
        }

        /// <summary>
        /// The workshop's crafts: a sword and a shield for gold, CraftSeconds each; what a craft
        /// gives is the equipment of its element's id.
        /// </summary>
        public static readonly CraftRules WorkshopCrafts = new CraftRules(WorkshopId, 1, "craft", "LID.Workshop.Header", "LID.Workshop.Description",
            new List<CraftRules.Types.CraftElementGroup>
            {
                new CraftRules.Types.CraftElementGroup("weapons", "LID.Workshop.Weapons", Equipments.Select(equipment =>
                    new CraftRules.Types.CraftElement(equipment.Id, equipment.Rarity, new IntRange(0, 100), equipment.TierTag, null, Price(ResourceType.GOLD, 50), CraftSeconds)).ToList()),
            });

        /// <summary>
        /// The shop's goods of the base part: the hospital, sold in the economy category for
        /// nothing.
        /// </summary>
        public static readonly ShopGood[] Goods =
        {
            new ShopGood(HospitalGood, ShopGood.Types.Type.ROOM_GOOD, new Resources(new List<Resources.Types.ResourceValue>()),
                    CategoryType.ECONOMY_CATEGORY, null, null, null, null, null, null)
                .SetExtension(RoomGood.Ext, new RoomGood(HospitalId, 1, 1, null, null)),
        };

        /// <summary>
        /// A good of the shop (any part's) by id; null where there is none.
        /// </summary>
        public static ShopGood FindGood(int id)
        {
            return ((IEnumerable<ShopGood>) Entries.Value.Values[typeof(Shop)]["_goods"]).FirstOrDefault(candidate => candidate.Id == id);
        }

        /// <summary>
        /// The graphics of the base part's rooms, the units' skeletons and the units' ways.
        /// </summary>
        static partial void FilesBase(Dictionary<string, byte[]> files)
        {
            foreach (Room room in Rooms.Concat(FurtherRooms).Where(room => room.Id > 2 && room.Id < 100))
            {
                files[RoomBundleName(room)] = RoomBundle(room);
            }
            UnitSkeletons(files);
            files["assets/waypoints/waypoints.bytes"] = Waypoints();
        }

        /// <summary>
        /// The ways of the units in the rooms (PathsContainer), by the rooms' graphics names (their
        /// prefab names): two a room, each from the back door at the room's middle to a place left
        /// or right of it on the walking plane, relative to the room.
        /// </summary>
        private static byte[] Waypoints()
        {
            var memory = new MemoryStream();
            using (var writer = new BinaryWriter(memory, Encoding.ASCII))
            {
                List<Room> rooms = Rooms.Concat(FurtherRooms).GroupBy(room => room.PrefabName).Select(group => group.First()).ToList();
                writer.Write(rooms.Count);
                foreach (Room room in rooms)
                {
                    writer.Write((byte) room.PrefabName.Length);
                    writer.Write(Encoding.ASCII.GetBytes(room.PrefabName));
                    float middle = room.CellSize * room.StackSize;
                    writer.Write((byte) 2);
                    foreach (float place in new[] { middle - 1, middle + 1 })
                    {
                        writer.Write((byte) 2);
                        writer.Write((byte) 0);
                        WritePoint(writer, middle, 1f);
                        writer.Write(Sh.Waypoints.Point.IS_ENDPOINT);
                        WritePoint(writer, place, 1.3f);
                        // No animations of its own; facing left (0).
                        writer.Write((byte) 0);
                        writer.Write((byte) 0);
                    }
                }
            }
            return memory.ToArray();
        }

        private static void WritePoint(BinaryWriter writer, float x, float z)
        {
            writer.Write(x);
            writer.Write(0.2f);
            writer.Write(z);
        }

        /// <summary>
        /// The skeletons of the hero and the units (a man, a woman, a boy and a girl).
        /// </summary>
        private static void UnitSkeletons(Dictionary<string, byte[]> files)
        {
            SkeletonBundles(files, "hero");
            foreach (Sex sex in new[] { Sex.MALE, Sex.FEMALE })
            {
                SkeletonBundles(files, Sh.Animations.AnimationUtils.GetSkeletonModelName(sex, false));
                SkeletonBundles(files, Sh.Animations.AnimationUtils.GetSkeletonModelName(sex, true));
            }
        }

        public const int HeroConstellationId = 1;
        public const int HeroRelicId = 1;

        /// <summary>
        /// The warrior tokens that the relic's level 2 costs.
        /// </summary>
        public const int RelicUpgradeTokens = 10;

        /// <summary>
        /// The warrior tokens that the relic's top level costs: more than a game's battles win.
        /// </summary>
        public const int RelicTopLevelTokens = 1000;

        /// <summary>
        /// The hero: it comes once the player has passed a point of the default zone (the throne's
        /// construction then brings it); one constellation, its tokens the warrior's, holding one
        /// relic of three levels (level 2 for RelicUpgradeTokens, 3 for RelicTopLevelTokens, no relic card) whose
        /// effect is the melee attack (the battle part's); one default slot, where a new hero wears
        /// the relic at level 1.
        /// </summary>
        public static readonly Hero HeroSettings = new Hero("LID.Hero.DefaultName", new List<Restriction>
        {
            new Restriction(Restriction.Types.Type.PVE_COMPLETED_COUNT, null, "LID.Hero.Restriction").SetExtension(PveCompletedCountRestriction.Ext, new PveCompletedCountRestriction(ZoneId, 1)),
        }, new List<Constellation>
        {
            new Constellation(HeroConstellationId, "LID.Hero.Constellation", ResourceType.HERO_TOKEN_WARRIOR, new IntColor(255, 255, 255, null),
                new IntColor(0, 0, 0, null), new ConstellationMapView(1, null, null, null), "LID.Hero.Tokens", "warrior", new List<ConstellationItem>
                {
                    new ConstellationItem(HeroRelicId, ConstellationItem.Types.Type.RELIC, "LID.Hero.Relic", "relic", "LID.Hero.Relic.Description", new Pair(0, 0),
                        Enumerable.Range(1, 3).Select(level => new ConstellationItemLevelInfo(level, Price(ResourceType.HERO_TOKEN_WARRIOR, level < 3 ? RelicUpgradeTokens : RelicTopLevelTokens), 10 * level,
                            new ConstellationEffect(ConstellationEffect.Types.Type.OBJECT_ABILITY).SetExtension(ObjectAbilityEffect.Ext,
                                new ObjectAbilityEffect(new AbilityRef(MeleeAttackId, 1), new ObjectAbilityUsage(ObjectAbilityUsageType.NO_SPECIAL_USAGE, null, null))), null)).ToList())
                        .SetExtension(Relic.Ext, new Relic(Hero.Types.SlotType.DEFAULT, Price(ResourceType.GOLD, 10),
                            Enumerable.Range(1, 3).Select(level => new Relic.Types.CardsByLevel(level, level == 1 ? 1 : 0)).ToList(), "LID.Hero.Relic.Usage")),
                }),
        }, new List<Hero.Types.SlotCount> { new Hero.Types.SlotCount(Hero.Types.SlotType.DEFAULT, 1) },
            new Hero.Types.InitialState(new List<Hero.Types.InitialItem> { new Hero.Types.InitialItem(HeroRelicId, 1, 0) }));

        static partial void SettingsBase(SettingsEntries settings)
        {
            foreach (Room room in FurtherRooms)
            {
                settings.Add(SettingsTags.Rooms, room);
            }

            // What each throne grade allows: one room of each article of the castle and the
            // hospital, two storages; the throne up to its last grade, the others up to grade 2.
            // The castle heals its wounded units CastleHealPerSecond health a second.
            List<int> articles = Rooms.Select(room => room.Id).Concat(new[] { HospitalId }).Distinct().ToList();
            for (int level = 1; level <= MaxThroneGrade; level++)
            {
                settings.Add(SettingsTags.ThroneRoom, new ThroneRoomRestriction(level, new TimeInterval(1, CastleHealPerSecond),
                    articles.Select(id => new RoomLimits(id, id == StorageId ? 2 : 1, id == 1 ? MaxThroneGrade : 2)).ToList()));
            }

            // The castle's bounds at each throne grade: the ground row holds every castle room, the
            // second storage, a free spot for one more and the obstacles' cells; a few rows above it.
            settings.Set(new LocationBounds(0, 0, 0, Enumerable.Range(1, MaxThroneGrade)
                .Select(grade => new LocationBounds.Types.SizeFromThroneDependency(grade, (Rooms.Length + 3) * RoomCellSize, 6)).ToList()));
            // Two happiness scale grades, each half the range; at each throne grade one point lost
            // an hour while online.
            settings.Set(new Happiness(0, 100,
                new List<HappinessScaleGrade> { new HappinessScaleGrade(0, 50, string.Empty, null, null), new HappinessScaleGrade(50, 100, string.Empty, null, null) },
                Enumerable.Range(1, MaxThroneGrade).Select(grade => new HappinessByThroneLevel(grade, new IntervalValue(3600, 1), null)).ToList(),
                null));
            // The upgrade dialog's premium offer shows from a throne grade the castle never reaches.
            settings.SetValue(typeof(GlobalSettings), "_premiumSettings", new PremiumSettings(MaxThroneGrade + 1));
            settings.SetValue(typeof(GlobalSettings), "_roomProductionInterval", ProductionInterval);
            // A unit's potential caps what it trains to: the first (0, a new unit's) up to 20, the next up to 30.
            settings.SetValue(typeof(GlobalSettings), "_potentials", new List<Potential> { new Potential(0, 20, null), new Potential(1, 30, 50) });

            // The units' stats (each up to 100, health without a ceiling), and the one kind of unit
            // that comes to the castle.
            foreach (UnitStat stat in StatsOfUnits)
            {
                string lid = "LID.UnitStat." + stat;
                settings.Add(SettingsTags.UnitStats, new UnitStatDescription(stat, lid + ".Name", 0, stat == UnitStat.HEALTH, stat == UnitStat.HEALTH ? (float?) null : 100,
                    stat.ToString().ToLower(), null, lid + ".Description"));
            }
            settings.Set(new UnitsSettings(60, new List<GeneratedUnit> { UnitKind }));

            settings.Set(HeroSettings);
            foreach (ResourceType type in new[] { ResourceType.GOLD, ResourceType.FOOD, ResourceType.DIAMOND, ResourceType.HERO_TOKEN_WARRIOR })
            {
                string lid = "LID.Resource." + type;
                settings.Add(SettingsTags.Resources, new ResourceDescription(type, lid + ".Name", type.ToString().ToLower(), 0,
                    type == ResourceType.DIAMOND, lid + ".Description", null, null, null));
            }

            settings.SetValue(typeof(Shop), "_goods", Goods.ToList());
            settings.SetValue(typeof(Shop), "_categories", new List<CategoryDescription> { new CategoryDescription("LID.Shop.Economy", CategoryType.ECONOMY_CATEGORY) });

            settings.Add(SettingsTags.Abilities, ((Ability) Filled(typeof(Ability), 0, new HashSet<Type>(),
                    new Dictionary<string, object> { { "_id", DefaultAttackId }, { "_type", Ability.Types.Type.DEFAULT_ATTACK } }))
                .SetExtension(DefaultAttackAbility.Ext, new DefaultAttackAbility(null, null, string.Empty, null, null)));
            settings.Add(SettingsTags.DefaultEquipments, Fists);
            // Each equipment's tier (the sword's is the battle part's).
            foreach (Equipment equipment in Equipments.Concat(new[] { Fists }))
            {
                if (equipment != Fists)
                {
                    settings.Add(SettingsTags.Equipments, equipment);
                }
                if (equipment.Id == SwordId)
                {
                    continue;
                }
                settings.Add(SettingsTags.EquipmentTiers, new EquipmentTier(equipment.Id, equipment.TierTag, equipment.TierTag, null, null, string.Empty, null,
                    equipment.Type == EquipmentType.ARMOR_EQUIPMENT ? ArmorType.HEAVY_ARMOR : (ArmorType?) null, "LID.Equipment." + equipment.TierTag, null, null, string.Empty, null));
            }
            settings.Add(SettingsTags.CraftRules, WorkshopCrafts);

            // Obstacles: a stone and a tree, one cell wide, removed in a few seconds for gold.
            settings.Add(SettingsTags.Obstacles, new Obstacle(1, "LID.Obstacle.Stone", 2, Price(ResourceType.GOLD, 10), "Stone", 1));
            settings.Add(SettingsTags.Obstacles, new Obstacle(2, "LID.Obstacle.Tree", 2, Price(ResourceType.GOLD, 10), "Tree", 1));

            // The new player's tutorial, started with the game, and one that the throne's second
            // grade starts; each has one step that ends once no window is open, and leaves the
            // location's state as it is.
            settings.Set(new TutorialSettings(new List<Sh.Settings.Tutorial>
            {
                BaseTutorial(2, new Trigger(Trigger.Types.Type.ON_START_GAME)),
                BaseTutorial(3, new Trigger(Trigger.Types.Type.ON_CONSTRUCTION_COMPLETE)
                    .SetExtension(TriggerConstructionComplete.Ext, new TriggerConstructionComplete(Room.Types.Type.THRONE, null, 2))),
            }));
            SettingsCare(settings);
        }

        private static Sh.Settings.Tutorial BaseTutorial(int id, Trigger trigger)
        {
            return new Sh.Settings.Tutorial(id, new List<Trigger> { trigger }, new List<TutorialStep>
            {
                new TutorialStep(1, TutorialShowUiState.TUTORIAL_UI_ALL, new List<TutorialActionsContainer>
                {
                    new TutorialActionsContainer(new List<TutorialAction> { new TutorialAction(TutorialAction.Types.Type.TUTORIAL_WAIT_CLOSE_ALL_WINDOWS) }),
                }, null),
            }, null, false, null);
        }

        // ---- The hospital, breeding, workers, wishes, disenchanting and looks ----------------

        /// <summary>
        /// The hospital's places, and the health it gives each patient back every HealInterval
        /// seconds.
        /// </summary>
        public const int HospitalPlaces = 2, HealInterval = 1, HealValue = 25;

        /// <summary>
        /// How long a pregnancy and a childhood last, in seconds: a pregnancy outlasts a unit's
        /// walk across the castle's rooms, so a mother paired on her way to the living room is
        /// due there.
        /// </summary>
        public const int PregnancySeconds = 20, ChildhoodSeconds = 4;

        /// <summary>
        /// The diamonds a builder costs by the builders the castle has (a new castle has two): the
        /// third 30, the fourth 40, the fifth 1000; no sixth.
        /// </summary>
        public static readonly GlobalSettings.Types.WorkerDiamondPrice[] WorkerPrices =
        {
            new GlobalSettings.Types.WorkerDiamondPrice(2, 30), new GlobalSettings.Types.WorkerDiamondPrice(3, 40), new GlobalSettings.Types.WorkerDiamondPrice(4, 1000),
        };

        public const int CheapWishId = 1, DearWishId = 2;

        /// <summary>
        /// The units' wishes: 1 for WishGold gold, 2 for more gold than a storage holds.
        /// </summary>
        public const int WishGold = 10, DearWishGold = 100000;

        public static readonly Wish[] Wishes =
        {
            new Wish(CheapWishId, null, "LID.Wish.Cheap", Price(ResourceType.GOLD, WishGold)),
            new Wish(DearWishId, null, "LID.Wish.Dear", Price(ResourceType.GOLD, DearWishGold)),
        };

        /// <summary>
        /// The happiness a fulfilled wish brings and a failed one costs.
        /// </summary>
        public const int WishHappiness = 5;

        /// <summary>
        /// Seconds a wish lasts: most wishes long, one short.
        /// </summary>
        public const int LongWishSeconds = 70, ShortWishSeconds = 20;

        /// <summary>
        /// Seconds without the player's action after which a game's castle is idle and its units
        /// wish (the game sends a ping after 15 s without a command).
        /// </summary>
        public const int IdleSeconds = 10;

        /// <summary>
        /// The count of the craft piece (the items part's, CraftPieceId) that a disenchanted common
        /// item gives; the shield's look (of its tier, 2), one of which a new castle stores.
        /// </summary>
        public const int DisenchantPieces = 2, ShieldViewId = 2;

        public static readonly EquipmentDisenchant[] Disenchants =
        {
            new EquipmentDisenchant(Rarity.COMMON, new List<PiecePack> { new PiecePack(CraftPieceId, DisenchantPieces) }),
        };

        /// <summary>
        /// An equipment of the base part's (the sword included) or the fists, by id; null for
        /// another.
        /// </summary>
        public static Equipment EquipmentOf(int id)
        {
            return Equipments.Concat(new[] { Fists }).FirstOrDefault(equipment => equipment.Id == id);
        }

        /// <summary>
        /// The settings of the hospital (its heal settings: BaseRoom), breeding, workers, wishes,
        /// disenchanting and looks: a pair stands, talks and breeds a second each; the worker
        /// prices; the wishes; the disenchanting of common items; the tank's
        /// battle class, whose heavy armour the shield is, and the shield's look.
        /// </summary>
        private static void SettingsCare(SettingsEntries settings)
        {
            settings.Set(new BreedingSettings(1, 1, 1, null));
            settings.SetValue(typeof(GlobalSettings), "_workerDiamondPrices", WorkerPrices.ToList());
            foreach (Wish wish in Wishes)
            {
                settings.Add(SettingsTags.Wishes, wish);
            }
            foreach (EquipmentDisenchant disenchant in Disenchants)
            {
                settings.Add(SettingsTags.DisenchantSettings, disenchant);
            }
            settings.Add(SettingsTags.BattleClasses, new BattleClass(BattleClassType.TANK, "LID.BattleClass.Tank", "tank", "LID.BattleClass.Tank.Description"));
            settings.Add(SettingsTags.EquipmentViews, new EquipmentView(ShieldViewId, 2, "LID.EquipmentView.Shield", null));
        }
    }
}
