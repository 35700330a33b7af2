// Part of the game server stand-in: the battle part's settings and files, in their plainest
// working form. The default travel zone (id 1) with its PvE points and an invasion point, the
// mobs that hold them, the melee attack that units and mobs strike with (through the sword, a
// default weapon, with its tier and view), each PvE point's reward (a reward pack of its own, of
// id PointRewardPackId), stat descriptions, the battle duration and the fighter
// level's hidden stats, the invasion, the arsenal room; the battlegrounds' bundles as blank
// placeholders, the fighters' and mobs' skeletons (no bones, their animations), and the battle's
// music and sounds in the audio lists; the rewarded video that recovers a lost battle, and the
// captcha.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Sh;
using Sh.Settings;

namespace GameServer
{
    public static partial class GameResources
    {
        public const int ZoneId = 1;
        public const int WeakPointId = 1, StrongPointId = 2, InvasionPointId = 3;
        public const int WeakMobId = 100, StrongMobId = 101;
        public const int MeleeAttackId = 100, SwordId = 100, SwordTierId = 100, SwordViewId = 100;
        public const int InvasionId = 100, ArsenalRoomId = 100;
        public const int FighterLevel = 1;

        /// <summary>
        /// The skeletons of the fighters (a man's, a woman's) and of the mobs: their bundles hold
        /// skeletons with the animations they play (in place of the base part's unanimated ones).
        /// </summary>
        public const string UnitSkeleton = "man", WomanSkeleton = "woman", MobSkeleton = "goblin";

        /// <summary>
        /// The PvE points of the default zone (travelling there costs food): the weak one in the
        /// forest, which may be fought again, the strong one in the dark forest, which the zone
        /// requires (won, it is passed); and the point the invasion takes.
        /// </summary>
        public static readonly TravelPoint[] BattlePoints =
        {
            Point(WeakPointId, TravelPoint.Types.Background.FOREST, 5, false),
            Point(StrongPointId, TravelPoint.Types.Background.DARK_FOREST, 10, true),
            Point(InvasionPointId, TravelPoint.Types.Background.FOREST, 5, false),
        };

        /// <summary>
        /// The mobs each point holds, by their ids.
        /// </summary>
        public static int[] MobsOfPoint(int pointId)
        {
            return pointId == StrongPointId ? new[] { StrongMobId, StrongMobId } : new[] { WeakMobId };
        }

        /// <summary>
        /// The reward pack of a PvE point: a won battle there gives ten gold and two warrior tokens
        /// (the hero's) a food it costs.
        /// </summary>
        public static int PointRewardPackId(int pointId)
        {
            return 100 + pointId;
        }

        public static readonly ReusableRewardPack[] PointRewardPacks = BattlePoints.Select(point => new ReusableRewardPack(PointRewardPackId(point.Id),
            new RewardPack(new List<RewardElement>
            {
                new RewardElement(null, null, null, ResourceReward(ResourceType.GOLD, 10 * point.FoodPrice)),
                new RewardElement(null, null, null, ResourceReward(ResourceType.HERO_TOKEN_WARRIOR, 2 * point.FoodPrice)),
            }))).ToArray();

        /// <summary>
        /// What a won battle on the point gives: its reward pack's rewards.
        /// </summary>
        public static List<Reward> PointRewards(int pointId)
        {
            ReusableRewardPack pack = PointRewardPacks.FirstOrDefault(each => each.Id == PointRewardPackId(pointId));
            return pack == null ? new List<Reward>() : pack.RewardPack.ElementsList.Select(element => element.Reward).ToList();
        }

        private static TravelPoint Point(int id, TravelPoint.Types.Background background, int food, bool required)
        {
            return new TravelPoint(id, TravelPoint.Types.Type.PVE, id, 0, 0, food, "LID.TravelPoint." + id, background,
                new List<Restriction>(), required, null, null, null);
        }

        /// <summary>
        /// The mobs: their power at level 1 is their health; they hit for a tenth of it.
        /// </summary>
        public static readonly MobSettings[] Mobs =
        {
            new MobSettings(WeakMobId, BattleClassType.MOBTANK, MobSkeleton, "LID.Mob.Weak", new List<int> { 6 }),
            new MobSettings(StrongMobId, BattleClassType.MOBTANK, MobSkeleton, "LID.Mob.Strong", new List<int> { 120 }),
        };

        /// <summary>
        /// The melee attack: the nearest enemy within 1.5, once a second; its one damage grade is
        /// the sword's blow. Then the abilities that the in-game battle tests name.
        /// </summary>
        public static readonly Ability[] Abilities = new[] { MeleeAttack(MeleeAttackId) }.Concat(BattleTestAbilities()).ToArray();

        private static Ability MeleeAttack(int id)
        {
            var nearestEnemy = new TargetSettings(false, TargetType.DISTANCE, TargetTypeTeam.ENEMY, TargetTypeGrade.LEAST);
            var attack = new Ability(id, Ability.Types.Type.DEFAULT_ATTACK, 0, 1f, new List<TargetSettings> { nearestEnemy }, 1.5f,
                null, 1f, null, null, null, null, null, null, "LID.Ability.MeleeAttack", null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            attack.SetExtension(DefaultAttackAbility.Ext, new DefaultAttackAbility(new List<VariableDamageGroup>
            {
                new VariableDamageGroup(new List<VariableDamage> { new VariableDamage(DamageType.PHYSICAL, new IntRange(10, 12)) }),
            }, null, null, null, null));
            return attack;
        }

        /// <summary>
        /// The invasion: a day long, a new point every ten minutes, two points to complete at the
        /// first throne grade; its look (title, description, icon) is its one profile's.
        /// </summary>
        public static readonly Invasion InvasionSettings = new Invasion(InvasionId, 600, 24 * 3600, new List<Invasion.Types.InvasionSettingsForThroneGrade>
        {
            new Invasion.Types.InvasionSettingsForThroneGrade(1, 5, new List<Invasion.Types.CompletedZonesPointCount>
            {
                new Invasion.Types.CompletedZonesPointCount(0, 2, null),
            }),
        }, new List<Invasion.Types.InvasionSettingProfile>
        {
            new Invasion.Types.InvasionSettingProfile(1, "LID.Invasion.Title", "LID.Invasion.Description", "invasion", "LID.Invasion.Info"),
        });

        /// <summary>
        /// A unit's sword, as its items list it: its ability parameter is the melee attack, hitting
        /// for 10 to 12; a mob's hits for a tenth of its power (to two more).
        /// </summary>
        public static EquipmentEntry SwordEntry(int? power = null)
        {
            return new EquipmentEntry(SwordId, SwordTierId, null, new List<ParameterEntry> { Attack(power == null ? 10 : power.Value / 10) });
        }

        private static ParameterEntry Attack(int damage)
        {
            var attack = new AbilityEntry(MeleeAttackId, null, null, null);
            attack.SetExtension(DefaultAttackAbilityEntry.Ext, new DefaultAttackAbilityEntry(
                new List<VariableDamage> { new VariableDamage(DamageType.PHYSICAL, new IntRange(damage, damage + 2)) }));
            var parameter = new ParameterEntry(ParameterEntry.Types.Type.ABILITY_PARAMETER, 1);
            return parameter.SetExtension(AbilityParameterEntry.Ext, new AbilityParameterEntry(attack));
        }

        /// <summary>
        /// The sword: a default weapon (and the base part's stored and crafted one); its entries
        /// carry its attack (SwordEntry, GameResources.EquipmentEntryOf).
        /// </summary>
        public static Equipment Sword()
        {
            return new Equipment(SwordId, EquipmentType.WEAPON_EQUIPMENT, Rarity.COMMON, "sword", new List<Restriction>(), 1,
                new EquipmentParameters(0, null, null, null, null), 1, true, null, new IntRange(1), SwordViewId, null);
        }

        static partial void SettingsBattle(SettingsEntries settings)
        {
            settings.Add(SettingsTags.TravelMap, new TravelZone(ZoneId, TravelZone.Types.ZoneType.DEFAULT, "LID.TravelZone.1",
                new List<Restriction>(), BattlePoints, "TravelZone1"));
            foreach (MobSettings mob in Mobs)
            {
                settings.Add(SettingsTags.MobSettings, mob);
            }
            settings.Add(SettingsTags.BattleClasses, new BattleClass(BattleClassType.MOBTANK, "LID.BattleClass.MobTank", "mobtank", "LID.BattleClass.MobTank.Description"));
            foreach (Ability ability in Abilities)
            {
                settings.Add(SettingsTags.Abilities, ability);
            }
            CompleteWeapons(settings);
            settings.Add(SettingsTags.DefaultEquipments, Sword());
            settings.Add(SettingsTags.EquipmentTiers, new EquipmentTier(SwordTierId, "sword", "sword", null, null, "sword", WeaponRole.MELEE_ROLE, null,
                "LID.Tier.Sword", null, null, null, WeaponSubRole.SWORD));
            settings.Add(SettingsTags.EquipmentViews, new EquipmentView(SwordViewId, SwordTierId, "LID.EquipmentView.Sword", null));

            // The description of each stat (the battle's too) that the base part (which owns unit
            // stats) did not describe.
            List<IMessageLite> described;
            settings.Lists.TryGetValue(SettingsTags.UnitStats, out described);
            foreach (UnitStat stat in Enum.GetValues(typeof(UnitStat)))
            {
                if (stat != UnitStat.NONE && (described == null || !described.Cast<UnitStatDescription>().Any(description => description.Type == stat)))
                {
                    settings.Add(SettingsTags.UnitStats, new UnitStatDescription(stat, "LID.Stat." + stat, 0f, null, null, null, null, null));
                }
            }
            // Three minutes a battle (the longest battle test runs 160 s).
            settings.SetValue(typeof(Sh.Settings.BattleSettings), "_defaultBattleDuration", 180f);
            // A fighter pierces physical armour up to 10 and magical armour up to MagicalArmorPierced
            // (so an armour of twice that halves magical damage), and dodges nearly every blow once
            // he has any dodge of his own; his level gives him health
            // (FighterHealth at level 1, FighterHealthPerLevel more a level).
            settings.Set(new HiddenStatsSettings(UnitStat.FIGHTER, new List<HiddenStatsSettings.Types.HiddenStatValues>
            {
                new HiddenStatsSettings.Types.HiddenStatValues(FighterLevel, 0, null, new List<UnitStatValue> { new UnitStatValue(UnitStat.DODGE, 1000000) },
                    new List<UnitStatValue> { new UnitStatValue(UnitStat.PHYSICAL_ARMOR, 10), new UnitStatValue(UnitStat.MAGICAL_ARMOR, MagicalArmorPierced), new UnitStatValue(UnitStat.DODGE, 1) }),
            }));
            settings.Set(new FighterToHealthRelation(new List<FighterToHealthRelation.Types.Relation> { new FighterToHealthRelation.Types.Relation(FighterLevel, FighterHealth) },
                FighterHealthPerLevel));
            foreach (Equipment item in TestItems)
            {
                settings.Add(SettingsTags.Equipments, item);
                settings.Add(SettingsTags.EquipmentTiers, new EquipmentTier(item.Id, item.TierTag, item.TierTag, null, null, item.TierTag, TestItemRole(item.Id), null,
                    "LID.Tier." + item.Id, null, null, null, null));
            }

            settings.Add(SettingsTags.Invasions, InvasionSettings);
            foreach (ReusableRewardPack pack in PointRewardPacks)
            {
                settings.Add(SettingsTags.RewardPacks, pack);
            }
            SettingsLossRecoveryAndCaptcha(settings);
        }

        /// <summary>
        /// The rewarded video's placement that recovers a lost battle's losses.
        /// </summary>
        public const string LossRecoveryPlacement = "loss_recovery";

        /// <summary>
        /// The captcha: its one question asks for the items of an equipment tier (the last word of
        /// its text's id: the swords) among the settings' tiers; a captcha lasts CaptchaSeconds, an
        /// answer may follow another after CaptchaCooldown seconds, and the server asks one of a game
        /// that fights CaptchaBattles PvE battles one after another, won or lost, at any point.
        /// </summary>
        public const int CaptchaQuestionId = 1, CaptchaSeconds = 120, CaptchaCooldown = 2, CaptchaBattles = 5;
        public static readonly Questions CaptchaQuestion = new Questions(CaptchaQuestionId, "LID.Captcha.Question.sword");

        /// <summary>
        /// The equipment tiers of the settings, among which a captcha's answers are.
        /// </summary>
        public static List<EquipmentTier> CaptchaTiers;

        private static void SettingsLossRecoveryAndCaptcha(SettingsEntries settings)
        {
            settings.Set(new LossRecoverySettings(LossRecoveryPlacement));
            // No count of wrong answers (no debuff): a wrong answer gets a new captcha.
            settings.Set(new CaptchaSettings(0, CaptchaCooldown, CaptchaSeconds, new List<Questions> { CaptchaQuestion }));
            CaptchaTiers = settings.Lists[SettingsTags.EquipmentTiers].Cast<EquipmentTier>().ToList();
        }

        /// <summary>
        /// The arsenal (no defences yet): its first grade is a ruin, so the new castle's stands
        /// repaired, at the second.
        /// </summary>
        public static Room Arsenal(int grade)
        {
            return new Room(ArsenalRoomId, Room.Types.Type.ARSENAL, 1, grade, "LID.Room.Arsenal.Name", 0, "Arsenal", "LID.Room.Arsenal.LongDescription",
                    "LID.Room.Arsenal.ShortDescription", 0, new Resources(new List<Resources.Types.ResourceValue>()), RoomCellSize, 0, false, "Arsenal",
                    null, null, null, null, null)
                .SetExtension(ArsenalRoomArticle.Ext, new ArsenalRoomArticle(new List<int>()));
        }

        /// <summary>
        /// The battle part owns abilities and equipment tiers: a default attack that another part
        /// put in with no targets strikes as the melee attack does, and the tier of another part's
        /// weapon with no role is a melee weapon's.
        /// </summary>
        private static void CompleteWeapons(SettingsEntries settings)
        {
            List<IMessageLite> abilities = settings.Lists[SettingsTags.Abilities];
            for (int i = 0; i < abilities.Count; i++)
            {
                var ability = (Ability) abilities[i];
                if (ability.Type == Ability.Types.Type.DEFAULT_ATTACK && ability.TargetSettingsList.Count == 0)
                {
                    abilities[i] = MeleeAttack(ability.Id);
                }
            }
            var weapons = new HashSet<string>(new[] { SettingsTags.DefaultEquipments, SettingsTags.Equipments }
                .SelectMany(tag => settings.Lists.ContainsKey(tag) ? settings.Lists[tag] : new List<IMessageLite>())
                .Cast<Equipment>().Where(equipment => equipment.Type == EquipmentType.WEAPON_EQUIPMENT).Select(equipment => equipment.TierTag));
            List<IMessageLite> tiers = settings.Lists[SettingsTags.EquipmentTiers];
            for (int i = 0; i < tiers.Count; i++)
            {
                var tier = (EquipmentTier) tiers[i];
                if (weapons.Contains(tier.Tag) && !tier.HasWeaponRole)
                {
                    tiers[i] = new EquipmentTier(tier.Id, tier.Tag, tier.Icon, tier.UnitSkinList, tier.AbilityRefList, tier.WeaponAnimation, WeaponRole.MELEE_ROLE,
                        tier.HasArmorType ? tier.ArmorType : (ArmorType?) null, tier.Name, tier.StartAttackSoundsList, tier.ResultAttackSoundsList, tier.SkinColor,
                        tier.HasWeaponSubRole ? tier.WeaponSubRole : (WeaponSubRole?) null);
                }
            }
        }

        // ---- The in-game battle tests' abilities and items ----------------------------------

        /// <summary>
        /// A fighter's health at level 1 and what each level above it adds.
        /// </summary>
        public const int FighterHealth = 100, FighterHealthPerLevel = 30;

        public const int MagicalArmorPierced = 4460;

        /// <summary>
        /// A unit's stats with its health raised by what its fighter level gives (as the settings'
        /// fighter-to-health relation gives it).
        /// </summary>
        public static List<UnitStatValue> WithFighterHealth(IEnumerable<UnitStatValue> stats)
        {
            List<UnitStatValue> all = stats.ToList();
            UnitStatValue fighter = all.FirstOrDefault(stat => stat.Type == UnitStat.FIGHTER);
            UnitStatValue health = all.FirstOrDefault(stat => stat.Type == UnitStat.HEALTH);
            int level = fighter == null ? 0 : (int) Math.Round(fighter.Value);
            int fromFighter = level < FighterLevel ? 0 : FighterHealth + (level - FighterLevel) * FighterHealthPerLevel;
            all.Remove(health);
            all.Add(new UnitStatValue(UnitStat.HEALTH, (health == null ? 0 : health.Value) + fromFighter));
            return all;
        }

        /// <summary>
        /// An ability's entry at a grade, its values drawn from the settings' grades as the game's
        /// own generator draws them (the highest of a range); an ability with sub-abilities (an
        /// empty one) holds their entries. Null for an ability the settings do not hold.
        /// </summary>
        public static AbilityEntry AbilityEntryOf(int id, int grade)
        {
            Ability ability = Abilities.FirstOrDefault(each => each.Id == id);
            if (ability == null)
            {
                return null;
            }
            if (!ability.SubAbilitiesNullOrEmpty)
            {
                return new AbilityEntry(id, ability.SubAbilitiesList.Select(sub => AbilityEntryOf(sub, grade)).Where(entry => entry != null).ToList(),
                    ability.UseChance, ability.Cooldown);
            }
            _ = Generators.Value;
            return Sh.ServerInteraction.OfflineMode.Generators.OfflineDataGenerator.GenerateAbilityEntry(ability, grade,
                Sh.ServerInteraction.OfflineMode.Generators.GeneratorStrategy.Max);
        }

        private static readonly Lazy<bool> Generators = new Lazy<bool>(() =>
        {
            Sh.ServerInteraction.OfflineMode.Generators.OfflineDataGenerator.InitAbilitiesGeneration();
            return true;
        });

        /// <summary>
        /// The items that the battle tests give units: weapons, each of its own tier and role
        /// (TestItemRole), striking with its kind's default attack: 5xxx a blade (attack 11; 5010 a
        /// heavy one, attack 14), 6xxx a bow (attack 12), 7xxx a staff (attack 13).
        /// </summary>
        public static readonly Equipment[] TestItems = new[] { 5002, 5004, 5006, 5010, 6002, 6008, 6012, 7004 }
            .Select(id => new Equipment(id, EquipmentType.WEAPON_EQUIPMENT, Rarity.COMMON, "test" + id, null, 1, new EquipmentParameters(0, null, null, null, null),
                null, true, null, null, null, null)).ToArray();

        /// <summary>
        /// A battle test item's role: the bows ranged, the staff and the short blade 5002 middle, the
        /// other blades melee.
        /// </summary>
        public static WeaponRole TestItemRole(int id)
        {
            return id / 1000 == 6 ? WeaponRole.RANGE_ROLE : id == 5002 || id / 1000 == 7 ? WeaponRole.MIDDLE_ROLE : WeaponRole.MELEE_ROLE;
        }

        /// <summary>
        /// A battle test item's entry: its tier, and its role's default attack.
        /// </summary>
        public static EquipmentEntry TestItemEntry(int id)
        {
            if (TestItems.All(item => item.Id != id))
            {
                return null;
            }
            var attack = new ParameterEntry(ParameterEntry.Types.Type.ABILITY_PARAMETER, 1).SetExtension(AbilityParameterEntry.Ext,
                new AbilityParameterEntry(AbilityEntryOf(id == 5010 ? 14 : id / 1000 + 6, 1)));
            return new EquipmentEntry(id, id, null, new List<ParameterEntry> { attack });
        }

        private static TargetSettings Enemy(TargetType type = TargetType.DISTANCE, TargetTypeGrade grade = TargetTypeGrade.LEAST, WeaponRole? role = null)
        {
            return new TargetSettings(false, type, TargetTypeTeam.ENEMY, grade, null, role);
        }

        private static TargetSettings Self()
        {
            return new TargetSettings(true, TargetType.DISTANCE, TargetTypeTeam.TEAMMATES, TargetTypeGrade.LEAST);
        }

        /// <summary>
        /// A battle test ability: its kind, its targets, priority, chance, reach (far by default),
        /// cooldown and the rest of what the tests name.
        /// </summary>
        private static Ability TestAbility(int id, Ability.Types.Type type, IList<TargetSettings> targets, int priority = 0, float useChance = 1f, float distance = 100f,
            float cooldown = 1f, float? startDelay = null, IList<int> subs = null, ActivateType? activate = null, float? magicBonus = null, float? area = null, float? duration = null,
            ActivateAbilityTrigger trigger = null)
        {
            return new Ability(id, type, priority, useChance, targets, distance, area, cooldown, duration, null, null, null, null, magicBonus, "LID.Ability." + id, null, null,
                activate, trigger, null, subs, startDelay, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
        }

        private static Ability Attack(int id, int damage, DamageType type = DamageType.PHYSICAL, float distance = 1.5f, float? magicBonus = null, float? critical = null,
            IList<TargetSettings> targets = null, float cooldown = 1f)
        {
            return TestAbility(id, Ability.Types.Type.DEFAULT_ATTACK, targets ?? new List<TargetSettings> { Enemy() }, distance: distance, magicBonus: magicBonus, cooldown: cooldown)
                .SetExtension(DefaultAttackAbility.Ext, new DefaultAttackAbility(new List<VariableDamageGroup>
                {
                    new VariableDamageGroup(new List<VariableDamage> { new VariableDamage(type, new IntRange(damage, damage)) }),
                }, critical == null ? null : new FloatRandom(new FloatRange(critical.Value, critical.Value), 0), null, null, null));
        }

        private static Ability ChangeHealth(int id, int damage, IList<TargetSettings> targets = null, DamageType type = DamageType.PHYSICAL, int priority = 0, float useChance = 1f,
            float cooldown = 1f, float? startDelay = null, float? magicBonus = null, bool? distributed = null, float? area = null, ActivateType? activate = null,
            ActivateAbilityTrigger trigger = null, float? overTime = null, float? tick = null, ValueModifier value = null, int? lastGrade = null)
        {
            var grades = new List<DamageValueModifierGroup> { DamageOf(type, value ?? new ValueModifier(damage, null, null, null, null)) };
            if (lastGrade != null)
            {
                grades.Add(DamageOf(type, new ValueModifier(lastGrade, null, null, null, null)));
            }
            return TestAbility(id, Ability.Types.Type.CHANGE_HEALTH, targets ?? new List<TargetSettings> { Enemy() }, priority, useChance, cooldown: cooldown, startDelay: startDelay,
                    magicBonus: magicBonus, area: area, activate: activate, trigger: trigger)
                .SetExtension(ChangeHealthAbility.Ext, new ChangeHealthAbility(grades, null, null, overTime, tick, null, distributed, null, null, null, null));
        }

        private static DamageValueModifierGroup DamageOf(DamageType type, ValueModifier value)
        {
            return new DamageValueModifierGroup(new List<DamageValueModifier> { new DamageValueModifier(type, value) });
        }

        private static Ability Heal(int id, int heal, IList<TargetSettings> targets, float cooldown = 2f)
        {
            return TestAbility(id, Ability.Types.Type.CHANGE_HEALTH, targets, 4, cooldown: cooldown)
                .SetExtension(ChangeHealthAbility.Ext, new ChangeHealthAbility(null, new List<ValueModifier> { new ValueModifier(heal, null, null, null, null) },
                    null, null, null, null, null, null, null, null, null));
        }

        private static Ability StatBuff(int id, UnitStat stat, ValueModifier value, float? damageMultiplier = null, float duration = 100f)
        {
            return Buff(id, new List<StatValueModifier> { new StatValueModifier(stat, value) }, null, damageMultiplier, duration);
        }

        private static Ability Buff(int id, int value, float? magicBonus)
        {
            return Buff(id, new List<StatValueModifier>
            {
                new StatValueModifier(UnitStat.PHYSICAL_ARMOR, new ValueModifier(value, null, null, null, null)),
                new StatValueModifier(UnitStat.CRITICAL_CHANCE, new ValueModifier(value, null, null, null, null)),
            }, magicBonus);
        }

        /// <summary>
        /// A buff on oneself of the stats' modifiers (with the magic's share, the damage's
        /// multiplier), for the duration.
        /// </summary>
        private static Ability Buff(int id, List<StatValueModifier> modifiers, float? magicBonus, float? damageMultiplier = null, float duration = 100f)
        {
            return TestAbility(id, Ability.Types.Type.BUFF, new List<TargetSettings> { Self() }, 2, cooldown: 100f, magicBonus: magicBonus)
                .SetExtension(BuffAbility.Ext, new BuffAbility(false, duration, new List<StatValueModifierGroup> { new StatValueModifierGroup(modifiers) },
                    damageMultiplier == null ? null : new List<FloatRandom> { new FloatRandom(new FloatRange(damageMultiplier.Value, damageMultiplier.Value), 0) },
                    null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null));
        }

        private static Ability Shield(int id, ValueModifier physical, ValueModifier magical)
        {
            return TestAbility(id, Ability.Types.Type.SHIELD, new List<TargetSettings> { Self() }, 5, cooldown: 100f)
                .SetExtension(ShieldAbility.Ext, new ShieldAbility(new List<DamageValueModifierGroup>
                {
                    new DamageValueModifierGroup(new List<DamageValueModifier> { new DamageValueModifier(DamageType.PHYSICAL, physical), new DamageValueModifier(DamageType.MAGICAL, magical) }),
                }, 8f, null));
        }

        private static IEnumerable<Ability> BattleTestAbilities()
        {
            // A disarmed unit's melee attack (the game's own id for it).
            yield return Attack(BattleEmulation.BattleHelper.disarmAttackAbilityMeleeId, 5);
            // The items' default attacks: a blade's, a bow's, a staff's.
            yield return Attack(11, 120);
            yield return Attack(12, 10, distance: 8f);
            yield return Attack(13, 10, DamageType.MAGICAL, 5f, 0.5f);
            yield return Attack(14, 120, cooldown: 3f);
            // PriorityTest: three blows, used once each by priority.
            yield return ChangeHealth(7770029, 5, priority: 3, cooldown: 100f);
            yield return ChangeHealth(7770028, 5, priority: 2, cooldown: 100f);
            yield return ChangeHealth(7770027, 5, priority: 1, cooldown: 100f);
            // StartDelayTest: a blow that waits 7.7 s.
            yield return ChangeHealth(7770024, 5, cooldown: 100f, startDelay: 7.7f);
            // MultipleSubAbilitiesTest: an empty ability whose three sub-abilities run by priority.
            yield return TestAbility(7770035, Ability.Types.Type.EMPTY, new List<TargetSettings> { Enemy() }, 4, cooldown: 100f, subs: new List<int> { 7770036, 7770037, 7770038 });
            yield return ChangeHealth(7770036, 5, priority: 3, activate: ActivateType.SUB_ABILITY);
            yield return ChangeHealth(7770037, 5, priority: 1, activate: ActivateType.SUB_ABILITY);
            yield return ChangeHealth(7770038, 5, priority: 2, activate: ActivateType.SUB_ABILITY);
            // SummonTest: the weak mob summoned beside its caster every 2 s, for 1.5 s.
            yield return TestAbility(7770034, Ability.Types.Type.SUMMON, new List<TargetSettings> { Self() }, 4, cooldown: 2f)
                .SetExtension(SummonAbility.Ext, new SummonAbility(1f, new List<SummonGroup>
                {
                    new SummonGroup(new List<SummonInfo> { new SummonInfo(WeakMobId, 1, 1, 1.5f, null, null) }),
                }, null));
            // UseChanceTest: a blow taken half the times it could be, and one always taken.
            yield return ChangeHealth(7770031, 1, priority: 2, useChance: 0.5f);
            yield return ChangeHealth(7770032, 1, priority: 1);
            // AdditionalTargetsTest: a ranged foe (there is none), else the middle one with most
            // health.
            yield return ChangeHealth(7770044, 5, new List<TargetSettings>
            {
                Enemy(role: WeaponRole.RANGE_ROLE), Enemy(TargetType.HEALTHY, TargetTypeGrade.MOST, WeaponRole.MIDDLE_ROLE),
            });
            // WeaponRoleTest: a blow at a melee, a middle and a ranged foe.
            yield return ChangeHealth(7770039, 5, new List<TargetSettings> { Enemy(role: WeaponRole.MELEE_ROLE) });
            yield return ChangeHealth(7770040, 5, new List<TargetSettings> { Enemy(role: WeaponRole.MIDDLE_ROLE) });
            yield return ChangeHealth(7770041, 5, new List<TargetSettings> { Enemy(TargetType.HEALTHY, TargetTypeGrade.LEAST, WeaponRole.RANGE_ROLE) });
            // Default attacks: 7770006 of 50 magical damage and half the magic, 7770009 of 50
            // magical damage, 7770012 of 100 magical damage and the magic, doubled on a critical
            // hit. Blows: 7770007 of 75 physical damage and half the magic, 7770010 of 75 magical
            // damage.
            yield return Attack(7770006, 50, DamageType.MAGICAL, magicBonus: 0.5f, critical: 1f);
            yield return Attack(7770009, 50, DamageType.MAGICAL, critical: 1f);
            yield return Attack(7770012, 100, DamageType.MAGICAL, magicBonus: 1f, critical: 2f);
            yield return ChangeHealth(7770007, 75, magicBonus: 0.5f, cooldown: 3f, priority: 1);
            yield return ChangeHealth(7770010, 75, type: DamageType.MAGICAL, cooldown: 3f);
            // Buffs on oneself: 7770008 of 50 physical armour and critical chance and half the
            // magic, 7770011 of 1 of each.
            yield return Buff(7770008, 50, 0.5f);
            yield return Buff(7770011, 1, null);
            // Shields on oneself for 8 s: 7770014 soaking 40 physical and 40 magical damage,
            // 7770013 half the magical and three quarters of the physical damage of each blow.
            yield return Shield(7770014, new ValueModifier(40, null, null, null, null), new ValueModifier(40, null, null, null, null));
            yield return Shield(7770013, new ValueModifier(null, 0.75f, null, null, null), new ValueModifier(null, 0.5f, null, null, null));
            // ReviveTest: a fallen teammate rises in 1.7 s with 3.5% of its health, doubled as it
            // rises.
            yield return TestAbility(7770025, Ability.Types.Type.REVIVE, new List<TargetSettings> { new TargetSettings(false, TargetType.DEAD, TargetTypeTeam.TEAMMATES, TargetTypeGrade.NO_GRADE) },
                    priority: 5, cooldown: 100f)
                .SetExtension(ReviveAbility.Ext, new ReviveAbility(1.7f, new List<ValueModifier> { new ValueModifier(null, 0.035f, null, null, null) }, null));
            // DistributedChangeHealthTest: 1000 damage shared among the enemies around the one with
            // least health.
            yield return ChangeHealth(7770015, 1000, new List<TargetSettings> { Enemy(TargetType.HEALTHY, TargetTypeGrade.LEAST) }, cooldown: 3f, distributed: true, area: 100f);
            // UnitDoesntActDisabled: the nearest enemy stunned for 5.5 s (at grade 2) as the fight
            // begins.
            yield return TestAbility(7770005, Ability.Types.Type.DISABLE, new List<TargetSettings> { Enemy() }, priority: 5, cooldown: 100f,
                    trigger: new ActivateAbilityTrigger(ActivateType.FIGHT_BEGIN, null, null, null, null, null, null, null, null, null))
                .SetExtension(DisableAbility.Ext, new DisableAbility(new List<FloatRandom> { new FloatRandom(new FloatRange(2f, 2f), 0), new FloatRandom(new FloatRange(5.5f, 5.5f), 0) }, null));
            // AreaTargetSettingsTest: 100 physical damage and half the magic on each middle enemy.
            yield return ChangeHealth(7770030, 100, new List<TargetSettings> { Enemy(role: WeaponRole.MIDDLE_ROLE) }, magicBonus: 0.5f, area: 100f, cooldown: 100f, priority: 3);
            // OnDeathTest: a blow as its caster falls (7770033), and one as an enemy falls (7770075).
            yield return ChangeHealth(7770033, 5, activate: ActivateType.ON_DEATH);
            yield return ChangeHealth(7770075, 5, trigger: new ActivateAbilityTrigger(ActivateType.ON_DEATH, null, null, false, TargetTypeTeam.ENEMY, null, null, null, null, null));
            // DependedValueTest: struck by 7770007, its caster strikes back with half the damage.
            yield return ChangeHealth(7770026, 0, new List<TargetSettings> { new TargetSettings(false, TargetType.TRIGGER_ABILITY_CASTER_UNIT, TargetTypeTeam.ENEMY, TargetTypeGrade.NO_GRADE) },
                value: new ValueModifier(null, 0.5f, null, true, null), cooldown: 0f,
                trigger: new ActivateAbilityTrigger(ActivateType.RECEIVE_DAMAGE, new List<int> { 7770007 }, null, true, null, null, null, null, null, null));
            // ChangeHealthMultiplierTest: 205 damage every 5 s.
            yield return ChangeHealth(7770016, 205, cooldown: 5f, priority: 3);
            // DropTargetTest: a blow at the healthiest enemy (7770021), and the defender's blows at
            // its nearest enemy (7770022, 7770023).
            yield return ChangeHealth(7770021, 5, new List<TargetSettings> { Enemy(TargetType.HEALTHY, TargetTypeGrade.MOST) });
            yield return ChangeHealth(7770022, 5);
            yield return ChangeHealth(7770023, 5, cooldown: 2f);
            // SelfTargetingPriorityTest: a blow at the healthiest enemy (10, 100 from grade 2), and
            // a heal of 200 for the teammate with least health.
            yield return ChangeHealth(7770301, 10, new List<TargetSettings> { Enemy(TargetType.HEALTHY, TargetTypeGrade.MOST) }, lastGrade: 100);
            yield return Heal(401, 200, new List<TargetSettings> { new TargetSettings(false, TargetType.HEALTHY, TargetTypeTeam.TEAMMATES, TargetTypeGrade.LEAST) });
            // The buffs of DifferentBuffsAlwaysStack and SameBuffDoesntStack: physical armour
            // tripled, critical chance up one, damage tripled, physical armour up one.
            yield return StatBuff(7770001, UnitStat.PHYSICAL_ARMOR, new ValueModifier(null, 3f, null, null, null));
            yield return StatBuff(7770002, UnitStat.CRITICAL_CHANCE, new ValueModifier(1, null, null, null, null));
            yield return StatBuff(7770003, UnitStat.CRITICAL_CHANCE, new ValueModifier(1, null, null, null, null), 3f);
            yield return StatBuff(7770004, UnitStat.PHYSICAL_ARMOR, new ValueModifier(1, null, null, null, null));
            // EffectDisappearsOnDuration: on oneself, a buff of 1 physical armour for 5 s (its
            // absolute value wins over its relative one), a shield of 10 for 8 s, a heal of 50.
            yield return StatBuff(7770018, UnitStat.PHYSICAL_ARMOR, new ValueModifier(1, 2f, null, null, null), duration: 5f);
            yield return Shield(7770019, new ValueModifier(10, null, null, null, null), new ValueModifier(10, null, null, null, null));
            yield return Heal(7770020, 50, new List<TargetSettings> { Self() }, 100f);
        }

        static partial void CastleRoomsBattle(List<Room> rooms)
        {
            rooms.Add(Arsenal(2));
        }

        static partial void FilesBattle(Dictionary<string, byte[]> files)
        {
            foreach (string background in new[] { "battle_background_01", "battle_background_02" })
            {
                files["assets/battlefields/" + background + "_" + DeviceUtils.GetGraphicsQualityAsString() + "_" + DeviceUtils.Platform() + ".unity3d"] =
                    Bundle("GameObject " + background);
            }
            Room arsenal = Rooms.First(room => room.Id == ArsenalRoomId);
            files[RoomBundleName(arsenal)] = RoomBundle(arsenal);
            foreach (string skeleton in new[] { UnitSkeleton, WomanSkeleton, MobSkeleton })
            {
                SkeletonBundles(files, skeleton);
            }
            // The battle's music beside the location's, and its sounds: a unit's death, a won and a
            // lost battle.
            AddAudio(files, "assets/audio/music.json", "Music_Battle_main");
            AddAudio(files, "assets/audio/sounds.json", "Battle_die_male", "Battle_die_female", "UI_Battle_Win", "UI_Battle_Lose");
        }

        private static void AddAudio(Dictionary<string, byte[]> files, string list, params string[] ids)
        {
            string entries = string.Join(",", ids.Select(id => "{\"id\":\"" + id + "\",\"file\":\"" + id + "\"}"));
            string json = System.Text.Encoding.UTF8.GetString(files[list]).TrimEnd();
            files[list] = Text(json.Substring(0, json.Length - 1) + (json.EndsWith("[]") ? string.Empty : ",") + entries + "]");
        }

    }
}
