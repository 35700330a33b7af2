// Part of the game server stand-in: the items part's settings (ids 500-599): the gemstone
// room, the spell factory, the spell upgrade factory and the trophy room (sold in the shop for
// nothing, built at once, one of each at every throne grade, with free ground for them left of the
// throne), the gems and gem dust, a craft piece the gemstone room diffuses into dust, runes, spells
// and their abilities, trophies and pedestals.
// What other parts may rely on:
// - Rooms (article = shop good): 500 gemstone room, 501 spell factory (SpellCapacity spells,
//   BattleSlots battle slots), 502 spell upgrade factory, 503 trophy room.
// - Gems: 510 damage, 511 armour (common, levels at 100 and 250 experience, InsertGold to insert,
//   ExtractGold to take out, a gold an experience point), 512 a damage gem of the next rarity (what
//   a modification makes of a damage gem); each gem dust gives DustExperience an item (each finer
//   kind more). Craft piece 520 diffuses in a second into DustPerPiece common dust for DiffuseGold.
//   The new castle stores a sword with two damage gem slots (GemSword) and a second sword
//   (SecondSword).
// - Runes: 530, 531 of the weapon group 535 (the default attack becomes the melee attack), 532 of
//   the armour group 536.
// - Spells of the factory 501, upgraded in 502: 550 a fireball (every enemy), 551 a lightning (the
//   enemy with most health), each for gold, SpellSeconds to make or upgrade; 552 a meteor that no
//   castle can pay. Their abilities (560-562) are blows of magical damage.
// - Trophies 570, 571 (two grades each); the trophy room's pedestals 1 and 2 open from the start,
//   3 and 4 sold for CheapPedestalDiamonds and DearPedestalDiamonds (more than a new castle holds).
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Sh;
using Sh.Settings;
using LocationBounds = Sh.Settings.LocationBounds;
using Shop = Sh.Settings.Shop;

namespace GameServer
{
    public static partial class GameResources
    {
        public const int GemstoneRoomId = 500, SpellFactoryId = 501, SpellUpgradeFactoryId = 502, TrophyRoomId = 503;
        public const int DamageGemId = 510, ArmorGemId = 511, RareDamageGemId = 512;
        public const int CraftPieceId = 520;
        public const int WeaponRuneId = 530, StrongWeaponRuneId = 531, ArmorRuneId = 532, WeaponRuneGroupId = 535, ArmorRuneGroupId = 536;
        public const int FireballId = 550, LightningId = 551, MeteorId = 552;
        public const int FirstTrophyId = 570, SecondTrophyId = 571;
        public const int CheapPedestalId = 3, DearPedestalId = 4;
        public const int InsertGold = 10, ExtractGold = 20, DustExperience = 10, DustPerPiece = 3, DiffuseGold = 5;
        public const int SpellCapacity = 6, BattleSlots = 2, SpellSeconds = 3, SpellUpgradeGold = 100;
        public const int CheapPedestalDiamonds = 10, DearPedestalDiamonds = 1000;

        /// <summary>
        /// The rooms of the items part, first grade, built at once, drawn as rooms of the castle
        /// whose graphics and units' ways the stand-in serves (the workshop, the training room, the
        /// hospital); the spell factory with its capacity and battle slots.
        /// </summary>
        public static readonly Room[] ItemRooms =
        {
            ItemRoom(GemstoneRoomId, Room.Types.Type.GEMSTONE_ROOM, "Gemstones", "Workshop"),
            ItemRoom(SpellFactoryId, Room.Types.Type.SPELL_FACTORY, "SpellFactory", "Workshop").SetExtension(SpellFactoryArticle.Ext, new SpellFactoryArticle(SpellCapacity, BattleSlots)),
            ItemRoom(SpellUpgradeFactoryId, Room.Types.Type.SPELL_UPGRADE_FACTORY, "SpellUpgradeFactory", "Training"),
            ItemRoom(TrophyRoomId, Room.Types.Type.TROPHY_ROOM, "Trophies", "Hospital"),
        };

        private static Room ItemRoom(int id, Room.Types.Type type, string name, string graphics)
        {
            string lid = "LID.Room." + name;
            return new Room(id, type, 1, 1, lid + ".Name", 0, graphics, lid + ".LongDescription", lid + ".ShortDescription", 0,
                new Resources(new List<Resources.Types.ResourceValue>()), RoomCellSize, 2, false, graphics, null, null, null, null, null);
        }

        /// <summary>
        /// A gem's bonus at a level: the fighter stat raised by the level.
        /// </summary>
        private static ParameterEntry FighterBonus(int value)
        {
            return new ParameterEntry(ParameterEntry.Types.Type.STAT_PARAMETER).SetExtension(StatParameterEntry.Ext,
                new StatParameterEntry(new StatValueModifier(UnitStat.FIGHTER, new ValueModifier(value, null, null, null, null))));
        }

        private static Gemstone Gem(int id, Gemstone.Types.GemstoneType type, Rarity rarity, string name)
        {
            string lid = "LID.Gemstone." + name;
            return new Gemstone(id, type, rarity, Price(ResourceType.GOLD, 1), Price(ResourceType.GOLD, 10), 0.5f, lid, "gem" + id, lid + ".Short", string.Empty,
                Price(ResourceType.GOLD, InsertGold), Price(ResourceType.GOLD, ExtractGold), new List<Gemstone.Types.GemstoneLevel>
                {
                    new Gemstone.Types.GemstoneLevel(1, 100, FighterBonus(1), null, 1),
                    new Gemstone.Types.GemstoneLevel(2, 250, FighterBonus(2), null, 2),
                });
        }

        /// <summary>
        /// The gems, every gem dust's experience (finer dust more), and the craft piece's diffusion
        /// (a second a piece).
        /// </summary>
        public static readonly GemstoneSettings Gems = new GemstoneSettings(
            new List<Gemstone>
            {
                Gem(DamageGemId, Gemstone.Types.GemstoneType.DAMAGE, Rarity.COMMON, "Damage"),
                Gem(ArmorGemId, Gemstone.Types.GemstoneType.ARMOR, Rarity.COMMON, "Armor"),
                Gem(RareDamageGemId, Gemstone.Types.GemstoneType.DAMAGE, Rarity.UNCOMMON, "RareDamage"),
            },
            ResourceTypeExtensions.GetGemDustsCollection().Reverse()
                .Select((dust, i) => new GemstoneSettings.Types.ResourceGemstoneExperience(dust, DustExperience * (i + 1))).ToList(),
            null,
            new List<CraftPieceDiffuseSettings>
            {
                new CraftPieceDiffuseSettings(CraftPieceId, Price(ResourceType.GOLD, DiffuseGold), Price(ResourceType.GEM_DUST_COMMON, DustPerPiece),
                    new ConvertCoefficient(ResourceType.GOLD, 1f, ConvertCoefficient.Types.FunctionType.LINEAR, null)),
            },
            null);

        /// <summary>
        /// The sword as the server makes it with gem slots: two for damage gems.
        /// </summary>
        public static EquipmentEntry GemSword()
        {
            return GameServerStandIn.Changed(EquipmentEntryOf(Sword()), "_gemstoneSlots",
                new List<Gemstone.Types.GemstoneType> { Gemstone.Types.GemstoneType.DAMAGE, Gemstone.Types.GemstoneType.DAMAGE });
        }

        /// <summary>
        /// A second sword, its attack drawn a point stronger (2 to 3) than the first's, so that it
        /// stacks with no other: the runes job's units wear two swords.
        /// </summary>
        public static EquipmentEntry SecondSword()
        {
            var attack = new ParameterEntry(ParameterEntry.Types.Type.ABILITY_PARAMETER).SetExtension(AbilityParameterEntry.Ext,
                new AbilityParameterEntry(new AbilityEntry(DefaultAttackId, null, null, null).SetExtension(DefaultAttackAbilityEntry.Ext,
                    new DefaultAttackAbilityEntry(new List<VariableDamage> { new VariableDamage(DamageType.PHYSICAL, new IntRange(2, 3)) }))));
            return GameServerStandIn.Changed(EquipmentEntryOf(Sword()), "_parameters", new List<ParameterEntry> { attack });
        }

        /// <summary>
        /// The runes: two of the weapon group, which turns the default attack into the melee
        /// attack, and one of the armour group.
        /// </summary>
        public static readonly RuneSettings Runes = new RuneSettings(
            new List<Rune>
            {
                new Rune(WeaponRuneId, WeaponRuneGroupId, 1, Rarity.COMMON, null),
                new Rune(StrongWeaponRuneId, WeaponRuneGroupId, 2, Rarity.UNCOMMON, null),
                new Rune(ArmorRuneId, ArmorRuneGroupId, 1, Rarity.COMMON, null),
            },
            new List<RuneTransformationGroup>
            {
                new RuneTransformationGroup(WeaponRuneGroupId, BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE, "LID.Rune.Weapon", "runeWeapon", "runeWeaponSmall",
                    EquipmentType.WEAPON_EQUIPMENT, new List<RuneAbilityTransformation> { new RuneAbilityTransformation(DefaultAttackId, MeleeAttackId) }),
                new RuneTransformationGroup(ArmorRuneGroupId, BattleClassType.UNKNOWN_BATTLE_CLASS_TYPE, "LID.Rune.Armor", "runeArmor", "runeArmorSmall",
                    EquipmentType.ARMOR_EQUIPMENT, new List<RuneAbilityTransformation> { new RuneAbilityTransformation(DefaultAttackId, MeleeAttackId) }),
            });

        /// <summary>
        /// A spell of the factory, made for its price in SpellSeconds; its second grade costs
        /// SpellUpgradeGold and as long to reach in the upgrade factory.
        /// </summary>
        private static Spell CreateSpell(int id, string name, int price)
        {
            return new Spell(id, "LID.Spell." + name, name.ToLower(), id + 10, SpellFactoryId, 1, SpellUpgradeFactoryId, true, true, new List<Spell.Types.Grade>
            {
                new Spell.Types.Grade(1, Price(ResourceType.GOLD, price), new Resources(new List<Resources.Types.ResourceValue>()), 0, SpellSeconds, 0, 1),
                new Spell.Types.Grade(2, Price(ResourceType.GOLD, price), Price(ResourceType.GOLD, SpellUpgradeGold), 0, SpellSeconds, SpellSeconds, 1),
            });
        }

        public static readonly Spell[] Spells =
        {
            CreateSpell(FireballId, "Fireball", 50),
            CreateSpell(LightningId, "Lightning", 60),
            CreateSpell(MeteorId, "Meteor", 100000),
        };

        /// <summary>
        /// A spell's ability: a blow of damage at each grade (the fireball's on every enemy around
        /// its target), reaching the whole field. The player's blows are not corrected by armour
        /// (as the player's object's attacks are not), so they deal what the settings give.
        /// </summary>
        private static Ability SpellAbility(int id, TargetSettings target, float? area, int damage, int gradeDamage)
        {
            var ability = new Ability(id, Ability.Types.Type.CHANGE_HEALTH, 0, 1f, new List<TargetSettings> { target }, 100f, area, null, null, null, null, null,
                null, null, "LID.Ability." + id, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null);
            Func<int, DamageValueModifierGroup> grade = value => new DamageValueModifierGroup(new List<DamageValueModifier>
            {
                new DamageValueModifier(DamageType.MAGICAL, new ValueModifier(value, null, null, null, null)),
            });
            return ability.SetExtension(ChangeHealthAbility.Ext, new ChangeHealthAbility(new List<DamageValueModifierGroup> { grade(damage), grade(gradeDamage) },
                null, null, null, null, null, null, null, null, null, null));
        }

        public static readonly Ability[] SpellAbilities =
        {
            SpellAbility(FireballId + 10, new TargetSettings(false, TargetType.DISTANCE, TargetTypeTeam.ENEMY, TargetTypeGrade.LEAST), 100f, 20, 25),
            SpellAbility(LightningId + 10, new TargetSettings(false, TargetType.HEALTHY, TargetTypeTeam.ENEMY, TargetTypeGrade.MOST), null, 30, 40),
            SpellAbility(MeteorId + 10, new TargetSettings(false, TargetType.DISTANCE, TargetTypeTeam.ENEMY, TargetTypeGrade.LEAST), 100f, 500, 600),
        };

        /// <summary>
        /// A spell's ability entry at a grade, as the game's own generator makes it.
        /// </summary>
        public static AbilityEntry SpellAbilityEntry(Spell spell, int grade)
        {
            _ = Generators.Value;
            return Sh.ServerInteraction.OfflineMode.Generators.OfflineDataGenerator.GenerateAbilityEntry(SpellAbilities.First(ability => ability.Id == spell.AbilityId), grade,
                Sh.ServerInteraction.OfflineMode.Generators.GeneratorStrategy.Max);
        }

        private static Sh.Settings.Trophy CreateTrophy(int id)
        {
            string lid = "LID.Trophy." + id;
            return new Sh.Settings.Trophy(id, Enumerable.Range(1, 2).Select(grade =>
                new TrophyGrade(grade, lid + ".Condition", lid + ".Name", lid + ".Description", "trophy" + id, "trophy" + id + "_" + grade, null, Rarity.COMMON)).ToList(),
                id, Sh.Settings.Trophy.Types.VisibilityState.VISIBLE, null);
        }

        private static Pedestal CreatePedestal(int id, int diamonds)
        {
            return new Pedestal(id, new List<Restriction>(), diamonds == 0 ? null : Price(ResourceType.DIAMOND, diamonds),
                diamonds == 0 ? Pedestal.Types.PedestalUnlockType.THRONE_ROOM_LEVEL : Pedestal.Types.PedestalUnlockType.FACEBOOK_POST_OR_PURCHASE);
        }

        public static readonly TrophySettings Trophies = new TrophySettings(new List<Sh.Settings.Trophy> { CreateTrophy(FirstTrophyId), CreateTrophy(SecondTrophyId) },
            new List<Pedestal> { CreatePedestal(1, 0), CreatePedestal(2, 0), CreatePedestal(CheapPedestalId, CheapPedestalDiamonds), CreatePedestal(DearPedestalId, DearPedestalDiamonds) });

        static partial void SettingsItems(SettingsEntries settings)
        {
            // The rooms, sold in the shop's economy category for nothing; each throne grade allows
            // one of each.
            foreach (Room room in ItemRooms)
            {
                settings.Add(SettingsTags.Rooms, room);
            }
            settings.Join(typeof(Shop), "_goods", ItemRooms.Select(room => new ShopGood(room.Id, ShopGood.Types.Type.ROOM_GOOD,
                    new Resources(new List<Resources.Types.ResourceValue>()), CategoryType.ECONOMY_CATEGORY, null, null, null, null, null, null)
                .SetExtension(RoomGood.Ext, new RoomGood(room.Id, 1, 1, null, null))));
            List<IMessageLite> thrones = settings.Lists[SettingsTags.ThroneRoom];
            for (int i = 0; i < thrones.Count; i++)
            {
                var throne = (ThroneRoomRestriction) thrones[i];
                thrones[i] = GameServerStandIn.Changed(throne, "_limits", throne.LimitsList.Concat(ItemRooms.Select(room => new RoomLimits(room.Id, 1, 1))).ToList());
            }
            // Free ground for them: the castle reaches as far left of the throne as they are wide
            // (new rooms stand beside the rooms there are, and obstacles lie right of them).
            var bounds = (LocationBounds) settings.Sections[typeof(LocationBounds)];
            settings.Set(GameServerStandIn.Changed(bounds, "_topMinX", -ItemRooms.Length * RoomCellSize));

            settings.Set(Gems);
            foreach (ResourceType dust in ResourceTypeExtensions.GetGemDustsCollection())
            {
                string lid = "LID.Resource." + dust;
                settings.Add(SettingsTags.Resources, new ResourceDescription(dust, lid + ".Name", dust.ToString().ToLower(), 0, true, lid + ".Description", null, null, null));
            }
            settings.Add(SettingsTags.CraftPieces, new CraftPiece(CraftPieceId, "LID.CraftPiece.Gem", "craftPiece", "craftPieceSmall", Rarity.COMMON,
                "LID.CraftPiece.Gem.Description", "LID.CraftPiece.Gem.Short", "LID.CraftPiece.Gem.HowToGet", null, 1));
            settings.Set(Runes);
            // The damage types that the runes' and spells' abilities show.
            foreach (DamageType type in new[] { DamageType.PHYSICAL, DamageType.MAGICAL })
            {
                settings.Add(SettingsTags.DamageType, new DamageTypeDescription(type, "LID.DamageType." + type, type.ToString().ToLower(), "LID.DamageType." + type + ".PerSecond"));
            }
            foreach (Spell spell in Spells)
            {
                settings.Add(SettingsTags.Spells, spell);
            }
            foreach (Ability ability in SpellAbilities)
            {
                settings.Add(SettingsTags.Abilities, ability);
            }
            settings.Set(Trophies);
        }
    }
}
